/*
 * Pairs origin and destination unit IDs with a Double FATOR and a string TIPOFATOR; nothing here
 * applies them.
 */
using System;

namespace Model.Wrappers
{
    public class ConversaoUnidadeMedidaWrapper
    {        
        public Int32 IDUNIDADEMEDIDA_ORIGEM { get; set; }
        public Int32 IDUNIDADEMEDIDA_DESTINO { get; set; }
        public string TIPOFATOR { get; set; }
        public Double FATOR { get; set; }
    }
}
