/*
 * Holds the per-language texts of one formula, keyed by the IDFORMULA and IDIDIOMA pair: DESCRICAO
 * and the same three OBS names that FormulaWrapper has.
 */
using System;

namespace Model.Wrappers
{
    public class FormulasIdiomasWrapper
    {
        public Int32 IDFORMULA { get; set; }
        public Int32 IDIDIOMA { get; set; }
        public String DESCRICAO { get; set; }
        public String OBSPRODUCAO { get; set; }
        public String OBSUSO { get; set; }
        public String OBSGERAL { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
