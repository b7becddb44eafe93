/*
 * Checks the BASESFORMULASCLIENTE table for a formula and color base pair. AddOrUpdate returns 1
 * if the pair exists and 0 if not, and it never writes. Dispose calls CloseConnection on the
 * helper.
 */
using System.Data;
using DataContext;
using Persistence;
using Model.Wrappers;
using System;

namespace Persistence.DAO
{
    public class BASESFORMULASCLIENTE : DAOBase, IDisposable
    {
        private DataTable dt;

        public BASESFORMULASCLIENTE()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        public int AddOrUpdate(int IdFormula, int IdBaseCor)
        {
            // The IdFormula argument is compared with the IDFORMULACLIENTE column.
            string query = @"  SELECT  IDFORMULACLIENTE
                                FROM    BASESFORMULASCLIENTE
                                WHERE   IDFORMULACLIENTE = {0}
                                AND     IDBASECOR = {1}";
            dt = _sqlite.GetDataTable(string.Format(query, IdFormula, IdBaseCor));

            if (dt.Rows.Count > 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        #region IDisposable

        public void Dispose()
        {
            _sqlite.CloseConnection();
        }

        #endregion
    }
}
