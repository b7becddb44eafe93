/*
 * Reads the MODELOSMONTADORASFORMULAS table, where each row joins a model, a manufacturer, a
 * manufacture year and a formula. The queries go through a SQLiteDatabase that the constructor
 * creates and stores in the inherited _sqlite field. One method tests whether a given link exists.
 * The other loads the model, formula and manufacturer ids of every row into wrappers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using DataContext;
using Model.Wrappers;

namespace Persistence.DAO
{
    /// <summary>
    /// Classe referente ao mapeamento doa tabela do ModelosMontadorasFormulas
    /// </summary>
    public class MODELOSMONTADORASFORMULAS : DAOBase
    {
        #region Construtor

        public MODELOSMONTADORASFORMULAS()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        #endregion

        #region Variaveis Locais

        /// <summary>
        /// Holds the DataTable from the most recent query, and each call replaces it, so its
        /// contents describe only the last call made on this instance.
        /// </summary>
        DataTable dt;

        #endregion
        #region Métodos Publicos

        /// <summary>
        /// Despite its name this only reads and never writes. It returns 1 when at least one row
        /// matches all four ids, even if several rows match, and 0 otherwise. IdModelo is compared
        /// with the IDMODELOMONTADORA column.
        /// </summary>
        public int AddOrUpdate(int IdModelo, int IdFormula, int IdMontadora, int IdModeloAnoFabricacao)
        {
            string sql = @"  SELECT  MODELOSMONTADORASFORMULAS.IDMODELOMONTADORA,
                                        MODELOSMONTADORASFORMULAS.IDFORMULA,
                                        MODELOSMONTADORASFORMULAS.IDMONTADORA,
                                        MODELOSMONTADORASFORMULAS.IDMODELOANOFABRICACAO,
                                        MODELOSMONTADORASFORMULAS.IDSTATUS
                                FROM    MODELOSMONTADORASFORMULAS
                                WHERE   MODELOSMONTADORASFORMULAS.IDMODELOMONTADORA = {0}
                                AND     MODELOSMONTADORASFORMULAS.IDFORMULA = {1}
                                AND     MODELOSMONTADORASFORMULAS.IDMONTADORA = {2}
                                AND     MODELOSMONTADORASFORMULAS.IDMODELOANOFABRICACAO = {3}";

            if (_sqlite.GetDataTable(string.Format(sql, IdModelo, IdFormula, IdMontadora, IdModeloAnoFabricacao)).Rows.Count > 0)
                return 1;
            else
                return 0;
        }

        public List<ModelosFormulaWrapper> ObterModelosFormulaSimplificado()
        {
            try
            {
                // Aliasing IDMODELOMONTADORA as IDMODELO means each mapped row carries that value
                // under the name IDMODELO. There is no WHERE clause, so IDSTATUS is ignored and
                // every row is returned.
                string sql = @"  SELECT  IDMODELOMONTADORA AS IDMODELO,
                                            IDFORMULA,
                                            IDMONTADORA
                                    FROM    MODELOSMONTADORASFORMULAS";

                dt = _sqlite.GetDataTable(sql);

                return AutoMapper.FromDataReader(new List<ModelosFormulaWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            { throw ex; }
        }
        #endregion
    }
}
