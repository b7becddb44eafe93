using System;
using System.Collections.Generic;

namespace Model.Wrappers
{
    /// <summary>
    /// Model; AnosFabricacao stays null unless loaded.
    /// </summary>
    public class ModelosWrapper
    {
        public Int32 IDMODELO { get; set; }
        public Int32 IDMONTADORA { get; set; }
        public String NOME { get; set; }
        public DateTime DATAATUALIZACAO { get; set; }
        public List<ModelosAnoFabricacaoWrapper> AnosFabricacao { get; set; }

        /** USADO PARA RETORNAR O USUARIO DO USUARIO QUE INSERIU A FORMULA */
        public String Usuario { get; set; }
    }
}
