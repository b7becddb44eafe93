/*
 * Holds one setting as a string CHAVE paired with a string VALOR.
 */
using System;

namespace Model.Wrappers
{
    public class ConfiguracoesWrapper
    {
        public Int32 IDCONFIGURACAO { get; set; }
        public string CHAVE { get; set; }
        public string VALOR { get; set; }
    }
}
