/*
 * Reads the language rows of standard formulas. AddOrUpdate writes nothing and returns 1 or 0 for
 * whether FORMULASIDIOMAS has a row for an IDFORMULA and IDIDIOMA pair.
 * ObterListaFormulasIdiomasSimplificado maps every pair in the table to FormulasIdiomasWrapper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Model;
using Model.Wrappers;
using DataContext;

namespace Persistence.DAO
{
    public class FORMULASIDIOMAS : DAOBase
    {
        DataTable dt;

        public FORMULASIDIOMAS()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        public Int32 AddOrUpdate(Int32 IdFormula, Int32 IdIdioma)
        {
            String querySelect = @"  SELECT  IDFORMULA
                                FROM    FORMULASIDIOMAS
                                WHERE   IDFORMULA = {0}
                                AND     IDIDIOMA = {1}";

            dt = _sqlite.GetDataTable(String.Format(querySelect, IdFormula, IdIdioma));

            if (dt.Rows.Count > 0)
            {
                return 1;
            }

            return 0;
        }

        public List<FormulasIdiomasWrapper> ObterListaFormulasIdiomasSimplificado()
        {
            try
            {
                // No filter and no ORDER BY: all pairs come back in the order SQLite returns them,
                // and no other columns are read.
                String querySelect = @"  SELECT  IDFORMULA,
                                            IDIDIOMA
                                    FROM    FORMULASIDIOMAS";

                dt = _sqlite.GetDataTable(querySelect);

                return AutoMapper.FromDataReader<FormulasIdiomasWrapper>(new List<FormulasIdiomasWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
