/*
 * Lists, saves and deletes labels by handing each call to an ETIQUETAS instance created in the
 * constructor. This layer adds no rule of its own. Any exception from the DAO is rethrown to the
 * caller.
 */
using System;
using System.Collections.Generic;
using Model.Wrappers;
using Persistence.DAO;

namespace Business.BLL
{
    public class EtiquetaBLL : BusinessBase
    {
        #region Propriedades
        private ETIQUETAS _ETIQUETAS;
        #endregion

        #region Métodos

        public EtiquetaBLL()
        {
            _ETIQUETAS = new ETIQUETAS();
        }

        public List<EtiquetaWrapper> ObterTodos()
        {
            try
            {
                return _ETIQUETAS.ObterTodos();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Salvar(EtiquetaWrapper etiqueta)
        {
            try
            {
                // No validation happens before the wrapper reaches ETIQUETAS.Salvar.
                _ETIQUETAS.Salvar(etiqueta);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Excluir(EtiquetaWrapper etiqueta)
        {
            try
            {
                // The whole wrapper is handed to the DAO for deletion.
                _ETIQUETAS.Excluir(etiqueta);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
