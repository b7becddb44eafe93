/*
 * Holds just IDGRUPOCOR and DATAATUALIZACAO; no descriptive text is carried here.
 */
using System;

namespace Model.Wrappers
{
    public class GruposCoresWrapper
    {
        public Int32 IDGRUPOCOR { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
