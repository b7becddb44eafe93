/*
 * Carries formula data for a report, with TOTALBASES and TOTALEMBALAGEM as Double totals.
 */
using System;

namespace Model.Wrappers
{
    public class RelatorioDadosFormulasWrapper
    {
        public String DESCRICAO { get; set; }
        public DateTime DATAREVISAO { get; set; }
        public Int32 ANOINICIAL { get; set; }
        public Int32 ANOFINAL { get; set; }
        public string LINHATINTA { get; set; }
        public string EMBALAGEM { get; set; }
        /// <summary>
        /// VOLUME is a string, not a number, so it must be parsed before any arithmetic.
        /// </summary>
        public string VOLUME { get; set; }
        public Double TOTALBASES { get; set; }
        public Double TOTALEMBALAGEM { get; set; }
    }
}
