/*
 * Stores label layouts in the ETIQUETAS table: label height and width, columns and rows,
 * horizontal and vertical gaps, and top and left document margins. ObterTodos maps every row into
 * EtiquetaWrapper objects, Salvar inserts or updates one layout depending on its id, and Excluir
 * deletes by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataContext;
using Persistence;
using Model.Wrappers;
using System.Linq;

namespace Persistence.DAO
{
    public class ETIQUETAS : DAOBase
    {
        private DataTable dt;

        public ETIQUETAS()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        public List<EtiquetaWrapper> ObterTodos()
        {
            try
            {
                // The alias on the last column is required. FillObjectWithProperty skips any
                // column name with no matching property, so without it MARGEMDOCESQUERDA would
                // stay unset.
                string query = @"  SELECT  ETIQUETAS.IDETIQUETA,
                                            ETIQUETAS.DESCRICAO,
                                            ETIQUETAS.ALTURA,
                                            ETIQUETAS.LARGURA,
                                            ETIQUETAS.COLUNAS,
                                            ETIQUETAS.LINHAS,
                                            ETIQUETAS.DISTANCIAHORIZONTAL,
                                            ETIQUETAS.DISTANCIAVERTICAL,
                                            ETIQUETAS.MARGEMDOCSUPERIOR,
                                            ETIQUETAS.MARGEMDOCESQUERDO AS MARGEMDOCESQUERDA
                                    FROM    ETIQUETAS";
                dt = _sqlite.GetDataTable(query);
                return new List<EtiquetaWrapper>().FromDataReader<EtiquetaWrapper>(dt).ToList<EtiquetaWrapper>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Salvar(EtiquetaWrapper etiqueta)
        {
            try
            {
                Dictionary<string, string> dados = new Dictionary<string, string>();
                // Every value is sent as text. Numbers go through ToString(), which uses the
                // current culture for any decimal separator.
                dados.Add("DESCRICAO",              etiqueta.DESCRICAO);
                dados.Add("ALTURA",                 etiqueta.ALTURA.ToString());
                dados.Add("LARGURA",                etiqueta.LARGURA.ToString());
                dados.Add("COLUNAS",                etiqueta.COLUNAS.ToString());
                dados.Add("LINHAS",                 etiqueta.LINHAS.ToString());
                dados.Add("DISTANCIAHORIZONTAL",    etiqueta.DISTANCIAHORIZONTAL.ToString());
                dados.Add("DISTANCIAVERTICAL",      etiqueta.DISTANCIAVERTICAL.ToString());
                dados.Add("MARGEMDOCSUPERIOR",      etiqueta.MARGEMDOCSUPERIOR.ToString());
                // The column is MARGEMDOCESQUERDO, while the wrapper property is
                // MARGEMDOCESQUERDA; ObterTodos reads it back under the wrapper's name.
                dados.Add("MARGEMDOCESQUERDO",      etiqueta.MARGEMDOCESQUERDA.ToString());

                // An IDETIQUETA of 0 marks a layout not yet stored; any other id updates the row
                // with that id.
                if (etiqueta.IDETIQUETA == 0)
                {
                    _sqlite.Insert("ETIQUETAS", dados);
                }
                else
                {
                    _sqlite.Update("ETIQUETAS", dados, string.Format("IDETIQUETA = {0}", etiqueta.IDETIQUETA));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Excluir(EtiquetaWrapper etiqueta)
        {
            try
            {
                // Only the wrapper's IDETIQUETA is used to pick the row to delete.
                _sqlite.Delete("ETIQUETAS", string.Format("IDETIQUETA = {0}", etiqueta.IDETIQUETA));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
