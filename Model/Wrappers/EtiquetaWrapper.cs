/*
 * Describes a layout by COLUNAS and LINHAS counts with float ALTURA, LARGURA and horizontal and
 * vertical distance values.
 */
using System;

namespace Model.Wrappers
{
    public class EtiquetaWrapper
    {
        public Int32 IDETIQUETA { get; set; }
        public String DESCRICAO { get; set; }
        public float ALTURA { get; set; }
        public float LARGURA { get; set; }
        public Int32 COLUNAS { get; set; }
        public Int32 LINHAS { get; set; }
        public float DISTANCIAHORIZONTAL { get; set; }
        public float DISTANCIAVERTICAL { get; set; }
        /// <summary>
        /// Margins are Int32 while sizes and distances are float, so a margin cannot hold a
        /// fractional value.
        /// </summary>
        public Int32 MARGEMDOCSUPERIOR { get; set; }
        public Int32 MARGEMDOCESQUERDA { get; set; }
    }
}
