/*
 * Describes one base entry of a formula, keyed by the IDFORMULA and IDBASECOR pair, with
 * ORDEMPESAGEM, CAMADA, quantity, cost and price values plus a list of
 * LinhasTintasBasesCoresWrapper links.
 */
using System;
using System.Collections.Generic;

namespace Model.Wrappers
{
    public class BasesFormulasWrapper
    {
        public Int32 IDFORMULA { get; set; }
        public Int32 IDBASECOR { get; set; }
        public String DESCRICAO { get; set; }
        public Int32 ORDEMPESAGEM { get; set; }
        public Int32 CAMADA { get; set; }
        public Double QUANTIDADEBASECOR { get; set; }
        public Double CUSTOGRAMA { get; set; }
        public Double PRECO { get; set; }
        public Double DENSIDADEBASE { get; set; }
        public Double VOLUMEEMBALAGEM { get; set; }
        /// <summary>
        /// Null until assigned, so callers must set it or check for null before iterating.
        /// </summary>
        public List<LinhasTintasBasesCoresWrapper> LINHASTINTAS { get; set; }
        /** APENAS PARA PROCESSAMENTO **/
        public String CODIGOINTERNO { get; set; }
        public Double FALTAPESAR { get; set; }
        public Double ACUMULADO { get; set; }
        public Boolean RESINA { get; set; }
        public Boolean DILUIDOR { get; set; }
    }
}
