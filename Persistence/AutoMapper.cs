/*
 * Builds a list of typed objects from a DataTable by reflection. For each row it creates an
 * instance of the target type and copies every column into the property of the same name through
 * Reflection.FillObjectWithProperty. The DAO classes call it on an empty List<T>.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace Persistence
{
    public static class AutoMapper
    {
        public static IEnumerable<T> FromDataReader<T>(this IEnumerable<T> list, DataTable dt)
        {
            Reflection oReflection = new Reflection();
            object objeto;
            //Preenche uma lista de tipo generico com os resultados das querys
            List<object> lista = new List<object>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The list's items are never read. Only the first generic argument of its runtime
                // type picks the type to create, so that type needs a public parameterless
                // constructor.
                objeto = Activator.CreateInstance(list.GetType().GetGenericArguments()[0]);

                foreach (var Col in dt.Columns)
                {
                    oReflection.FillObjectWithProperty(ref objeto, Col.ToString(), dt.Rows[i][Col.ToString()]);
                }
                lista.Add(objeto);

            }
            List<T> listFinal = new List<T>();
            foreach (var item in lista)
            {
                listFinal.Add((T)item);
            }


            return listFinal;
        }
    }
}
