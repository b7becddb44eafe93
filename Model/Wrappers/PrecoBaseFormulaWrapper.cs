/*
 * Holds a PRECO for an IDBASECOR within an IDEMBALAGEM and IDLINHATINTA, with the text of each.
 */
using System;
using System.Collections.Generic;

namespace Model.Wrappers
{
    public class PrecoBaseFormulaWrapper
    {
        public Int32 IDBASECOR { get; set; }
        public String CODIGOINTERNO { get; set; }
        public String DESCRICAO { get; set; }
        public Int32 IDEMBALAGEM { get; set; }
        public String EMBALAGEM { get; set; }
        public Double PRECO { get; set; }
        public Int32 IDLINHATINTA { get; set; }
        public String LINHATINTA { get; set; }
        /// <summary>
        /// A single EmbalagensWrapper and the EMBALAGENS list both sit beside IDEMBALAGEM; nothing
        /// keeps them consistent, and both start null.
        /// </summary>
        public EmbalagensWrapper EmbalagensWrapper { get; set; }
        public List<EmbalagensWrapper> EMBALAGENS { get; set; }

    }
}
