/*
 * Reads and updates packagings through an EMBALAGENS instance created in the constructor.
 * ObterTodos returns the DAO's list unchanged. Salvar builds a one-column update keyed by the
 * packaging id.
 */
using System;
using System.Collections.Generic;
using Model.Wrappers;
using Persistence.DAO;

namespace Business.BLL
{
    public class EmbalagemBLL : BusinessBase
    {
        #region Propriedades
        private EMBALAGENS _EMBALAGENS;
        #endregion

        #region Métodos

        public EmbalagemBLL()
        {
            _EMBALAGENS = new EMBALAGENS();
        }

        public List<EmbalagensWrapper> ObterTodos()
        {
            try
            {
                return _EMBALAGENS.ObterTodos();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Grava o preço unitário da embalagem.
        /// </summary>
        public void Salvar(EmbalagensWrapper embalagem)
        {
            try
            {
                Dictionary<string, string> _campos = new Dictionary<string, string>();
                // Only PRECOUNITARIO goes into the field map, so no other wrapper property is
                // written by this call. The value travels as its ToString text.
                _campos.Add("PRECOUNITARIO", embalagem.PRECOUNITARIO.ToString());

                // IDEMBALAGEM selects the row that receives the new price.
                _EMBALAGENS.Atualizar(_campos, embalagem.IDEMBALAGEM);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
