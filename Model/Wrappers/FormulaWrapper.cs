/*
 * Carries one formula record as settable properties: foreign IDs, codes, a year range, weights,
 * volumes, release and author data and observation texts, plus MontadoraWrapper and ModelosWrapper
 * references that stay null until assigned.
 */
using System;

namespace Model.Wrappers
{
    public class FormulaWrapper
    {
        public Int32 IDFORMULA { get; set; }
        public Int32 IDLINHATINTA { get; set; }
        public Int32 IDTIPOCOR { get; set; }
        public Int32 IDGRUPOCOR { get; set; }
        public Int32 IDTIPOFORMULA { get; set; }
        public String CODIGOINTERNO { get; set; }
        public String CODIGOUNIVERSAL { get; set; }
        public String DESCRICAO { get; set; }
        /// <summary>
        /// Nothing enforces ANOINICIAL &lt;= ANOFINAL; both read as 0 when unset.
        /// </summary>
        public Int32 ANOINICIAL { get; set; }
        public Int32 ANOFINAL { get; set; }
        public Int32 QUANTIDADECAMADAS { get; set; }
        public Double PESOCOR { get; set; }
        public Double PESOFORMULA { get; set; }
        public Double VOLUMEMINIMO { get; set; }
        public Boolean LIBERADA { get; set; }
        /// <summary>
        /// VERSAO is a String here but an Int32 in ListaFormulaWrapper, so moving values between
        /// them needs conversion.
        /// </summary>
        public String VERSAO { get; set; }
        /// <summary>
        /// Int32, so a formula with no parent reads as 0 rather than null.
        /// </summary>
        public Int32 IDFORMULAPAI { get; set; }
        public Double VOLUME { get; set; }
        public String LIBERADOPOR { get; set; }
        public String DESENVOLVIDOPOR { get; set; }
        public DateTime DATACADASTRO { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }

        /** PARA RELATORIOS */
        public MontadoraWrapper Montadora { get; set; }
        public ModelosWrapper Modelo { get; set; }

        public String OBSPRODUCAO { get; set; }
        public String OBSUSO { get; set; }
        public String OBSGERAL { get; set; }
    }
}
