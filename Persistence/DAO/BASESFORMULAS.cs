/*
 * Reads the BASESFORMULAS table, which pairs formulas with color bases. AddOrUpdate only checks
 * whether one pair exists, while ObterBasesFormulasSimplificado maps every pair into wrappers
 * through FromDataReader. Dispose calls CloseConnection on the helper the constructor creates.
 */
using System.Collections.Generic;
using System.Data;
using DataContext;
using Persistence;
using Model.Wrappers;
using System;
using System.Linq;

namespace Persistence.DAO
{
    public class BASESFORMULAS : DAOBase, IDisposable
    {
        /// <summary>
        /// Result of the most recent query; each method overwrites it.
        /// </summary>
        private DataTable dt;

        public BASESFORMULAS()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        /// <summary>
        /// Returns 1 when at least one row has this formula and base, and 0 otherwise. Despite the
        /// name it only reads and writes nothing.
        /// </summary>
        public int AddOrUpdate(int IdFormula, int IdBaseCor)
        {
            string query = @"  SELECT  IDFORMULA
                                FROM    BASESFORMULAS
                                WHERE   IDFORMULA = {0}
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


        public List<BasesFormulasWrapper> ObterBasesFormulasSimplificado()
        {
            try
            {

                string query = @"  SELECT  IDFORMULA,
                                            IDBASECOR
                                    FROM    BASESFORMULAS";
                dt = _sqlite.GetDataTable(query);
                return new List<BasesFormulasWrapper>().FromDataReader<BasesFormulasWrapper>(dt).ToList<BasesFormulasWrapper>();

            }
            catch (Exception ex)
            {
                throw ex;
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
