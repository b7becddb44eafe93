/*
 * Links one IDLINHATINTA to one IDBASECOR; duplicate pairs are not prevented here.
 */
using System;

namespace Model.Wrappers
{
    public class LinhasTintasBasesCoresWrapper
    {
        public Int32 IDLINHATINTA { get; set; }
        public Int32 IDBASECOR { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
