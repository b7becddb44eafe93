/*
 * Returns the formula list from the standard FORMULAS source or the client-specific
 * FORMULASCLIENTE source, depending on the flag given to the constructor.
 */
using System;
using System.Collections.Generic;
using Model.Wrappers;
using Persistence.DAO;

namespace Business.BLL
{
    public class ListaFormulaBLL : BusinessBase
    {
        #region Propriedades
        private bool _personalizada;
        #endregion

        #region Métodos

        public ListaFormulaBLL(bool personalizado = false)
        {
            _personalizada = personalizado;
        }

        public List<ListaFormulaWrapper> ObterTodos()
        {
            try
            {
                // A new data object is created on every call rather than kept in a field; the flag
                // cannot change after construction.
                if (!_personalizada)
                {
                    return new FORMULAS().ObterListaFormulas();
                }
                else
                {
                    return new FORMULASCLIENTE().ObterListaFormulas();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
