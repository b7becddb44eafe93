/*
 * Reads the standard formula catalogue from SQLite. It offers lookups by formula code, the list of
 * released formulas, one formula's parameters, its colour bases with prices and packaging volumes,
 * the paint lines allowed for a base, and the vehicle models linked to a formula. Each method
 * builds a SELECT text, fills it with String.Format and runs it through the _sqlite connection
 * inherited from DAOBase. It then either inspects the returned DataTable directly or maps it to
 * wrapper objects with AutoMapper.FromDataReader. The IDFORMULA values from the list go back,
 * inside a FormulaWrapper, to ObterFormula, ObterBasesFormulas and ObterModelosMontadoras. Every
 * join on a language table is fixed to IDIDIOMA 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Model;
using Model.Wrappers;
using DataContext;

namespace Persistence.DAO
{
    /// <summary>
    /// List rows built here carry PERSONALIZADA 0, while the rows FORMULASCLIENTE lists carry 1,
    /// which lets a caller tell the two sources apart.
    /// </summary>
    public class FORMULAS : DAOBase, IDisposable
    {
        /// <summary>
        /// Holds the table of the most recent query; every method overwrites it, so a table from
        /// one call is gone once another method of the same instance runs.
        /// </summary>
        DataTable dt;

        public FORMULAS()
        {
            // Each instance creates its own SQLiteDatabase in _sqlite, the connection every query
            // here uses and the one Dispose closes.
            _sqlite = new SQLiteDatabase(false);
        }

        /// <summary>
        /// Nothing is written despite the name. Returns 1 if a non-customised (PERSONALIZADA = 0)
        /// formula exists with this CODIGOFORMULA, otherwise 0.
        /// </summary>
        public Int32 AddOrUpdate(Int32 CodigoFormula)
        {
            // Only the existence of a row matters: the selected ID is never read, and a code
            // shared by several standard rows still yields 1.
            String querySelect = @"  SELECT  FORMULAS.IDFORMULA 
                                FROM    FORMULAS
                                WHERE   FORMULAS.CODIGOFORMULA = {0}
                                AND     FORMULAS.PERSONALIZADA = 0";

            dt = _sqlite.GetDataTable(String.Format(querySelect, CodigoFormula));

            // An empty result, including a code that exists only with PERSONALIZADA other than 0,
            // ends in the 0 below.
            if (dt.Rows.Count > 0)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Same filter as AddOrUpdate, but returns the IDFORMULA of the first row; 0 means no
        /// standard formula has this code, so callers must read 0 as not found. With several
        /// matching rows and no ORDER BY, SQLite decides which row comes first.
        /// </summary>
        public Int32 GetIdFormula(Int32 CodigoFormula)
        {
            String querySelect = @"  SELECT  FORMULAS.IDFORMULA 
                                FROM    FORMULAS
                                WHERE   FORMULAS.CODIGOFORMULA = {0}
                                AND     FORMULAS.PERSONALIZADA = 0";

            dt = _sqlite.GetDataTable(String.Format(querySelect, CodigoFormula));

            if (dt.Rows.Count > 0)
            {
                // Convert.ToInt32 accepts whatever numeric type the provider placed in the cell
                // object.
                return Convert.ToInt32(dt.Rows[0]["IDFORMULA"]);
            }

            return 0;
        }

        /// <summary>
        /// Obtém os valores relacionados as bases de cores
        /// </summary>
        public List<BasesFormulasWrapper> ObterBasesFormulas(FormulaWrapper formula)
        {
            try
            {
                // Joining BASESCORESPRECOS and EMBALAGENS multiplies rows: a base with price rows
                // for two packagings appears twice, each with that packaging's price and volume.
                // QUANTIDADEBASECOR and PRECO pass through REPLACE, which turns a decimal comma
                // into a dot so printf reads a number, and ' % .2f' yields text with two decimals:
                // 12,5 becomes 12.50 behind the literal space and the space the flag adds to a
                // non-negative value. ORDEMPESAGEM is returned but not used to sort.
                String querySelect = @"   SELECT      BASESFORMULAS.ORDEMPESAGEM,
                                                BASESCORESIDIOMAS.DESCRICAO,
                                                printf(' % .2f', REPLACE(BASESFORMULAS.QUANTIDADEBASECOR, ',','.')) AS QUANTIDADEBASECOR,
                                                printf(' % .2f', REPLACE(BASESCORESPRECOS.PRECO, ',','.')) AS PRECO,
                                                BASESCORES.DENSIDADE AS DENSIDADEBASE,
                                                EMBALAGENS.VOLUME AS VOLUMEEMBALAGEM,
                                                BASESCORES.IDBASECOR,
                                                BASESCORES.CODIGOINTERNO,
                                                BASESCORES.CONTEMDILUIDOR AS DILUIDOR,
                                                BASESCORES.CONTEMRESINA AS RESINA
                                    FROM        BASESFORMULAS
                                    INNER JOIN  BASESCORES
                                    ON          BASESCORES.IDBASECOR = BASESFORMULAS.IDBASECOR
                                    INNER JOIN  BASESCORESIDIOMAS
                                    ON          BASESCORESIDIOMAS.IDBASECOR = BASESFORMULAS.IDBASECOR
                                    INNER JOIN  BASESCORESPRECOS
                                    ON          BASESCORESPRECOS.IDBASECOR = BASESCORES.IDBASECOR
                                    INNER JOIN  EMBALAGENS
                                    ON          EMBALAGENS.IDEMBALAGEM = BASESCORESPRECOS.IDEMBALAGEM
                                    WHERE       BASESFORMULAS.IDFORMULA = {0}
                                    AND         BASESCORESIDIOMAS.IDIDIOMA = 1";

                // IDFORMULA is the only field read from the argument; a null argument throws
                // before the query runs.
                dt = _sqlite.GetDataTable(String.Format(querySelect, formula.IDFORMULA));
                return AutoMapper.FromDataReader<BasesFormulasWrapper>(new List<BasesFormulasWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retorna a lista de todas as formulas
        /// </summary>
        public List<ListaFormulaWrapper> ObterListaFormulas()
        {
            // Only formulas with LIBERADA 1 whose paint line has LIBERADO 1 are listed, and the
            // formula, line and type texts must exist for IDIDIOMA 1 because those joins are
            // inner. Model and manufacturer tables are left joins, so a formula with no model link
            // still appears with empty model fields. The IDSTATUS tests accept a missing link
            // (NULL) or status 1, so a formula whose only links have another status drops out.
            try
            {
                // The manufacturer ID and name fall back in steps. The first choice is the
                // manufacturer reached through the linked model, where the link row must name the
                // same manufacturer. Next comes the one stored on the formula, through the
                // MONTADORASZOADAS alias, and last 0 or an empty string. For example, a formula
                // with no model link but IDMONTADORA 7 gets 7 and that manufacturer's name. GROUP
                // BY then keeps one row per code, description, line, years, type, version and
                // manufacturer, so several models of one manufacturer collapse to one row; SQLite
                // fills the non-grouped columns from one row of the group.
                String querySelect = @"  SELECT      DISTINCT
                                                
                                                FORMULAS.IDFORMULA,
                                                FORMULAS.CODIGOFORMULA,
                                                IFNULL(FORMULAS.CODIGOUNIVERSAL, '') AS CODIGOUNIVERSAL,
                                                FORMULASIDIOMAS.DESCRICAO,
                                                IFNULL(MONTADORAS.IDMONTADORA, IFNULL(FORMULAS.IDMONTADORA, 0)) AS IDMONTADORA,
                                                IFNULL(MONTADORAS.NOME, IFNULL(MONTADORASZOADAS.NOME, '')) AS MONTADORA,
                                                IFNULL(MODELOSMONTADORASFORMULAS.IDMODELOMONTADORA, 0) AS IDMODELOMONTADORA,
                                                MODELOSMONTADORAS.NOME AS MODELO,
                                                MODELOSANOSFABRICACAO.ANO,
                                                LINHASTINTASIDIOMAS.IDLINHATINTA,
                                                LINHASTINTASIDIOMAS.DESCRICAO AS LINHATINTA,
                                                FORMULAS.ANOINICIAL,
                                                FORMULAS.ANOFINAL,
                                                TIPOSFORMULASIDIOMAS.IDTIPOFORMULA,
                                                TIPOSFORMULASIDIOMAS.DESCRICAO AS TIPOFORMULA,
                                                FORMULAS.VERSAO,
                                                0 AS PERSONALIZADA
                                    FROM        FORMULAS
                                    INNER JOIN  FORMULASIDIOMAS
                                    ON          FORMULASIDIOMAS.IDFORMULA = FORMULAS.IDFORMULA
                                    INNER JOIN  LINHASTINTASIDIOMAS
                                    ON          LINHASTINTASIDIOMAS.IDLINHATINTA = FORMULAS.IDLINHATINTA
                                    INNER JOIN  LINHASTINTAS
                                    ON          LINHASTINTAS.IDLINHATINTA = LINHASTINTASIDIOMAS.IDLINHATINTA
                                    INNER JOIN  TIPOSFORMULASIDIOMAS
                                    ON          TIPOSFORMULASIDIOMAS.IDTIPOFORMULA = FORMULAS.IDTIPOFORMULA
                                    LEFT JOIN   MODELOSMONTADORASFORMULAS
                                    ON          MODELOSMONTADORASFORMULAS.IDFORMULA = FORMULAS.IDFORMULA
                                    LEFT JOIN   MODELOSANOSFABRICACAO
                                    ON          MODELOSANOSFABRICACAO.IDMODELOANOFABRICACAO = MODELOSMONTADORASFORMULAS.IDMODELOANOFABRICACAO
                                    LEFT JOIN   MODELOSMONTADORAS
                                    ON          MODELOSMONTADORAS.IDMODELOMONTADORA = MODELOSANOSFABRICACAO.IDMODELOMONTADORA
                                    LEFT JOIN   MONTADORAS
                                    ON          MONTADORAS.IDMONTADORA = MODELOSMONTADORAS.IDMONTADORA
                                    AND         MONTADORAS.IDMONTADORA = MODELOSMONTADORASFORMULAS.IDMONTADORA
                                    LEFT JOIN   MONTADORAS AS MONTADORASZOADAS
                                    ON          MONTADORASZOADAS.IDMONTADORA = FORMULAS.IDMONTADORA
                                    WHERE       FORMULAS.LIBERADA = 1
                                    AND         LINHASTINTASIDIOMAS.IDIDIOMA = 1
                                    AND         FORMULASIDIOMAS.IDIDIOMA = 1
                                    AND         LINHASTINTAS.LIBERADO = 1
                                    AND         TIPOSFORMULASIDIOMAS.IDIDIOMA = 1
                                    AND         (MODELOSMONTADORASFORMULAS.IDSTATUS IS NULL OR MODELOSMONTADORASFORMULAS.IDSTATUS = 1)
                                    AND         (MODELOSANOSFABRICACAO.IDSTATUS IS NULL OR MODELOSANOSFABRICACAO.IDSTATUS = 1)
                                    GROUP BY    CODIGOFORMULA,
                                                CODIGOUNIVERSAL,
                                                FORMULASIDIOMAS.DESCRICAO,
                                                LINHATINTA,
                                                ANOINICIAL,
                                                ANOFINAL,
                                                TIPOFORMULA,
                                                VERSAO,
                                                MONTADORA";

                // The query has no placeholders, so the text runs unchanged.
                dt = _sqlite.GetDataTable(querySelect);

                // The mapped list is kept in a local so dt can be cleared before returning.
                List<ListaFormulaWrapper> temp = AutoMapper.FromDataReader<ListaFormulaWrapper>(new List<ListaFormulaWrapper>(), dt).ToList();
                // Dropping the field's reference to the joined table lets the GC.Collect that
                // follows reclaim it; only the mapped list survives.
                dt = null;
                System.GC.Collect();
                return temp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads every IDFORMULA with no filter on LIBERADA or PERSONALIZADA, so the wrappers are
        /// filled from that single column.
        /// </summary>
        public List<ListaFormulaWrapper> ObterListaFormulasSimplificado()
        {
            try
            {
                String querySelect = @"  SELECT      DISTINCT
                                                FORMULAS.IDFORMULA
                                    FROM        FORMULAS";

                dt = _sqlite.GetDataTable(querySelect);

                return AutoMapper.FromDataReader<ListaFormulaWrapper>(new List<ListaFormulaWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtém os parametros da formula
        /// </summary>
        public FormulaWrapper ObterFormula(FormulaWrapper formula)
        {
            try
            {
                // Loads all stored parameters of one formula, with description and observations
                // from FORMULASIDIOMAS; because that join is inner and fixed to IDIDIOMA 1, a
                // formula without a language-1 row returns nothing.
                String querySelect = @"  SELECT 
                                                FORMULAS.IDFORMULA,
                                                FORMULAS.CODIGOFORMULA,
                                                FORMULAS.IDLINHATINTA,
                                                FORMULAS.IDTIPOCOR,
                                                FORMULAS.IDGRUPOCOR,
                                                FORMULAS.IDTIPOFORMULA,
                                                FORMULASIDIOMAS.DESCRICAO,
                                                FORMULAS.PERSONALIZADA,
                                                FORMULAS.CODIGOINTERNO,
                                                FORMULAS.CODIGOUNIVERSAL,
                                                FORMULAS.ANOINICIAL,
                                                FORMULAS.ANOFINAL,
                                                FORMULAS.QUANTIDADECAMADAS,
                                                FORMULAS.PESOCOR,
                                                FORMULAS.PESOFORMULA,
                                                FORMULAS.VOLUMEMINIMO,
                                                FORMULAS.LIBERADA,
                                                FORMULAS.VERSAO,
                                                FORMULAS.VOLUME,
                                                FORMULAS.LIBERADOPOR,
                                                FORMULAS.DESENVOLVIDOPOR,
                                                FORMULAS.DATAATUALIZACAO AS DATAATUALIZACAO,
                                                FORMULAS.IDFORMULAPAI,
                                                FORMULASIDIOMAS.OBSPRODUCAO,
                                                FORMULASIDIOMAS.OBSUSO,
                                                FORMULASIDIOMAS.OBSGERAL
                                    FROM        FORMULAS
                                    INNER JOIN  FORMULASIDIOMAS
                                    ON          FORMULASIDIOMAS.IDFORMULA = FORMULAS.IDFORMULA
                                    WHERE       FORMULASIDIOMAS.IDIDIOMA = 1
                                    AND         FORMULAS.IDFORMULA = {0}";

                dt = _sqlite.GetDataTable(String.Format(querySelect, formula.IDFORMULA));
                // FirstOrDefault gives default(FormulaWrapper) when the ID does not exist or lacks
                // the language-1 row, so callers must check the result before use.
                return AutoMapper.FromDataReader<FormulaWrapper>(new List<FormulaWrapper>(), dt).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtém as linhas de tintas que poderão ser utilizadas na formula/base de cor
        /// </summary>
        public List<LinhasTintasBasesCoresWrapper> ObterLinhasTintasBaseCore(BasesFormulasWrapper baseCor)
        {
            try
            {
                // Returns the line and base ID pairs for the argument's IDBASECOR, keeping only
                // lines with LIBERADO 1, so a base used only by unreleased lines gives no rows.
                // The parameter has the type ObterBasesFormulas returns, so its rows can be passed
                // in directly.
                String querySelect = @"  SELECT      LINHASTINTASBASESCORES.IDLINHATINTA,
                                                LINHASTINTASBASESCORES.IDBASECOR
                                    FROM        LINHASTINTASBASESCORES
                                    INNER JOIN  LINHASTINTAS
                                    ON          LINHASTINTAS.IDLINHATINTA = LINHASTINTASBASESCORES.IDLINHATINTA
                                    WHERE       LINHASTINTAS.LIBERADO = 1
                                    AND         LINHASTINTASBASESCORES.IDBASECOR = {0}";

                dt = _sqlite.GetDataTable(String.Format(querySelect, baseCor.IDBASECOR));
                return AutoMapper.FromDataReader<LinhasTintasBasesCoresWrapper>(new List<LinhasTintasBasesCoresWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<ModelosMontadorasWrapper> ObterModelosMontadoras(FormulaWrapper formula)
        {
            try
            {
                // Unlike the left joins of ObterListaFormulas, every join here is inner: a link
                // appears only when its manufacturer, model and manufacturing year all exist and
                // both the link and the year have IDSTATUS 1. The year is matched on model as well
                // as year ID, so a year of another model is not picked up. DISTINCT drops repeated
                // rows, and the order is manufacturer name, then model name.
                String querySelect = @"  SELECT      DISTINCT
                                                MODELOSMONTADORASFORMULAS.IDMODELOMONTADORA,
                                                MODELOSMONTADORASFORMULAS.IDMONTADORA,
                                                MONTADORAS.NOME,
                                                MODELOSMONTADORASFORMULAS.IDMODELOMONTADORA,
                                                MODELOSMONTADORAS.NOME AS MODELO,
                                                MODELOSANOSFABRICACAO.ANO
                                    FROM        MODELOSMONTADORASFORMULAS
                                    INNER JOIN  MONTADORAS
                                    ON          MONTADORAS.IDMONTADORA = MODELOSMONTADORASFORMULAS.IDMONTADORA
                                    INNER JOIN  MODELOSMONTADORAS
                                    ON          MODELOSMONTADORAS.IDMODELOMONTADORA = MODELOSMONTADORASFORMULAS.IDMODELOMONTADORA
                                    INNER JOIN  MODELOSANOSFABRICACAO
                                    ON          MODELOSANOSFABRICACAO.IDMODELOMONTADORA = MODELOSMONTADORASFORMULAS.IDMODELOMONTADORA
                                    AND         MODELOSANOSFABRICACAO.IDMODELOANOFABRICACAO = MODELOSMONTADORASFORMULAS.IDMODELOANOFABRICACAO
                                    WHERE       MODELOSMONTADORASFORMULAS.IDFORMULA = {0}
                                    AND         MODELOSANOSFABRICACAO.IDSTATUS = 1
                                    AND         MODELOSMONTADORASFORMULAS.IDSTATUS = 1
                                    ORDER BY    MONTADORAS.NOME,
                                                MODELOSMONTADORAS.NOME ";

                // As in ObterBasesFormulas, only the argument's IDFORMULA is read.
                dt = _sqlite.GetDataTable(String.Format(querySelect, formula.IDFORMULA));
                return AutoMapper.FromDataReader<ModelosMontadorasWrapper>(new List<ModelosMontadorasWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Closes the SQLiteDatabase created in the constructor through CloseConnection; dt is not
        /// cleared.
        /// </summary>
        public void Dispose()
        {
            _sqlite.CloseConnection();
        }
    }
}
