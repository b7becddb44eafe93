/*
 * Holds one IDMODELOMONTADORA row joining IDMODELO and IDMONTADORA, with NOME and MODELO texts and
 * an ANO that reads 0 when unset.
 */
using System;

namespace Model.Wrappers
{
    public class ModelosMontadorasWrapper
    {
        public Int32 IDMODELOMONTADORA { get; set; }
        public Int32 IDMODELO { get; set; }
        public Int32 IDMONTADORA { get; set; }
        public String NOME { get; set; }
        public String MODELO { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
        public Int32 ANO { get; set; }
    }
}
