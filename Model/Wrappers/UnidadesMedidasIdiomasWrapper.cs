/*
 * Holds the DESCRICAO of one IDUNIDADEMEDIDA in one IDIDIOMA, with its DATAATUALIZACAO stamp.
 */
using System;

namespace Model.Wrappers
{
    public class UnidadesMedidasIdiomasWrapper
    {
        public Int32 IDUNIDADEMEDIDA { get; set; }
        public Int32 IDIDIOMA { get; set; }
        public String DESCRICAO { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
