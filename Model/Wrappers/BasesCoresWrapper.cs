/*
 * Carries one base-color record as settable auto-properties with no logic; an unset IDBASECOR,
 * IDEMBALAGEM or IDSTATUS reads as 0 and DATAATUALIZACAO as DateTime.MinValue.
 */
using System;

namespace Model.Wrappers
{
    public class BasesCoresWrapper
    {
        public Int32 IDBASECOR { get; set; }
        public Int32 IDEMBALAGEM { get; set; }
        public Int32 IDSTATUS { get; set; }
        public string CODIGOINTERNO { get; set; }
        public Double DENSIDADE { get; set; }
        public Double QUANTIDADEMINIMAFORMULA { get; set; }
        public Boolean CONTEMDILUIDOR { get; set; }
        public Boolean CONTEMRESINA { get; set; }        
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
