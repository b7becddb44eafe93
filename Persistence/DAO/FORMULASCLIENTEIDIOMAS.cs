/*
 * Reports whether a customised formula has a text row for a language: AddOrUpdate returns 1 when
 * FORMULASCLIENTEIDIOMAS holds a row for the IDFORMULACLIENTE and IDIDIOMA pair, otherwise 0, and
 * writes nothing.
 */
using System;
using System.Data;
using Model;
using Model.Wrappers;
using DataContext;

namespace Persistence.DAO
{
    public class FORMULASCLIENTEIDIOMAS : DAOBase
    {
        DataTable dt;

        public FORMULASCLIENTEIDIOMAS()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        public Int32 AddOrUpdate(Int32 IdFormula, Int32 IdIdioma)
        {
            String querySelect = @"  SELECT  IDFORMULACLIENTE
                                FROM    FORMULASCLIENTEIDIOMAS
                                WHERE   IDFORMULACLIENTE = {0}
                                AND     IDIDIOMA = {1}";

            dt = _sqlite.GetDataTable(String.Format(querySelect, IdFormula, IdIdioma));

            if (dt.Rows.Count > 0)
            {
                return 1;
            }

            return 0;
        }
    }
}
