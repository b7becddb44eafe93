/*
 * Returns the full list of paint lines from the LINHASTINTAS data object and rethrows any
 * exception it raises.
 */
using System;
using System.Collections.Generic;
using Model.Wrappers;
using Persistence.DAO;

namespace Business.BLL
{
    public class LinhasTintasBLL : Business.BLL.BusinessBase
    {
        #region Propriedades
        private LINHASTINTAS _LINHASTINTAS;
        #endregion

        #region Métodos

        public LinhasTintasBLL()
        {
            // One data object is created per instance and reused by every call.
            _LINHASTINTAS = new LINHASTINTAS();
        }

        public List<LinhasTintasWrapper> ObterLinhasTintasDisponiveis()
        {
            try
            {
                return _LINHASTINTAS.ObterTodos();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        
    }
}
