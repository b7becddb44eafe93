/*
 * Builds a price list of paint bases, with each base's internal code, description, packaging and
 * price. The list can be restricted to one paint line and is returned sorted by internal code. The
 * query runs through a SQLiteDatabase created in the constructor, and its rows are mapped into
 * PrecoBaseFormulaWrapper items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using Model.Wrappers;
using DataContext;

namespace Persistence.DAO
{
    /// <summary>
    /// Classe referente ao mapeamento doa tabela de PrecoBase Formula
    /// </summary>
    public class PRECOBASEFORMULA : DAOBase
    {
        #region Construtor

        public PRECOBASEFORMULA()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        #endregion

        #region Variaveis Locais

        DataTable dt;

        #endregion

        #region Métodos Publicos

        public List<PrecoBaseFormulaWrapper> ObterDados(PrecoBaseFormulaWrapper precoBase)
        {
            try
            {
                // DISTINCT collapses identical rows, such as a base repeated once for each paint
                // line it is linked to when no line filter is added. Both descriptions come from
                // language id 1 only. PRECO is stored with a decimal comma, so REPLACE turns
                // '12,5' into '12.5'. printf then renders it as text with two decimals, '12.50',
                // preceded by spaces.
                string sql = @" SELECT       DISTINCT
                                                BASESCORES.IDBASECOR,
                                                BASESCORES.CODIGOINTERNO,
                                                BASESCORESIDIOMAS.DESCRICAO,
                                                BASESCORES.IDEMBALAGEM,
                                                EMBALAGENSIDIOMAS.DESCRICAO AS EMBALAGEM,
                                                printf(' % .2f', REPLACE(BASESCORESPRECOS.PRECO, ',','.')) AS PRECO
                                    FROM        BASESCORES
                                    INNER JOIN  BASESCORESIDIOMAS
                                    ON          BASESCORESIDIOMAS.IDBASECOR = BASESCORES.IDBASECOR
                                    INNER JOIN  EMBALAGENSIDIOMAS
                                    ON          EMBALAGENSIDIOMAS.IDEMBALAGEM = BASESCORES.IDEMBALAGEM
                                    INNER JOIN  LINHASTINTASBASESCORES
                                    ON          LINHASTINTASBASESCORES.IDBASECOR = BASESCORES.IDBASECOR
                                    INNER JOIN  BASESCORESPRECOS
                                    ON          BASESCORESPRECOS.IDBASECOR = BASESCORES.IDBASECOR
                                    WHERE       BASESCORESIDIOMAS.IDIDIOMA = 1
                                    AND         EMBALAGENSIDIOMAS.IDIDIOMA = 1";

                // The {0} placeholder is appended, and string.Format is applied, only in this
                // branch. With an id of 0 or a negative id, bases from every line are included.
                if (precoBase.IDLINHATINTA > 0)
                {
                    sql += " AND LINHASTINTASBASESCORES.IDLINHATINTA = {0}";
                    
                    dt = _sqlite.GetDataTable(string.Format(sql, precoBase.IDLINHATINTA));    
                }
                else
                {
                    dt = _sqlite.GetDataTable(sql);
                }

                // Sorting happens in memory after mapping. The type of CODIGOINTERNO in the
                // wrapper decides whether the order is numeric or textual.
                return AutoMapper.FromDataReader(new List<PrecoBaseFormulaWrapper>(), dt).OrderBy(x=> x.CODIGOINTERNO).ToList();
            }
            catch (Exception ex)
            { throw ex; }
        }

        #endregion
    }
}
