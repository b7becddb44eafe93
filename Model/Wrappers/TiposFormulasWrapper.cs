/*
 * USOINTERNO is an Int32, not a Boolean, so values other than 0 and 1 fit.
 */
using System;

namespace Model.Wrappers
{
    public class TiposFormulasWrapper
    {
        public Int32 IDTIPOFORMULA { get; set; }
        public Int32 USOINTERNO { get; set; }
        public String DESCRICAO { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
