/*
 * Reads assemblers, their models and each model's manufacturing years through one MONTADORAS data
 * object, rethrowing any failure unchanged.
 */
using System;
using System.Collections.Generic;
using Model.Wrappers;

namespace Business.BLL
{
    public class MontadoraBLL
    {
        #region Propriedades
        private Persistence.DAO.MONTADORAS _MONTADORA;
        #endregion

        #region Métodos

        public MontadoraBLL()
        {
            _MONTADORA = new Persistence.DAO.MONTADORAS();
        }

        public List<MontadoraWrapper> ObterTodos()
        {
            try
            {
                return _MONTADORA.ObterTodos();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes an assembler from ObterTodos and returns its models, which in turn feed
        /// ObterAnosFabricacao.
        /// </summary>
        public List<ModelosMontadorasWrapper> ObterModelos(MontadoraWrapper montadora)
        {
            try
            {
                return _MONTADORA.ObterModelos(montadora);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the manufacturing years recorded for one model returned by ObterModelos.
        /// </summary>
        public List<ModelosAnoFabricacaoWrapper> ObterAnosFabricacao(ModelosMontadorasWrapper modeloMontadora)
        {
            try
            {
                return _MONTADORA.ObterAnosFabricacao(modeloMontadora);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
