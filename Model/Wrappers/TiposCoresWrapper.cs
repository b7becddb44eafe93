/*
 * Holds just IDTIPOCOR and DATAATUALIZACAO; no descriptive text is carried here.
 */
using System;

namespace Model.Wrappers
{
    public class TiposCoresWrapper
    {
        public Int32 IDTIPOCOR { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
