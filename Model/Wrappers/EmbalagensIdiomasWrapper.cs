/*
 * Holds one DESCRICAO text for an IDEMBALAGEM in one IDIDIOMA, stamped with DATAATUALIZACAO.
 */
using System;

namespace Model.Wrappers
{
    public class EmbalagensIdiomasWrapper
    {
        public Int32 IDEMBALAGEM { get; set; }
        public Int32 IDIDIOMA { get; set; }
        public String DESCRICAO { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
