/*
 * Holds one unit's IDUNIDADEMEDIDA, its ABREVIACAO string and a DATAATUALIZACAO stamp.
 */
using System;

namespace Model.Wrappers
{
    public class UnidadesMedidasWrapper
    {
        public Int32 IDUNIDADEMEDIDA { get; set; }
        public String ABREVIACAO { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
