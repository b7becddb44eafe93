/*
 * Holds the DESCRICAO of one IDGRUPOCOR in one IDIDIOMA, with its DATAATUALIZACAO stamp.
 */
using System;

namespace Model.Wrappers
{
    public class GruposCoresIdiomasWrapper
    {
        public Int32 IDGRUPOCOR { get; set; }
        public Int32 IDIDIOMA { get; set; }
        public String DESCRICAO { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
