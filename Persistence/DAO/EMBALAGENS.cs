/*
 * Data access for packagings. ObterTodos lists each packaging with its language-1 description and
 * a formatted price, ObterEmbalagem reads one packaging's own columns, Atualizar writes columns
 * for one id, and AddOrUpdate reports whether an id exists. ObterUnidadeMedidaEmbalagem finds the
 * unit of measure of a packaging linked to a color base, through base prices and either the
 * standard or the customer formula table. All methods share the dt field, which holds whichever
 * query ran last.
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
    public class EMBALAGENS : DAOBase
    {
        private DataTable dt;

        public EMBALAGENS()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        public List<EmbalagensWrapper> ObterTodos()
        {
            try
            {
                // Inner joins drop packagings that lack a language-1 description or a price row,
                // and a packaging with several price rows appears once per price. Commas in the
                // stored price become dots so printf can read it as a number and print it with two
                // decimals.
                string query = @"  SELECT      EMBALAGENS.IDEMBALAGEM,
                                                EMBALAGENSIDIOMAS.DESCRICAO,
                                                printf(' % .2f', REPLACE(EMBALAGENSPRECOS.PRECO, ',','.')) as PRECOUNITARIO, 
                                                EMBALAGENS.VOLUME,
                                                EMBALAGENS.IDUNIDADEMEDIDA
                                    FROM        EMBALAGENS
                                    INNER JOIN  EMBALAGENSIDIOMAS
                                    ON          EMBALAGENSIDIOMAS.IDEMBALAGEM = EMBALAGENS.IDEMBALAGEM
                                    INNER JOIN  EMBALAGENSPRECOS
                                    ON          EMBALAGENSPRECOS.IDEMBALAGEM = EMBALAGENS.IDEMBALAGEM
                                    WHERE       EMBALAGENSIDIOMAS.IDIDIOMA = 1";
                dt = _sqlite.GetDataTable(query);
                return new List<EmbalagensWrapper>().FromDataReader<EmbalagensWrapper>(dt).ToList<EmbalagensWrapper>();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// data maps column names to new values and goes to the helper's Update, limited to the row
        /// with this IDEMBALAGEM.
        /// </summary>
        public void Atualizar(Dictionary<string, string> data, int IdEmbalagem)
        {
            try
            {
                _sqlite.Update("EMBALAGENS", data, string.Format("IDEMBALAGEM = {0}", IdEmbalagem));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Despite the name it only reads: 1 means the id exists and 0 means it does not.
        /// </summary>
        public int AddOrUpdate(int IdEmbalagem)
        {
            string query = @"  SELECT  EMBALAGENS.IDEMBALAGEM
                                FROM    EMBALAGENS
                                WHERE   EMBALAGENS.IDEMBALAGEM = {0}";
            dt = _sqlite.GetDataTable(string.Format(query, IdEmbalagem));

            if (dt.Rows.Count > 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns null when no row matches.
        /// </summary>
        public EmbalagensWrapper ObterEmbalagem(int IdEmbalagem)
        {
            // Unlike ObterTodos, this reads PRECOUNITARIO straight from the EMBALAGENS row with no
            // joins. It therefore carries no description, and its price is not the one from
            // EMBALAGENSPRECOS.
            string query = @"  SELECT  EMBALAGENS.IDEMBALAGEM,
                                        EMBALAGENS.IDUNIDADEMEDIDA,
                                        EMBALAGENS.VOLUME,
                                        EMBALAGENS.PRECOUNITARIO,
                                        EMBALAGENS.PESOUNITARIO,
                                        EMBALAGENS.DATAATUALIZACAO
                                FROM    EMBALAGENS
                                WHERE   EMBALAGENS.IDEMBALAGEM = {0}";
            dt = _sqlite.GetDataTable(string.Format(query, IdEmbalagem));
            return new List<EmbalagensWrapper>().FromDataReader<EmbalagensWrapper>(dt).FirstOrDefault<EmbalagensWrapper>();
        }

        /// <summary>
        /// Returns IDUNIDADEMEDIDA from the first joined row; 0 when nothing matches.
        /// personalizado chooses the customer-formula link table over the standard one. With
        /// DISTINCT and no ORDER BY, which row comes first is not fixed when a base has several
        /// packagings.
        /// </summary>
        public int ObterUnidadeMedidaEmbalagem(int IdBaseCor, bool personalizado)
        {
            int unidadeMedida = 0;
            if (personalizado == true)
            {
                // Each join narrows the result. The base needs a price row, that row's packaging
                // must exist and have its own price, and the base must appear in
                // BASESFORMULASCLIENTE. DISTINCT collapses the copies produced when the base sits
                // in several formulas, and only IDUNIDADEMEDIDA is read afterwards.
                string query = string.Format(@"  SELECT       DISTINCT
                                                  BASESCORESPRECOS.PRECO,
                                                  BASESCORES.DENSIDADE,
                                                  EMBALAGENS.VOLUME,
                                                  EMBALAGENS.IDUNIDADEMEDIDA,
                                                  EMBALAGENSPRECOS.PRECO AS PRECO_EMBALAGEM
                                    FROM          BASESCORES
                                    INNER JOIN    BASESCORESPRECOS
                                    ON            BASESCORESPRECOS.IDBASECOR = BASESCORES.IDBASECOR
                                    INNER JOIN    EMBALAGENS
                                    ON            EMBALAGENS.IDEMBALAGEM = BASESCORESPRECOS.IDEMBALAGEM
                                    INNER JOIN    EMBALAGENSPRECOS
                                    ON            EMBALAGENSPRECOS.IDEMBALAGEM = EMBALAGENS.IDEMBALAGEM
                                    INNER JOIN    BASESFORMULASCLIENTE
                                    ON            BASESFORMULASCLIENTE.IDBASECOR = BASESCORES.IDBASECOR
                                    WHERE         BASESCORES.IDBASECOR = {0}", IdBaseCor);
                dt = _sqlite.GetDataTable(query);
                if (dt.Rows.Count > 0)
                {
                    // A null IDUNIDADEMEDIDA in the first row makes Convert.ToInt32 throw instead
                    // of returning 0.
                    unidadeMedida = Convert.ToInt32(dt.Rows[0]["IDUNIDADEMEDIDA"]);
                }
            }
            else
            {
                // Same query as the branch above, except that the base must appear in
                // BASESFORMULAS instead.
                string query = string.Format(@"  SELECT        DISTINCT
                                                  BASESCORESPRECOS.PRECO,
                                                  BASESCORES.DENSIDADE,
                                                  EMBALAGENS.VOLUME,
                                                  EMBALAGENS.IDUNIDADEMEDIDA,
                                                  EMBALAGENSPRECOS.PRECO AS PRECO_EMBALAGEM
                                    FROM          BASESCORES
                                    INNER JOIN    BASESCORESPRECOS
                                    ON            BASESCORESPRECOS.IDBASECOR = BASESCORES.IDBASECOR
                                    INNER JOIN    EMBALAGENS
                                    ON            EMBALAGENS.IDEMBALAGEM = BASESCORESPRECOS.IDEMBALAGEM
                                    INNER JOIN    EMBALAGENSPRECOS
                                    ON            EMBALAGENSPRECOS.IDEMBALAGEM = EMBALAGENS.IDEMBALAGEM
                                    INNER JOIN    BASESFORMULAS
                                    ON            BASESFORMULAS.IDBASECOR = BASESCORES.IDBASECOR
                                    WHERE         BASESCORES.IDBASECOR = {0}", IdBaseCor);
                dt = _sqlite.GetDataTable(query);
                if (dt.Rows.Count > 0)
                {
                    unidadeMedida = Convert.ToInt32(dt.Rows[0]["IDUNIDADEMEDIDA"]);
                }

            }
            return unidadeMedida;
        }
    }
}
