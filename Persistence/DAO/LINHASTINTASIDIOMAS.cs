/*
 * Reports whether a paint line has a text row for a language: AddOrUpdate returns 1 when
 * LINHASTINTASIDIOMAS holds a row for the IDLINHATINTA and IDIDIOMA pair, otherwise 0, and writes
 * nothing.
 */
using System;
using System.Data;
using DataContext;

namespace Persistence.DAO
{
    public class LINHASTINTASIDIOMAS : DAOBase
    {
        DataTable dt;

        public LINHASTINTASIDIOMAS()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        public Int32 AddOrUpdate(Int32 IdLinhaTinta, Int32 IdIdioma)
        {
            String querySelect = @"  SELECT  LINHASTINTASIDIOMAS.IDLINHATINTA 
                                FROM    LINHASTINTASIDIOMAS
                                WHERE   LINHASTINTASIDIOMAS.IDLINHATINTA = {0}
                                AND     LINHASTINTASIDIOMAS.IDIDIOMA = {1}";

            dt = _sqlite.GetDataTable(String.Format(querySelect, IdLinhaTinta, IdIdioma));

            if (dt.Rows.Count > 0)
            {
                return 1;
            }

            return 0;
        }
    }
}
