/*
 * Holds one rule for an IDLINHATINTA with its LINHATINTA text, PRIORIDADE, PERCENTUAL, OPERACAO
 * string and EMBALAGEM flag; no code here interprets OPERACAO or orders by PRIORIDADE.
 */
using System;

namespace Model.Wrappers
{
    public class EventoCustoWrapper
    {
        public Int32 IDEVENTOCUSTO { get; set; }

        public Int32 IDLINHATINTA { get; set; }
        public String LINHATINTA { get; set; }

        public String DESCRICAO { get; set; }
        public Int32 PRIORIDADE { get; set; }
        public Double PERCENTUAL { get; set; }
        public String OPERACAO { get; set; }
        public Boolean EMBALAGEM { get; set; }        
    }
}
