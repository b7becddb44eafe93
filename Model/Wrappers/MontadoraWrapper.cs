/*
 * IDIOMA is a String here, unlike the Int32 IDIDIOMA keys in the per-language wrappers.
 */
using System;

namespace Model.Wrappers
{
    public class MontadoraWrapper
    {
        public Int32 IDMONTADORA { get; set; }
        public String CODIGO { get; set; }
        public String NOME { get; set; }
        public String IDIOMA { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
