/*
 * Maintains cost events in the EVENTOSCUSTOS table, each with a paint line, description, priority,
 * percentage, operation text and a packaging value. Salvar inserts when the id is 0 and updates
 * otherwise, and Excluir deletes by id. ObterDados lists events with their line name, and
 * PrioridadeEmUso tells whether any stored event already has a given priority.
 */
using Model.Wrappers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Persistence.DAO
{
    public class EVENTOCUSTO : DAOBase
    {
        private DataTable dt;

        public EVENTOCUSTO()
        {
            _sqlite = new DataContext.SQLiteDatabase(false);
        }

        public void Salvar(EventoCustoWrapper eventoCusto)
        {
            Dictionary<string, string> dados = new Dictionary<string, string>();
            dados.Add("IDLINHATINTA",   eventoCusto.IDLINHATINTA.ToString());
            dados.Add("DESCRICAO",      eventoCusto.DESCRICAO);
            dados.Add("PRIORIDADE",     eventoCusto.PRIORIDADE.ToString());
            dados.Add("PERCENTUAL",     eventoCusto.PERCENTUAL.ToString());
            dados.Add("OPERACAO",       eventoCusto.OPERACAO);
            // EMBALAGEM passes through Convert.ToInt32 before becoming text, so a boolean would be
            // stored as 1 or 0 rather than True or False.
            dados.Add("EMBALAGEM",      Convert.ToInt32(eventoCusto.EMBALAGEM).ToString());

            // An id of 0 marks an event not yet stored; any other id updates the row with that id.
            if (eventoCusto.IDEVENTOCUSTO == 0)
            {
                _sqlite.Insert("EVENTOSCUSTOS", dados);
            }
            else
            {
                _sqlite.Update("EVENTOSCUSTOS", dados, string.Format("IDEVENTOCUSTO = {0}", eventoCusto.IDEVENTOCUSTO));
            }   
        }

        public void Excluir(EventoCustoWrapper evento)
        {
            try
            {
                _sqlite.Delete("EVENTOSCUSTOS", string.Format("IDEVENTOCUSTO = {0}", evento.IDEVENTOCUSTO));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<EventoCustoWrapper> ObterDados()
        {
            try
            {
                // IDLINHATINTA 0 means all paint lines and is shown as 'TODAS'. The description
                // is the line's name in language 1, so each event is one row. Results come ordered
                // by PRIORIDADE.
                string query = @"   SELECT     EVENTOSCUSTOS.IDEVENTOCUSTO,
                                                EVENTOSCUSTOS.DESCRICAO,
                                                EVENTOSCUSTOS.IDLINHATINTA,
                                                CASE WHEN EVENTOSCUSTOS.IDLINHATINTA = 0 THEN
                                                     'TODAS'
                                                ELSE
                                                    LINHASTINTASIDIOMAS.DESCRICAO
                                                END AS LINHATINTA,
                                                EVENTOSCUSTOS.PRIORIDADE,
                                                REPLACE(EVENTOSCUSTOS.PERCENTUAL, '.', ',') AS PERCENTUAL,
                                                EVENTOSCUSTOS.OPERACAO,
                                                EVENTOSCUSTOS.EMBALAGEM
                                    FROM        EVENTOSCUSTOS
                                    LEFT JOIN   LINHASTINTASIDIOMAS
                                    ON          LINHASTINTASIDIOMAS.IDLINHATINTA = EVENTOSCUSTOS.IDLINHATINTA
                                    AND         LINHASTINTASIDIOMAS.IDIDIOMA = 1
                                    LEFT JOIN   LINHASTINTAS
                                    ON          LINHASTINTAS.IDLINHATINTA = LINHASTINTASIDIOMAS.IDLINHATINTA
                                    ORDER BY    EVENTOSCUSTOS.PRIORIDADE";
                dt = _sqlite.GetDataTable(query);
                return new List<EventoCustoWrapper>().FromDataReader<EventoCustoWrapper>(dt).ToList<EventoCustoWrapper>();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts every event with this priority, including the one passed in if it is already
        /// stored. Saving an event again without changing its priority therefore still reports
        /// true.
        /// </summary>
        public bool PrioridadeEmUso(EventoCustoWrapper evento)
        {
            // COUNT(*) returns exactly one row, 0 when nothing matches, so Rows[0] below is always
            // present.
            string query = @"  SELECT  IFNULL(COUNT(*), 0) AS TOTAL
                                FROM    EVENTOSCUSTOS 
                                WHERE   PRIORIDADE = {0}";

            dt = _sqlite.GetDataTable(string.Format(query, evento.PRIORIDADE));
            if (Convert.ToInt32(dt.Rows[0][0]) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
