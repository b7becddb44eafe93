/*
 * Carries one LinhasTintas record: several foreign IDs, CODIGO, DESCRICAO, two percentage bounds
 * and two flags, all settable with no checks.
 */
using System;

namespace Model.Wrappers
{
    public class LinhasTintasWrapper
    {
        public Int32 IDLINHATINTA { get; set; }
        public Int32 IDSTATUS { get; set; }
        public Int32 IDEMBALAGEM { get; set; }
        public Int32 IDLINHATINHAPAI { get; set; }
        public Int32 IDBASECORRESINA { get; set; }
        public Int32 IDBASECORDILUENTE { get; set; }
        public String CODIGO { get; set; }
        /// <summary>
        /// Nothing keeps PERCENTUALMINIMODILUICAO at or below PERCENTUALMAXIMODILUICAO.
        /// </summary>
        public Double PERCENTUALMINIMODILUICAO { get; set; }
        public Double PERCENTUALMAXIMODILUICAO { get; set; }
        public Boolean SOMENTEBASE { get; set; }
        public String DESCRICAO { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
        /// <summary>
        /// LIBERADO is an Int32 while DISPONIVEL is a Boolean, so the two are read and tested
        /// differently.
        /// </summary>
        public Int32 LIBERADO { get; set; }
        public Boolean DISPONIVEL { get; set; }       
    }
}
