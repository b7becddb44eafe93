/*
 * Holds the DESCRICAO of one IDTIPOCOR in one IDIDIOMA, with its DATAATUALIZACAO stamp.
 */
using System;

namespace Model.Wrappers
{
    public class TiposCoresIdiomasWrapper
    {
        public Int32 IDTIPOCOR { get; set; }
        public Int32 IDIDIOMA { get; set; }
        public String DESCRICAO { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
