/*
 * Returns every formula type from the TIPOSFORMULAS data object, which is created once per
 * instance, and rethrows any exception it raises.
 */
using System;
using System.Collections.Generic;
using Model.Wrappers;
using Persistence.DAO;

namespace Business.BLL
{
    public class TipoFormulaBLL : BusinessBase
    {
        #region Propriedades
        
        private TIPOSFORMULAS _tiposFormulas;

        #endregion

        #region Métodos
        public TipoFormulaBLL()
        {
            _tiposFormulas = new TIPOSFORMULAS();
        }

        public List<TiposFormulasWrapper> ObterTodos()
        {
            try
            {
                return _tiposFormulas.ObterTodos();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
