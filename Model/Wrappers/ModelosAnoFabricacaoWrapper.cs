/*
 * Ties one ANO and IDSTATUS to an IDMODELOMONTADORA, under its own IDMODELOANOFABRICACAO key.
 */
using System;

namespace Model.Wrappers
{
    public class ModelosAnoFabricacaoWrapper
    {
        public Int32 IDMODELOANOFABRICACAO { get; set; }
        public Int32 IDMODELOMONTADORA { get; set; }
        public Int32 ANO { get; set; }
        public Int32 IDSTATUS { get; set; }

    }
}
