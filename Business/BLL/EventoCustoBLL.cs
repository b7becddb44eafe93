/*
 * Lists, saves and deletes cost events through an EVENTOCUSTO instance created in the constructor.
 * Salvar adds one business rule before writing. For a new event, it asks the DAO whether the
 * priority is already taken and raises a business warning if so.
 */
using System;
using System.Collections.Generic;
using Exceptions;
using Model.Wrappers;
using Persistence.DAO;

namespace Business.BLL
{
    public class EventoCustoBLL : BusinessBase
    {
        #region Propriedades
        private EVENTOCUSTO _EVENTOCUSTO;
        #endregion

        #region Métodos

        public EventoCustoBLL()
        {
            _EVENTOCUSTO = new EVENTOCUSTO();
        }

        public List<EventoCustoWrapper> ObterDados()
        {
            try
            {
                return _EVENTOCUSTO.ObterDados();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Um evento novo não pode repetir a prioridade de outro.
        /// </summary>
        public void Salvar(EventoCustoWrapper eventoCusto)
        {
            // An IDEVENTOCUSTO of 0 marks a new event. Because && short-circuits, PrioridadeEmUso
            // is never queried for edits, so this rule does not check an existing event's
            // priority.
            if (eventoCusto.IDEVENTOCUSTO == 0 && _EVENTOCUSTO.PrioridadeEmUso(eventoCusto))
            {
                // Thrown outside the try block, so it reaches the caller directly instead of
                // through the rethrow below.
                throw new CustomExceptionHandler(EnumLevelException.BusinessWarning, "Já existe um evento de custo com a prioridade {0}.", eventoCusto.PRIORIDADE);
            }

            try
            {
                _EVENTOCUSTO.Salvar(eventoCusto);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Excluir(EventoCustoWrapper eventoCusto)
        {
            try
            {
                _EVENTOCUSTO.Excluir(eventoCusto);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
