/*
 * Joins a model, a formula and a montadora by ID, carrying each one's text beside it, plus the
 * IDMODELOANOFABRICACAO and IDSTATUS of the link.
 */
using System;

namespace Model.Wrappers
{
    public class ModelosFormulaWrapper
    {
        public Int32 Id { get; set; }
        public Int32 IDMODELO { get; set; }
        public String Modelo { get; set; }
        public Int32 IDFORMULA { get; set; }
        public String Formula { get; set; }
        public Int32 IDMONTADORA { get; set; }
        public String Montadora { get; set; }
        public Int32 IDMODELOANOFABRICACAO { get; set; }
        public Int32 IDSTATUS { get; set; }
    }
}
