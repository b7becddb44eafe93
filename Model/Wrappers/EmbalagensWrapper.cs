/*
 * Carries one EMBALAGEM record: IDUNIDADEMEDIDA, DESCRICAO and the Double values VOLUME,
 * PRECOUNITARIO and PESOUNITARIO, with no validation, so zero or negative values pass through.
 */
using System;

namespace Model.Wrappers
{
    public class EmbalagensWrapper
    {
        public Int32 IDEMBALAGEM { get; set; }
        public Int32 IDUNIDADEMEDIDA { get; set; }
        public String DESCRICAO { get; set; }
        public Double VOLUME { get; set; }
        public Double PRECOUNITARIO { get; set; }
        public Double PESOUNITARIO { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
    }
}
