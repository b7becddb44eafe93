/*
 * Holds the DESCRICAO of one IDTIPOFORMULA in one IDIDIOMA, with its DATAATUALIZACAO stamp.
 */
using System;

namespace Model.Wrappers
{
    public class TiposFormulasIdiomasWrapper
    {
        public Int32 IDTIPOFORMULA { get; set; }
        public Int32 IDIDIOMA { get; set; }
        public String DESCRICAO { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
