using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;

using System.Data.SQLite;
using System.Text;


namespace DataContext
{
#pragma warning disable 1591
    /// <summary>
    /// The SQLite Database Class.
    /// </summary>
    public class SQLiteDatabase
    {
        /// <summary>
        /// Connection string set by each constructor and used for every SQLiteConnection this class
        /// creates.
        /// </summary>
        private System.String dbConnection;
        /// <summary>
        /// Shared connection reused by ExecuteNonQuery, Execute, the object write methods and
        /// Flush; Flush disposes it and sets it to null, and the next call that needs it creates a
        /// new one.
        /// </summary>
        private SQLiteConnection _dbCon;
        /// <summary>
        /// Shared command. Object Update and Delete keep reusing it while a batch is open, and
        /// AddOrUpdate uses it without creating it, so it depends on an earlier call such as
        /// getPrimaryKey having set it.
        /// </summary>
        private SQLiteCommand _cmd;
        /// <summary>
        /// Transaction of the current batch, or null when none is open; Flush commits it and resets
        /// it to null.
        /// </summary>
        private SQLiteTransaction _trans;

        /// <summary>
        /// Prefix of every parameter placeholder, so a column Name is bound as :Name.
        /// </summary>
        private const System.String _paramDelim = ":";

        /// <summary>
        /// Column name to parameter, rebuilt by Parametros for each object type; the key order sets
        /// the column order in every generated command text.
        /// </summary>
        private Dictionary<System.String, SQLiteParameter> _parameters
                                  = new Dictionary<System.String, SQLiteParameter>();

        /// <summary>
        /// Column name to the property name read by reflection; AddParameter stores the same name
        /// for both.
        /// </summary>
        private Dictionary<System.String, System.String> _parametersName
                              = new Dictionary<System.String, System.String>();

        /// <summary>
        /// Primary-key column names loaded by getPrimaryKey and used for the WHERE clauses of the
        /// generated update, delete and select texts; getPrimaryKey appends to this list and does
        /// not clear it.
        /// </summary>
        private List<System.String> _parametersKeys = new List<String>();

        /// <summary>
        /// Statement prefixes built once by the table-name constructor; the other constructors
        /// leave them empty.
        /// </summary>
        private System.String _beginInsertText = String.Empty;
        private System.String _beginUpdateText = String.Empty;
        private System.String _beginDeleteText = String.Empty;
        private System.String _endWhereText = String.Empty;

        /// <summary>
        /// When false, the object write methods begin no transaction on the first call of a batch,
        /// so each statement runs on its own.
        /// </summary>
        private System.Boolean _allowBulkInsert = true;


        /// <summary>
        /// Counts object writes since the last Flush; the value 1 marks the first call of a batch,
        /// where the connection, transaction and command are set up. Insert counts only when called
        /// with transaction set to true.
        /// </summary>
        private System.UInt32 _counter;

        /// <summary>
        /// Set by the table-name constructor and used by CommandTextSelect for its FROM clause.
        /// </summary>
        public System.String TableName { get; set; }


        public System.Boolean AllowBulkInsert
        {
            get { return _allowBulkInsert; }
            set { _allowBulkInsert = value; }
        }


        /// <summary>
        /// A novo value of true uses the configured string unchanged; any other value appends a
        /// Password entry to it.
        /// </summary>
        public SQLiteDatabase(Boolean novo = false)
        {
            if (novo == true)
                dbConnection = ConfigurationManager.ConnectionStrings["DataContext"].ConnectionString;
            else
                dbConnection = ConfigurationManager.ConnectionStrings["DataContext"].ConnectionString + "Password=YOUR_DB_PASSWORD;";
            
            return;
        }


        /// <summary>
        /// Constructor of the DB
        /// </summary>
        public SQLiteDatabase(System.String tabela)
        {
            // The Password entry is appended directly, so the configured string is expected to end
            // with a semicolon.
            dbConnection = ConfigurationManager.ConnectionStrings["DataContext"].ConnectionString + "Password=YOUR_DB_PASSWORD;";

            TableName = tabela;

            // For a table Orders this builds "INSERT INTO [Orders] (", "UPDATE [Orders] SET " and
            // "DELETE FROM [Orders] ", plus " WHERE " for the filter part.
            StringBuilder text = new StringBuilder(255);
            text.Append(@"INSERT INTO [");
            text.Append(TableName);
            text.Append(@"] ("); _beginInsertText = text.ToString(); text.Clear();

            text.Append(@"UPDATE [");
            text.Append(TableName);
            text.Append(@"] SET "); _beginUpdateText = text.ToString(); _endWhereText = " WHERE "; text.Clear();

            text.Append(@"DELETE FROM [");
            text.Append(TableName);
            text.Append(@"] "); _beginDeleteText = text.ToString();


            // Loads the key columns that CommandTextUpdate, CommandTextDelete and
            // CommandTextSelect use to build their WHERE clauses. It opens and closes _dbCon and
            // leaves _cmd set, which AddOrUpdate later relies on.
            this.getPrimaryKey(TableName);

        }

        /// <summary>
        /// Default Constructor for SQLiteDatabase Class.
        /// </summary>
        public SQLiteDatabase(Dictionary<String, String> connectionOpts)
        {
     
            // Each option becomes "key=value; ". For example, Data Source=a.db and Version=3 give
            // "Data Source=a.db; Version=3; ".
            String stringConexao = "";
            foreach (KeyValuePair<String, String> par in connectionOpts)
            {
                stringConexao += String.Format("{0}={1}; ", par.Key, par.Value);
            }

            // Trim drops the trailing space, and Substring then keeps exactly the trimmed length,
            // so the example ends as "Data Source=a.db; Version=3;". An empty dictionary makes
            // Substring receive -1 and throw ArgumentOutOfRangeException.
            stringConexao = stringConexao.Trim().Substring(0, stringConexao.Length - 1);

            dbConnection = stringConexao;
        }


        /// <summary>
        /// Allows the programmer to retrive rows from the DB.
        /// </summary>
        /// <param name="sql">The query to run.</param>
        /// <returns>A DataTable containing the result set.</returns>
        public DataTable GetDataTable(string sql)
        {

            // Uses its own connection, apart from _dbCon and any open transaction, and loads the
            // whole result set into memory before closing.
            DataTable dt = new DataTable();
            try
            {
                SQLiteConnection cnn = new SQLiteConnection(dbConnection);
                cnn.Open();
                SQLiteCommand mycommand = new SQLiteCommand(cnn);
                mycommand.CommandText = sql;
                SQLiteDataReader reader = mycommand.ExecuteReader();
                dt.Load(reader);
                reader.Close();
                cnn.Close();
            }
            catch (Exception e)
            {
                // Callers receive a plain Exception carrying only the message of the SQLite error.
                throw new Exception(e.Message);
            }
            return dt;




        }


        /// <summary>
        /// Allows the programmer to retrieve single items from the DB.
        /// </summary>
        /// <param name="sql">The query to run.</param>
        /// <returns>A IDataReader object </returns>
        public IDataReader GetDataReader(string sql)
        {
            try
            {
                SQLiteConnection cnn = new SQLiteConnection(dbConnection);
                cnn.Open();
                SQLiteCommand mycommand = new SQLiteCommand(cnn);
                mycommand.CommandText = sql;
                // CloseConnection ties the connection's life to the reader, so the caller must
                // close the reader to release the connection.
                IDataReader reader = mycommand.ExecuteReader(CommandBehavior.CloseConnection);
                return reader;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }


        /// <summary>
        /// Inicia uma transação com o banco de dados.
        /// </summary>
        /// 
        public void initTransaction()
        {
            // Creates the shared connection on first use, then opens it if needed. A new command
            // is made whenever the connection had to be opened, so the transaction below is bound
            // to a command on the open connection.
            if (_dbCon == null)
            {
                _dbCon = new SQLiteConnection(dbConnection); _cmd = new SQLiteCommand(_dbCon);
            }
            if (_dbCon.State != ConnectionState.Open)
            {
                _dbCon.Open();
                _cmd = new SQLiteCommand(_dbCon);
            }

            // Object Update begins no transaction of its own while _trans is set, so its writes
            // join this one; it stays open until commitTransaction.
            _trans = _cmd.Connection.BeginTransaction();
            _cmd.Transaction = _trans;
        }


        /// <summary>
        /// Confirma a transação com o banco de dados.
        /// </summary>
        public void commitTransaction()
        {
            // Flush commits, then closes and disposes the shared connection and resets the write
            // counter, so the next call starts from a new connection.
            Flush();
        }


        /// <summary>
        /// Allows the programmer to run a query against the Database.
        /// </summary>
        /// <param name="sql">The SQL to run.</param>
        /// <returns>An Integer containing the number of rows updated.</returns>
        public int ExecuteNonQuery(string sql, bool CloseConnection = true)
        {
            // Lazily creates and opens the shared connection; the command is recreated each time
            // the connection is reopened.
            if (_dbCon == null)
            {
                _dbCon = new SQLiteConnection(dbConnection); _cmd = new SQLiteCommand(_dbCon);
            }
            if (_dbCon.State != ConnectionState.Open)
            {
                _dbCon.Open();
                _cmd = new SQLiteCommand(_dbCon);
            }

            // Runs on the shared command, which carries whatever Transaction initTransaction bound
            // to it.
            _cmd.CommandText = sql;
            int x = _cmd.ExecuteNonQuery();
            // The connection is closed by default; pass false to keep it open for following calls
            // on the same connection.
            if (CloseConnection != false)
            {
                _dbCon.Close();
            }
            return x;

          
        }


        /// <summary>
        /// Runs a statement with bound values, on the open connection and inside its transaction,
        /// and closes the connection unless told not to.
        /// </summary>
        /// <param name="sql">The SQL to run.</param>
        /// <param name="values">Parameter names and their values.</param>
        /// <returns>An Integer containing the number of rows updated.</returns>
        public int ExecuteNonQuery(string sql, Dictionary<String, Object> values, bool CloseConnection = true)
        {
            // Same lazy creation and opening of the shared connection as the overload without
            // values.
            if (_dbCon == null)
            {
                _dbCon = new SQLiteConnection(dbConnection); _cmd = new SQLiteCommand(_dbCon);
            }
            if (_dbCon.State != ConnectionState.Open)
            {
                _dbCon.Open();
                _cmd = new SQLiteCommand(_dbCon);
            }

            // A separate command is built here rather than reusing _cmd, and no Transaction is
            // assigned to it. The dictionary keys must match the placeholders in the SQL, such as
            // :v0 and :v1 as built by Update and Insert.
            SQLiteCommand command = new SQLiteCommand(sql, _dbCon);
            foreach (KeyValuePair<String, Object> value in values)
            {
                command.Parameters.AddWithValue(value.Key, value.Value);
            }
            int x = command.ExecuteNonQuery();
            if (CloseConnection != false)
            {
                _dbCon.Close();
            }
            return x;
        }


        /// <summary>
        /// Behaves like ExecuteNonQuery without values but discards the affected-row count.
        /// </summary>
        public void Execute(string sql, bool CloseConnection = true)
        {
            if (_dbCon == null)
            {
                _dbCon = new SQLiteConnection(dbConnection); _cmd = new SQLiteCommand(_dbCon);
            }
            if (_dbCon.State != ConnectionState.Open)
            {
                _dbCon.Open();
                _cmd = new SQLiteCommand(_dbCon);
            }

            _cmd.CommandText = sql;
            _cmd.ExecuteNonQuery();
            if (CloseConnection != false)
            {
                _dbCon.Close();
            }

            return;


        }

        public void OpenConnection()
        {
            // Replaces whatever connection _dbCon held with a newly opened one.
            _dbCon = new SQLiteConnection(dbConnection);
            _dbCon.Open();
        }

        public void CloseConnection()
        {
            // Every exception is swallowed, including the NullReferenceException raised when no
            // connection was ever created.
            try
            {
                _dbCon.Close();
            }
            catch { }
        }

        /// <summary>
        /// Allows the programmer to retrieve single items from the DB.
        /// </summary>
        /// <param name="sql">The query to run.</param>
        /// <returns>A string.</returns>
        public string ExecuteScalar(string sql)
        {
            // Replaces the shared connection with a new one, then opens and closes it around the
            // single query.
            _dbCon = new SQLiteConnection(dbConnection);
            _dbCon.Open();
            DbCommand cmd = new SQLiteCommand(_dbCon);
            cmd.CommandText = sql;
            object value = cmd.ExecuteScalar();
            _dbCon.Close();

            // A query that returns no row gives null and therefore an empty string; a NULL column
            // gives DBNull, whose ToString is also empty.
            if (value != null)
            {
                return value.ToString();
            }
            return "";
        }

        /// <summary>
        /// Allows the programmer to easily update rows in the DB.
        /// </summary>
        /// <param name="tableName">The table to update.</param>
        /// <param name="data">A dictionary containing Column names and their new values.</param>
        /// <param name="where">The where clause for the update statement.</param>
        /// <returns>A boolean true or false to signify success or failure.</returns>
        public bool Update(String tableName, Dictionary<String, String> data, String where)
        {
            // Column names and the where text go into the SQL as given, while values are bound as
            // :v0, :v1 and so on. For example, Name=Ann and Age=3 become "update T set  Name =
            // :v0, Age = :v1 where ...".
            String vals = "";
            Boolean returnCode = true;
            Dictionary<String, Object> values = new Dictionary<String, Object>();
            if (data.Count >= 1)
            {
                foreach (KeyValuePair<String, String> val in data)
                {
                    String paramName = _paramDelim + "v" + values.Count;
                    vals += String.Format(" {0} = {1},", val.Key.ToString(), paramName);
                    // A null value throws NullReferenceException here, outside the try, so that
                    // case throws instead of returning false.
                    values.Add(paramName, val.Value.ToString());
                }
                // Drops the trailing comma. With empty data, vals stays empty and the statement
                // reads "set  where", which fails to execute, so the method returns false.
                vals = vals.Substring(0, vals.Length - 1);
            }
            try
            {
                // Any failure while executing becomes a false return rather than an exception.
                this.ExecuteNonQuery(String.Format("update {0} set {1} where {2};", tableName, vals, where), values);
            }
            catch
            {
                returnCode = false;
            }
            return returnCode;
        }


        /// <summary>
        /// Allows the programmer to delete any row from the DB.
        /// </summary>
        /// <param name="tableName">The name of the table from which to delete</param>
        /// <param name="where">The parma for the deletion.</param>
        /// <returns>A boolean true or false to signify success or failure.</returns>
        public bool Delete(String tableName, String where)
        {
            Boolean returnCode = true;
            try
            {
                // The where text is inserted verbatim, and the connection is closed after the
                // statement.
                this.ExecuteNonQuery(String.Format("delete from {0} where {1};", tableName, where), true);
            }
            catch (Exception fail)
            {

                throw fail;
             
            }
            // The result is true whenever no exception was thrown, including when no row matched.
            return returnCode;
        }


        /// <summary>
        /// Allows the programmer to easily insert into the DB
        /// </summary>
        /// <param name="tableName">The table into which we insert the data.</param>
        /// <param name="data">A dictionary containing the column names and data for the insert.</param>
        /// <returns>A boolean true or false to signify success or failure.</returns>
        public bool Insert(String tableName, Dictionary<String, String> data)
        {
            // Builds matching column and placeholder lists, such as " Id, Name" and " :v0, :v1".
            String columns = "";
            String values = "";
            Boolean returnCode = true;
            Dictionary<String, Object> parameters = new Dictionary<String, Object>();
            foreach (KeyValuePair<String, String> val in data)
            {
                String paramName = _paramDelim + "v" + parameters.Count;
                columns += String.Format(" {0},", val.Key.ToString());
                values += String.Format(" {0},", paramName);
                // Null values are bound as empty strings, not as NULL.
                parameters.Add(paramName, val.Value ?? String.Empty);
            }
            // Removes the trailing commas; empty data leaves both strings empty and makes
            // Substring throw ArgumentOutOfRangeException.
            columns = columns.Substring(0, columns.Length - 1);
            values = values.Substring(0, values.Length - 1);
            try
            {
                this.ExecuteNonQuery(String.Format("insert into {0}({1}) values({2});", tableName, columns, values), parameters);
            }
            catch (Exception fail)
            {
                throw fail;
            }
            return returnCode;
        }


        /// <summary>
        /// Allows the programmer to easily insert into the DB a DataObject
        /// </summary>
        /// <param name="obj">Object instance</param>
        /// <param name="parameterized">True when the parameters were already built for the object type.</param>
        /// <param name="transaction">True to run the insert inside a transaction.</param>
        public void Insert(Object obj, bool parameterized = false, bool transaction = false)
        {
            // Exceptions
            if (obj == null) { throw new ArgumentNullException(); }

            // Open database connection
            if (_dbCon == null) { _dbCon = new SQLiteConnection(dbConnection); }
            // The connection is left open after the insert; only Flush or another close releases
            // it.
            if (_dbCon.State != ConnectionState.Open) { _dbCon.Open(); }

            // Get command for object
            if (!parameterized) { this.Parametros(obj); }

            // With transaction set, only the first counted call of a batch begins a transaction,
            // and only when AllowBulkInsert is true; later calls reuse _trans until Flush.
            if (transaction)
            {
                _counter++;
                if (_counter == 1 && this._allowBulkInsert)
                {
                  
                    if (_dbCon.State != ConnectionState.Open) { _dbCon.Open(); }

                    _trans = _dbCon.BeginTransaction();
                }
            }

            // A fresh command is created on every call, and it is bound to the batch transaction
            // only when transaction is true.
            _cmd = _dbCon.CreateCommand();
            if (transaction)
                _cmd.Transaction = _trans;

            // The text is rebuilt from _parameters on each read, so it matches whichever type
            // Parametros last processed.
            _cmd.CommandText = CommandTextInsert;
              if (!_cmd.CommandText.Equals(CommandTextInsert))
              {
                  _cmd.CommandText = CommandTextInsert;
              }
            // Each parameter is attached to the new command and filled by reflection, stripping
            // the ":" prefix to find the property name.
            foreach (var param in this._parameters.Values)
            {
                _cmd.Parameters.Add(param);
                String name = _parametersName[param.ParameterName.TrimStart(':')];
                System.Reflection.PropertyInfo p = obj.GetType().GetProperty(name);
                param.Value = p.GetValue(obj, null);
            }

            _cmd.ExecuteNonQuery();


        }


        /// <summary>
        /// Fills the parameter maps for the object's type; InsertPrepare and UpdatePrepare never do
        /// this themselves, so this must run first with an object of the same type.
        /// </summary>
        public void PrepareObj(Object obj)
        {
            // Get command for object
          
            this.Parametros(obj);




        }

        /// <summary>
        /// Instead of binding values, this substitutes literal values for the :Name placeholders in
        /// a caller-supplied SQL text and returns the text for later execution.
        /// </summary>
        public String InsertPrepare(Object obj, String strSQLBase)
        {
            String strSQL = string.Empty;
         
            try
            {

                strSQL = strSQLBase;



                Type t = obj.GetType();



                foreach (var param in this._parameters.Values)
                {

                    String name = _parametersName[param.ParameterName.TrimStart(':')];
                    Object value = t.GetProperty(name).GetValue(obj, null);
                    // A null property value is written as the bare word null.
                    if (value == null)
                        value = "null";
                    else
                    {

                        // Replacing commas with dots turns a value such as 3,5 from a
                        // comma-decimal culture into 3.5.
                        if (param.DbType == DbType.Decimal)
                        {
                            value = value.ToString().Replace(",", ".");
                        }

                        if (param.DbType == DbType.Double)
                        {
                            value = value.ToString().Replace(",", ".");
                        }
                        if (param.DbType == DbType.String)
                        {
                            // Single quotes are removed before the value is wrapped in quotes, so
                            // O'Brien becomes 'OBrien'.
                            value = "'" + value.ToString().Replace("'", "") + "'";

                        }

                        if (param.DbType == DbType.DateTime)
                        {

                            // Dates are written as quoted text in yyyy-MM-dd HH:mm:ss form.
                            value = "'" + Convert.ToDateTime(value).ToString("yyyy-MM-dd HH:mm:ss") + "'" ;

                        }

                        if (param.DbType == DbType.Boolean)
                        {                            
                             // Booleans become 1 or 0.
                             value = Convert.ToBoolean(value)? 1 : 0;
                        }



                    }


                    // A placeholder is replaced only when a space, CRLF, comma or closing
                    // parenthesis follows it. This way :Id is not replaced inside :IdCustomer, but
                    // a placeholder at the very end of the text is not replaced either.
                    strSQL = strSQL.Replace(param.ParameterName + " ", value.ToString() + " ").Replace(param.ParameterName + "\r\n", value.ToString() + "\r\n").Replace(param.ParameterName + ",", value.ToString() + ",").Replace(param.ParameterName + ")", value.ToString() + ")");

                }

                // Strips all square brackets, including any inside substituted values.
                strSQL = strSQL.Replace("[", "").Replace("]", "");

            }
            catch (Exception fail)
            {

                throw fail;

            }

            return strSQL;

        }

        /// <summary>
        /// Allows the programmer to easily delete to the DB
        /// </summary>
        /// <param name="obj">Object instance</param>
        /// <returns>A integer informing the number of rows deleted.</returns>
        public int Delete(Object obj)
        {
            // Exceptions
            if (obj == null) { throw new ArgumentNullException(); }

            // Open database connection
            if (_dbCon == null) { _dbCon = new SQLiteConnection(dbConnection); }

            // Get command for object
            _counter++;
            // Setup happens only on the first call of a batch: it opens the connection, begins the
            // transaction when allowed, creates the command, adds the parameters and sets the
            // text.
            if (_counter == 1)
            {
                if (_dbCon.State != ConnectionState.Open) { _dbCon.Open(); }
                if (this._allowBulkInsert)
                {
                    _trans = _dbCon.BeginTransaction();
                }
                _cmd = _dbCon.CreateCommand();
                _cmd.Transaction = _trans;

                this.Parametros(obj);
                foreach (var param in this._parameters.Values)
                {
                    _cmd.Parameters.Add(param);

                }

                _cmd.CommandText = CommandTextDelete;
            }
            // Later calls reuse the same command and parameter objects and change only their
            // values, so every object deleted in one batch must have the same properties as the
            // first one.
            if (!_cmd.CommandText.Equals(CommandTextDelete))
            {
                _cmd.CommandText = CommandTextDelete;
            }

            // Copies every property value into its parameter, although the delete text refers only
            // to the key columns.
            foreach (var param in this._parameters.Values)
            {

                String name = _parametersName[param.ParameterName.TrimStart(':')];
                System.Reflection.PropertyInfo p = obj.GetType().GetProperty(name);
                param.Value = p.GetValue(obj, null);

            }

            // Execute command
            return _cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Allows the programmer to easily update to the DB
        /// </summary>
        /// <param name="obj">Object instance</param>
        /// <returns>A integer informing the number of rows affected.</returns>
        public int Update(Object obj, bool parameterized = false)
        {
            // Exceptions
            if (obj == null) { throw new ArgumentNullException(); }

            // Open database connection
            if (_dbCon == null) { _dbCon = new SQLiteConnection(dbConnection); }

            // Get command for object
            if (!parameterized) { this.Parametros(obj); }
            // The counter decides whether this call opens the batch; Parametros still runs on
            // every call unless parameterized is true.
            _counter++;
            if (_counter == 1)
            {
                if (_dbCon.State != ConnectionState.Open) { _dbCon.Open(); }
                // A transaction begun by initTransaction takes the updates too.
                if (this._allowBulkInsert && _trans == null)
                {
                    _trans = _dbCon.BeginTransaction();
                }
                _cmd = _dbCon.CreateCommand();
                _cmd.Transaction = _trans;
            }


            _cmd.CommandText = CommandTextUpdate;
            if (!_cmd.CommandText.Equals(CommandTextUpdate))
            {
                _cmd.CommandText = CommandTextUpdate;
            }
            // The parameters are cleared and re-added on every call because Parametros may have
            // replaced them with new parameter objects for this object.
            _cmd.Parameters.Clear();
            foreach (var param in this._parameters.Values)
            {

                String name = _parametersName[param.ParameterName.TrimStart(':')];
                System.Reflection.PropertyInfo p = obj.GetType().GetProperty(name);
                param.Value = p.GetValue(obj, null);
                _cmd.Parameters.Add(param);

            }

            

            // Execute command
            return _cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Works like InsertPrepare, substituting literal values into an update text instead of
        /// binding them.
        /// </summary>
        public String UpdatePrepare(Object obj, String strSQLBase)
        {
            String strSQL = string.Empty;
            
            try
            {

                // The appended comma lets a placeholder at the very end be matched by the comma
                // rule; it is removed again before returning.
                strSQL = strSQLBase + ",";



               


                foreach (var param in this._parameters.Values)
                {

                    String name = _parametersName[param.ParameterName.TrimStart(':')];
                    System.Reflection.PropertyInfo p = obj.GetType().GetProperty(name);
                    Object value = p.GetValue(obj, null);
                    if (value == null)
                        value = "null";
                    else
                    {

                        if (param.DbType == DbType.Decimal)
                        {
                            value = value.ToString().Replace(",", ".");
                        }

                        if (param.DbType == DbType.Double)
                        {
                            value = value.ToString().Replace(",", ".");
                        }

                        if (param.DbType == DbType.String)
                        {
                            value = "'" + value.ToString().Replace("'", "") + "'";
                        }
                        if (param.DbType == DbType.DateTime)
                        {

                            value = "'" + Convert.ToDateTime(value).ToString("yyyy-MM-dd HH:mm:ss") + "'";



                        }

                        if (param.DbType == DbType.Boolean)
                        {
                            value = Convert.ToBoolean(value)? 1 : 0;
                        }
                    }
                        // For the DATAATUALIZACAO property, only the date part of the quoted
                        // yyyy-MM-dd value is kept and the time is set to 00:00:00. A value not in
                        // that form makes ParseExact throw.
                        if(name== "DATAATUALIZACAO" && value.ToString() != "null")
                        {
                            DateTime data = DateTime.ParseExact(value.ToString().Replace("'", "").Split(' ')[0], "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                            value = "'" + data.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        }
                        

                    // Placeholders followed by a space, CRLF, LF or comma are replaced; unlike
                    // InsertPrepare, there is no rule for a closing parenthesis.
                    strSQL = strSQL.Replace(param.ParameterName + " ", value.ToString() + " ");
                    strSQL = strSQL.Replace(param.ParameterName + "\r\n", value.ToString() + "\r\n");
                    strSQL = strSQL.Replace(param.ParameterName + "\n", value.ToString() + "\n");
                    strSQL = strSQL.Replace(param.ParameterName + ",", value.ToString() + ",");
                    
                }

                strSQL = strSQL.Replace("[", "").Replace("]", "");
                // Removes the comma appended at the start.
                strSQL = strSQL.Substring(0,  (strSQL.Length - 1));

            }
            catch (Exception fail)
            {
                throw fail;
            }

            return strSQL;

        }

        /// <summary>
        /// Allows the programmer to easily AddOrUpdate to the DB
        /// </summary>
        /// <param name="obj">Object instance</param>
        /// <returns>A integer informing the number of rows affected.</returns>
        public int AddOrUpdate(Object obj)
        {
            // Returns the affected-row count of the update, or 1 when the object was inserted
            // instead.
            Int32 retorno = 0;

            // Open database connection
            if (_dbCon == null) { _dbCon = new SQLiteConnection(dbConnection); }
            if (_dbCon.State != ConnectionState.Open) { _dbCon.Open(); }

            this.Parametros(obj);
            // Uses the shared _cmd without creating it, so an earlier call must have set it, such
            // as getPrimaryKey in the table-name constructor.
            _cmd.CommandText = CommandTextSelect;
            _cmd.Parameters.Clear();
            foreach (var param in this._parameters.Values)
            {
                String name = _parametersName[param.ParameterName.TrimStart(':')];

                // Only the primary-key parameters are bound to the existence check, matching the
                // WHERE clause of CommandTextSelect.
                foreach (var key in _parametersKeys)
                {
                    if (name == key)
                    {
                        System.Reflection.PropertyInfo p = obj.GetType().GetProperty(name);
                        param.Value = p.GetValue(obj, null);
                        _cmd.Parameters.Add(param);

                    }
                }

            }

            IDataReader reader = _cmd.ExecuteReader();
            // The reader is closed before either write, because both reuse the shared connection.
            if (reader.Read())
            {
                reader.Close();
                // Update runs Parametros again and counts toward the batch, so it may begin a
                // transaction that stays open until Flush.
                retorno = this.Update(obj, false);
            }
            else
            {
                reader.Close();
                // The parameters are already built for this object, so Parametros is skipped, and
                // the insert runs without the batch transaction.
                this.Insert(obj, true, false);
                retorno = 1;
            }
            try
            {
                // Both branches have already closed the reader; this extra close sits in a try
                // that ignores any error.
                reader.Close();
            }
            catch { }

            return retorno;
        }

        /// <summary>
        /// Allows the programmer to easily delete all data from the DB.
        /// </summary>
        /// <returns>A boolean true or false to signify success or failure.</returns>
        public bool ClearDB()
        {
            try
            {
                DataTable tables;
                // Lists every table recorded in sqlite_master, in name order.
                tables = this.GetDataTable("select NAME from SQLITE_MASTER where type='table' order by NAME;");
                foreach (DataRow table in tables.Rows)
                {
                    // ClearTable reports failures only through its return value, which is ignored
                    // here, so this still returns true when some tables were not cleared.
                    this.ClearTable(table["NAME"].ToString());
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Allows the user to easily clear all data from a specific table.
        /// </summary>
        /// <param name="table">The name of the table to clear.</param>
        /// <returns>A boolean true or false to signify success or failure.</returns>
        public bool ClearTable(String table)
        {
            try
            {
                // The table name is inserted as text; any error becomes a false return.
                this.ExecuteNonQuery(String.Format("delete from {0};", table), true);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region CommandsInsert
        /// <summary>
        /// Gets the parameterized INSERT command text for the current parameters.
        /// </summary>
        public string CommandTextInsert
        {
            get
            {
                // An empty parameter map throws, because the text needs at least one column.
                if (_parameters.Count < 1)
                {
                    throw new SQLiteException("You must add at least one parameter.");
                }

                StringBuilder text = new StringBuilder(255);
                text.Append(_beginInsertText);

                foreach (string item in _parameters.Keys)
                {

                    text.Append(@"[");
                    text.Append(item);
                    text.Append(@"]");
                    text.Append(@", ");

                }

              


                // Removes the last ", ". With keys Id and Name on a table Orders, the result is
                // "INSERT INTO [Orders] ([Id], [Name]) VALUES (:Id, :Name)".
                text.Remove(text.Length - 2, 2);
                text.Append(") VALUES (");

                foreach (string item in _parameters.Keys)
                {

                    text.Append(_paramDelim);
                    text.Append(item);
                    text.Append(@", ");

                }


                text.Remove(text.Length - 2, 2);
                text.Append(")");

                return text.ToString();
            }
        }
        #endregion

        #region CommandsUpdate
            /// <summary>
            /// Gets the parameterized UPDATE command text, filtered by the primary key.
            /// </summary>
            public string CommandTextUpdate
        {
            get
            {
                if (_parameters.Count < 1)
                {
                    throw new SQLiteException("You must add at least one parameter.");
                }

                StringBuilder text = new StringBuilder(255);
                text.Append(_beginUpdateText);

                // Every column is set, key columns included, each from its own placeholder.
                foreach (string item in _parameters.Keys)
                {

                    text.Append(@"[");
                    text.Append(item);
                    text.Append(@"]");
                    text.Append(@" = ");
                    text.Append(_paramDelim);
                    text.Append(item);
                    text.Append(@", ");

                }


                text.Remove(text.Length - 2, 2);
                text.Append(_endWhereText);

                // Key conditions are joined with " # ". The last separator is cut off and each "#"
                // becomes AND, so keys A and B give "[A] = :A AND [B] = :B".
                foreach (string item in _parametersKeys)
                {

                    text.Append(@"[");
                    text.Append(item);
                    text.Append(@"]");
                    text.Append(@" = ");
                    text.Append(_paramDelim);
                    text.Append(item);
                    text.Append(@" # ");

                }


                // With keys Id and Name and key Id, the final text is "UPDATE [Orders] SET [Id] =
                // :Id, [Name] = :Name WHERE [Id] = :Id".
                text.Remove(text.Length - 3, 3);

                text.Replace("#","AND");
                return text.ToString();
            }
        }
        #endregion

        #region CommandsDelete
        /// <summary>
        /// Gets the parameterized DELETE command text, filtered by the primary key.
        /// </summary>
        public string CommandTextDelete
        {
            get
            {
                // The parameter map must be non-empty even though only the key columns appear in
                // the text.
                if (_parameters.Count < 1)
                {
                    throw new SQLiteException("You must add at least one parameter.");
                }

                StringBuilder text = new StringBuilder(255);
                text.Append(_beginDeleteText);
                text.Append(_endWhereText);

                foreach (string item in _parametersKeys)
                {

                    text.Append(@"[");
                    text.Append(item);
                    text.Append(@"]");
                    text.Append(@" = ");
                    text.Append(_paramDelim);
                    text.Append(item);
                    text.Append(@" # ");

                }


                // For key Id this leaves "DELETE FROM [Orders]  WHERE [Id] = :Id".
                text.Remove(text.Length - 3, 3);

                text.Replace("#", "AND");

                return text.ToString();
            }
        }
        #endregion

        #region CommandsAddOrUpdate
        /// <summary>
        /// Gets a parameterized  Command Text for doing AddOrUpadte.
        /// </summary>
        public string CommandTextSelect
        {
            get
            {
                if (_parameters.Count < 1)
                {
                    throw new SQLiteException("You must add at least one parameter.");
                }

                StringBuilder text = new StringBuilder(255);
                text.Append(@"SELECT ");





                // Column names here are not bracketed, and the table name comes from TableName.
                foreach (string item in _parameters.Keys)
                {

                    text.Append(item);
                    text.Append(",");
                   

                }


                
             

                text.Remove(text.Length - 1, 1);
                text.Append(" FROM " + this.TableName);
                text.Append(_endWhereText);

                foreach (string item in _parametersKeys)
                {

                    text.Append(@"[");
                    text.Append(item);
                    text.Append(@"]");
                    text.Append(@" = ");
                    text.Append(_paramDelim);
                    text.Append(item);
                    text.Append(@" # ");

                }


                // With keys Id and Name and key Id, the result is "SELECT Id,Name FROM Orders
                // WHERE [Id] = :Id".
                text.Remove(text.Length - 3, 3);

                text.Replace("#", "AND");

                return text.ToString();
            }
        }
        #endregion

        public void getPrimaryKey(string tablename)
        {

            // Open database connection
            if (_dbCon == null) { _dbCon = new SQLiteConnection(dbConnection); }
            if (_dbCon.State != ConnectionState.Open) { _dbCon.Open(); }

            _cmd = _dbCon.CreateCommand();

            _cmd.CommandText = String.Format("PRAGMA table_info({0})", tablename);

            SQLiteDataReader reader = _cmd.ExecuteReader();

            while (reader.Read())
            {
                if (!reader.GetInt16(5).Equals(0))
                {
                    _parametersKeys.Add(reader.GetString(1));
                }

            }
            reader.Close();
            // Closes the connection but keeps _cmd, which AddOrUpdate reuses later.
            _dbCon.Close();
        }


        public void Flush()
        {
            try
            {
                // Commits only when a batch or initTransaction opened a transaction; with none,
                // this only resets state and closes.
                if (_trans != null)
                    _trans.Commit();
            }
            catch (Exception fail)
            {
                // A commit failure is wrapped, with the original error as InnerException, and the
                // cleanup below still runs.
                throw new Exception("Could not commit transaction. See InnerException for more details", fail);
            }
            finally
            {
                if (_trans != null)
                    _trans.Dispose();

                _trans = null;
                _counter = 0;
                // Requires _dbCon to be set; after this, the next call creates a new connection
                // and starts a new batch because the counter is 0.
                _dbCon.Close();
                _dbCon.Dispose();
                _dbCon = null;
            }
        }



        private void Parametros(Object entity)
        {

            // Rebuilds both maps from scratch for the given object's type, so any parameters from
            // a previous type are discarded.
            System.Reflection.PropertyInfo[] properties = entity.GetType().GetProperties();
            this._parameters = new Dictionary<string, SQLiteParameter>();
            this._parametersName = new Dictionary<String, String>();
            foreach (System.Reflection.PropertyInfo Property in properties)
            {

                // Skips generic ICollection<> properties. Other generic types, such as List<T>,
                // pass this test and then fail in AddParameter with ArgumentException.
                if (!Property.PropertyType.IsGenericType ||
                     (Property.PropertyType.IsGenericType && !Property.PropertyType.GetGenericTypeDefinition().Equals(typeof(ICollection<>))))
                {

                    // Also skips properties whose type namespace starts with System.Runtime.
                    if (!Property.PropertyType.Namespace.StartsWith("System.Runtime"))
                    {
                        AddParameter(Property.Name, Property.Name, Property.PropertyType.ToString());

                    }
                }
            }
        }

        private void AddParameter(string dbName, string lqName, string sDbType)
        {
            DbType dbType;
            // Matches the type's full name as returned by Type.ToString; for example, int? gives
            // "System.Nullable`1[System.Int32]". Types not listed here, such as float, enums or
            // nested objects, throw.
            switch (sDbType)
            {
                case "System.String":
                    dbType = DbType.String;
                    break;
                case "System.Int16":
                    dbType = DbType.Int16;
                    break;
                case "System.Nullable`1[System.Int16]":
                    dbType = DbType.Int16;
                    break;
                case "System.Int32":
                    dbType = DbType.Int32;
                    break;
                case "System.Nullable`1[System.Int32]":
                    dbType = DbType.Int32;
                    break;
                case "System.Int64":
                    dbType = DbType.Int64;
                    break;
                case "System.Nullable`1[System.Int64]":
                    dbType = DbType.Int64;
                    break;
                case "System.Decimal":
                    dbType = DbType.Decimal;
                    break;
                case "System.Nullable`1[System.Decimal]":
                    dbType = DbType.Decimal;
                    break;
                case "System.DateTime":
                    dbType = DbType.DateTime;
                    break;
                case "System.Nullable`1[System.DateTime]":
                    dbType = DbType.DateTime;
                    break;
                case "System.Byte[]":
                    dbType = DbType.Binary;
                    break;
                case "System.Double":
                    dbType = DbType.Double;
                    break;
                case "System.Nullable`1[System.Double]":
                    dbType = DbType.Double;
                    break;
                case "System.Boolean":
                    dbType = DbType.Boolean;
                    break;
                case "System.Nullable`1[System.Boolean]":
                    dbType = DbType.Boolean;
                    break;
                // This label falls through to the default, so it throws too.
                case "NULL":

                default:
                    throw new ArgumentException(string.Format("Unknown Column[{0}]'s DbType", dbName));
            }
            AddParameter(dbName, lqName, dbType);
        }

        private void AddParameter(string dbName, string lqName, System.Data.DbType dbType)
        {
            // The parameter is named with the ":" prefix, such as :Name. Dictionary.Add throws if
            // the same column name is added twice.
            SQLiteParameter sqliteParameter = new SQLiteParameter(_paramDelim + dbName, dbType);
            _parameters.Add(dbName, sqliteParameter);
            _parametersName.Add(dbName, lqName);


        }

        public void BackUpDataBase(String path)
        {
            try
            {
                // Builds the file name by joining year, month, day, hour, minute and second
                // without separators or zero padding.
                String data = (DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString());
                this._dbCon = new SQLiteConnection(dbConnection);
                // The target is a new database file with a Password entry in its connection
                // string; its extension differs from the compressed file's only by a leading
                // underscore.
                SQLiteConnection cp = new SQLiteConnection("Data Source=" + path + @"\" + data + "._zenvevik; Version=3; Password=YOUR_DB_PASSWORD;");


                _dbCon.Open();
                cp.Open();
                // Copies the main database into the target's main database; -1 copies all pages in
                // one step.
                this._dbCon.BackupDatabase(cp, "main", "main", -1, null, 0);
                this._dbCon.Close();
                cp.Close();


                byte[] by;

                // Reads the whole uncompressed copy into memory before compressing it.
                using (FileStream es = new FileStream(path + @"\" + data + "._zenvevik", System.IO.FileMode.Open))
                {

                    by = new byte[es.Length];

                    es.Read(by, 0, (int)es.Length);
                }

                // Writes the gzip-compressed copy alongside the uncompressed one, which is deleted
                // afterwards.
                using (GZipStream stream = new GZipStream(new FileStream(path + @"\" + data + ".zenvevik", System.IO.FileMode.Create), CompressionMode.Compress, false))
                {
                    stream.Write(by, 0, by.Length);
                }

                FileInfo file = new FileInfo(path + @"\" + data + "._zenvevik");

                if (file.Exists)
                    file.Delete();
                

             

            }
            catch (Exception fail)
            {

                throw fail;
            }
            return;
        }

        public void RestoreDataBase(String path)
        {

            try
            {
                // The restore target is a fixed database file path.
                FileInfo db = new FileInfo(@"C:\ZenveVik\dbfile\ZenveVikClient.db");

                FileInfo deszip = new FileInfo(path);


                // Decompresses into the backup's folder, naming the file from the part of the name
                // before the first dot. For example, backup.x.gz becomes backup.db.
                using (Stream destination = File.Create(deszip.Directory + @"\" + deszip.Name.Split('.')[0] + ".db"))
                using (Stream source = File.OpenRead(deszip.FullName))
                using (Stream decompressor = new GZipStream(source, CompressionMode.Decompress))
                {
                    // Copies in 1024-byte chunks until Read returns 0.
                    byte[] buffer = new byte[1024];
                    int bytesRead;
                    while ((bytesRead = decompressor.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        destination.Write(buffer, 0, bytesRead);
                    }
                }

                FileInfo desfile = new FileInfo(deszip.Directory + @"\" + deszip.Name.Split('.')[0] + ".db");
                // The current database file is deleted before the restored file is moved into its
                // place.
                db.Delete();
                desfile.MoveTo(@"C:\ZenveVik\dbfile\ZenveVikClient.db");



            }
            catch (Exception fail)
            {

                throw fail;
            }
            return;
        }


        public void SetPassword(String pass)
        {
            try
            {
                // Creates the shared connection if needed; Open is called without checking whether
                // it is already open.
                if(_dbCon == null)
                { 
                    _dbCon = new SQLiteConnection(dbConnection); 
                    
                }
                this._dbCon.Open();
                // Changes the password of the open database, then the finally block closes the
                // connection whether or not this succeeded.
                this._dbCon.ChangePassword(pass);
                

            }
            catch (Exception fail)
            {

                throw fail;
            }
            finally
            {
                this._dbCon.Close();
            }
            
        }


    }
}
