/*
 * Reads manufacturers, their models and the models' manufacture years through a SQLiteDatabase
 * opened in the constructor. The methods form a chain: ObterTodos returns MontadoraWrapper items,
 * one of which is passed to ObterModelos. The ModelosMontadorasWrapper results of ObterModelos in
 * turn feed ObterAnosFabricacao. Each call overwrites the shared dt field with its query result
 * before mapping it into a list.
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
    /// Classe referente ao mapeamento doa tabela de Montadoras
    /// </summary>
    public class MONTADORAS : DAOBase
    {
        #region Construtor

        public MONTADORAS()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        #endregion

        #region Variaveis Locais
        
        DataTable dt;

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Returns every manufacturer with no filter, in whatever order the database yields them.
        /// </summary>
        public List<MontadoraWrapper> ObterTodos()
        {
            try
            {
                string sql = @"  SELECT      MONTADORAS.IDMONTADORA,
                                                MONTADORAS.NOME
                                    FROM        MONTADORAS";

                dt = _sqlite.GetDataTable(sql);

                return AutoMapper.FromDataReader(new List<MontadoraWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            { throw ex; }
        }
        
        public List<ModelosMontadorasWrapper> ObterModelos(MontadoraWrapper montadora)
        {
            try
            {
                string sql = @"  SELECT  MODELOSMONTADORAS.IDMODELOMONTADORA,
                                            MODELOSMONTADORAS.IDMONTADORA,
                                            MODELOSMONTADORAS.NOME
                                    FROM    MODELOSMONTADORAS
                                    WHERE   MODELOSMONTADORAS.IDMONTADORA = {0}";

                // The manufacturer id is formatted straight into the query text. A null montadora
                // throws NullReferenceException here, and the catch passes it on to the caller.
                dt = _sqlite.GetDataTable(string.Format(sql, montadora.IDMONTADORA));

                return AutoMapper.FromDataReader(new List<ModelosMontadorasWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            { throw ex; }
        }
        
        public List<ModelosAnoFabricacaoWrapper> ObterAnosFabricacao(ModelosMontadorasWrapper modeloMontadora)
        {
            try
            {
                // Only years whose IDSTATUS is 1 are returned, so a model with no active years
                // gives an empty list rather than an error.
                string sql = @" SELECT   IDMODELOANOFABRICACAO,
                                            IDMODELOMONTADORA,
                                            ANO
                                    FROM    MODELOSANOSFABRICACAO
                                    WHERE   MODELOSANOSFABRICACAO.IDMODELOMONTADORA = {0}
                                    AND     IDSTATUS = 1";

                dt = _sqlite.GetDataTable(string.Format(sql, modeloMontadora.IDMODELOMONTADORA));

                return AutoMapper.FromDataReader(new List<ModelosAnoFabricacaoWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            { throw ex; }
        }

        #endregion
    }
}
