/*
 * Holds per-language DESCRICAO and ETIQUETA strings for one IDLINHATINTA in one IDIDIOMA, with a
 * DATAATUALIZACAO stamp.
 */
using System;

namespace Model.Wrappers
{
    public class LinhasTintasIdiomasWrapper
    {
        public Int32 IDLINHATINTA { get; set; }
        public Int32 IDIDIOMA { get; set; }
        public String DESCRICAO { get; set; }
        public String ETIQUETA { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
