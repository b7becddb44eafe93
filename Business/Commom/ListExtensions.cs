using System;
using System.Collections.Generic;

namespace Business.Commom
{
    public static class ListExtensions
    {
        #region Métodos

        /// <summary>
        /// Divide a lista em partes de até "tamanho" itens, na ordem original.
        /// </summary>
        public static IEnumerable<List<T>> splitList<T>(this List<T> lista, int tamanho)
        {
            for (int i = 0; i < lista.Count; i += tamanho)
            {
                yield return lista.GetRange(i, Math.Min(tamanho, lista.Count - i));
            }
        }

        #endregion
    }
}
