/*
 * Uses PascalCase property names, unlike most of the upper-case wrappers beside it.
 */
using System;

namespace Model.Wrappers
{
    public class IdiomaWrapper
    {
        public Int32 IdIdioma { get; set; }
        public String Descricao { get; set; }
        public String Valor { get; set; }

        public string Cor { get; set; }
    }
}
