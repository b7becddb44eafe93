/*
 * Flattens one formula row, pairing IDMONTADORA, IDMODELOMONTADORA, IDLINHATINTA and IDTIPOFORMULA
 * each with its text so the row carries both.
 */
using System;

namespace Model.Wrappers
{
    public class ListaFormulaWrapper
    {
        public Int32 IDFORMULA { get; set; }
        public String CODIGOFORMULA { get; set; }
        public String CODIGOUNIVERSAL { get; set; }
        public String DESCRICAO { get; set; }
        public Int32 IDMONTADORA { get; set; }
        public String MONTADORA { get; set; }
        public Int32 IDMODELOMONTADORA { get; set; }
        public String MODELO { get; set; }
        /// <summary>
        /// A single ANO sits beside the ANOINICIAL to ANOFINAL range; nothing here ties them
        /// together.
        /// </summary>
        public Int32 ANO { get; set; }
        public Int32 IDLINHATINTA { get; set; }
        public String LINHATINTA { get; set; }
        public Int32 ANOINICIAL { get; set; }
        public Int32 ANOFINAL { get; set; }
        public Int32 IDTIPOFORMULA { get; set; }
        public String TIPOFORMULA { get; set; }
        /// <summary>
        /// Int32 here, whereas FormulaWrapper.VERSAO is a String.
        /// </summary>
        public Int32 VERSAO { get; set; }
        public Boolean PERSONALIZADA { get; set; }
        public Boolean PROCESSADO { get; set; }
    }
}
