/*
 * Reads customised formulas from the FORMULASCLIENTE tables through methods shaped like those of
 * FORMULAS: lookups by code, one formula's parameters, the formula list and one formula's colour
 * bases. Queries are formatted with String.Format, run on the _sqlite connection from DAOBase and
 * mapped into the same wrapper types, with IDFORMULACLIENTE aliased to IDFORMULA. An IDFORMULA
 * from this class's list is a FORMULASCLIENTE key, so it must go back to this class's ObterFormula
 * and ObterBasesFormulas, not to FORMULAS. Dispose closes the connection.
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
    public class FORMULASCLIENTE : DAOBase, IDisposable
    {
        /// <summary>
        /// Result table of the latest query, replaced by each method.
        /// </summary>
        DataTable dt;

        public FORMULASCLIENTE()
        {
            // Each instance creates its own SQLiteDatabase, which Dispose closes.
            _sqlite = new SQLiteDatabase(false);
        }

        public Int32 AddOrUpdate(Int32 CodigoFormula)
        {
            // Nothing is written: returns 1 when a row with this code and PERSONALIZADA 0 exists,
            // otherwise 0, and never reads the selected ID.
            String querySelect = @"  SELECT  FORMULASCLIENTE.IDFORMULACLIENTE 
                                FROM    FORMULASCLIENTE
                                WHERE   FORMULASCLIENTE.CODIGOFORMULA = {0}
                                AND     FORMULASCLIENTE.PERSONALIZADA = 0";

            dt = _sqlite.GetDataTable(String.Format(querySelect, CodigoFormula));

            if (dt.Rows.Count > 0)
            {
                return 1;
            }

            return 0;
        }

        public Int32 GetIdFormula(Int32 CodigoFormula)
        {
            // Unlike AddOrUpdate in this class there is no PERSONALIZADA filter, so a code whose
            // rows all have PERSONALIZADA 1 gives 0 there but an ID here. With several matches the
            // first row SQLite returns wins; 0 means no row.
            String querySelect = @"  SELECT  FORMULASCLIENTE.IDFORMULACLIENTE 
                                FROM    FORMULASCLIENTE
                                WHERE   FORMULASCLIENTE.CODIGOFORMULA = {0}";

            dt = _sqlite.GetDataTable(String.Format(querySelect, CodigoFormula));

            if (dt.Rows.Count > 0)
            {
                // The column is read under its own name, IDFORMULACLIENTE, because this query does
                // not alias it.
                return Convert.ToInt32(dt.Rows[0]["IDFORMULACLIENTE"]);
            }

            return 0;
        }

        /// <summary>
        /// Obtém os parametros da formula
        /// </summary>
        public FormulaWrapper ObterFormula(FormulaWrapper formula)
        {
            try
            {
                // Aliasing IDFORMULACLIENTE as IDFORMULA lets the same FormulaWrapper be filled.
                // The argument's IDFORMULA is compared with IDFORMULACLIENTE, and the inner join
                // to FORMULASCLIENTEIDIOMAS for IDIDIOMA 1 means a formula without that text row
                // returns nothing.
                String querySelect = @"  SELECT 
                                                FORMULASCLIENTE.IDFORMULACLIENTE AS IDFORMULA,
                                                FORMULASCLIENTE.CODIGOFORMULA,
                                                FORMULASCLIENTE.IDLINHATINTA,
                                                FORMULASCLIENTE.IDTIPOCOR,
                                                FORMULASCLIENTE.IDGRUPOCOR,
                                                FORMULASCLIENTE.IDTIPOFORMULA,
                                                FORMULASCLIENTEIDIOMAS.DESCRICAO,
                                                FORMULASCLIENTE.PERSONALIZADA,
                                                FORMULASCLIENTE.CODIGOINTERNO,
                                                FORMULASCLIENTE.CODIGOUNIVERSAL,
                                                FORMULASCLIENTE.ANOINICIAL,
                                                FORMULASCLIENTE.ANOFINAL,
                                                FORMULASCLIENTE.QUANTIDADECAMADAS,
                                                FORMULASCLIENTE.PESOCOR,
                                                FORMULASCLIENTE.PESOFORMULA,
                                                FORMULASCLIENTE.VOLUMEMINIMO,
                                                FORMULASCLIENTE.LIBERADA,
                                                FORMULASCLIENTE.VERSAO,
                                                FORMULASCLIENTE.VOLUME,
                                                FORMULASCLIENTE.LIBERADOPOR,
                                                FORMULASCLIENTE.DESENVOLVIDOPOR,
                                                FORMULASCLIENTE.DATAATUALIZACAO AS DATAATUALIZACAO,
                                                FORMULASCLIENTE.IDFORMULACLIENTEPAI,
                                                FORMULASCLIENTEIDIOMAS.OBSPRODUCAO,
                                                FORMULASCLIENTEIDIOMAS.OBSUSO,
                                                FORMULASCLIENTEIDIOMAS.OBSGERAL
                                    FROM        FORMULASCLIENTE
                                    INNER JOIN  FORMULASCLIENTEIDIOMAS
                                    ON          FORMULASCLIENTEIDIOMAS.IDFORMULACLIENTE = FORMULASCLIENTE.IDFORMULACLIENTE
                                    WHERE       FORMULASCLIENTEIDIOMAS.IDIDIOMA = 1
                                    AND         FORMULASCLIENTE.IDFORMULACLIENTE = {0}";

                dt = _sqlite.GetDataTable(String.Format(querySelect, formula.IDFORMULA));
                // FirstOrDefault gives default(FormulaWrapper) when nothing matches.
                return AutoMapper.FromDataReader<FormulaWrapper>(new List<FormulaWrapper>(), dt).FirstOrDefault();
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
            // Every row is marked PERSONALIZADA 1 and has fixed model fields (IDMODELOMONTADORA 0,
            // empty MODELO, ANO 0), since no model tables are joined. The inner join to MONTADORAS
            // leaves out any formula whose IDMONTADORA has no manufacturer row.
            try
            {
                // Although most joins are left joins, the WHERE tests on TIPOSCORESIDIOMAS,
                // LINHASTINTASIDIOMAS and TIPOSFORMULASIDIOMAS reject the NULLs a missing match
                // produces. A formula is therefore listed only with a colour type, paint line and
                // formula type that have IDIDIOMA 1 texts. FORMULASCLIENTEIDIOMAS is not filtered
                // by language, so a formula with descriptions in two languages appears twice,
                // differing in DESCRICAO. Unlike the standard list, LIBERADA, the line's LIBERADO
                // and GROUP BY are absent.
                String querySelect = @"  SELECT DISTINCT 

                                                FORMULASCLIENTE.IDFORMULACLIENTE AS IDFORMULA,
                                                FORMULASCLIENTE.CODIGOFORMULA,
                                                FORMULASCLIENTE.CODIGOUNIVERSAL,
                                                FORMULASCLIENTEIDIOMAS.DESCRICAO,
                                                
                                                
                                                0 AS IDMODELOMONTADORA,
                                                '' AS MODELO,
                                                0 AS ANO,
                                                IFNULL(MONTADORAS.IDMONTADORA, 0) AS IDMONTADORA,
                                                IFNULL(MONTADORAS.NOME, '') AS MONTADORA,
                                                --IFNULL(MODELOSMONTADORASFORMULAS.IDMODELOMONTADORA, 0) AS IDMODELOMONTADORA,
                                                --MODELOSMONTADORAS.NOME AS MODELO,
                                                --MODELOSANOSFABRICACAO.ANO,
                                                LINHASTINTASIDIOMAS.IDLINHATINTA,
                                                LINHASTINTASIDIOMAS.DESCRICAO AS LINHATINTA,
                                                FORMULASCLIENTE.ANOINICIAL,
                                                FORMULASCLIENTE.ANOFINAL,
                                                TIPOSFORMULASIDIOMAS.IDTIPOFORMULA,
                                                TIPOSFORMULASIDIOMAS.DESCRICAO AS TIPOFORMULA,
                                                FORMULASCLIENTE.VERSAO,
                                                1 AS PERSONALIZADA
                                    FROM        FORMULASCLIENTE
                                    LEFT JOIN   FORMULASCLIENTEIDIOMAS
                                    ON          FORMULASCLIENTEIDIOMAS.IDFORMULACLIENTE = FORMULASCLIENTE.IDFORMULACLIENTE
                                    LEFT JOIN   LINHASTINTAS
                                    ON          LINHASTINTAS.IDLINHATINTA = FORMULASCLIENTE.IDLINHATINTA
                                    LEFT JOIN   LINHASTINTASIDIOMAS
                                    ON          LINHASTINTASIDIOMAS.IDLINHATINTA = FORMULASCLIENTE.IDLINHATINTA
                                    LEFT JOIN   GRUPOSCORES
                                    ON          GRUPOSCORES.IDGRUPOCOR = FORMULASCLIENTE.IDGRUPOCOR
                                    LEFT JOIN   TIPOSCORES
                                    ON          TIPOSCORES.IDTIPOCOR = FORMULASCLIENTE.IDTIPOCOR
                                    LEFT JOIN   TIPOSCORESIDIOMAS
                                    ON          TIPOSCORESIDIOMAS.IDTIPOCOR = TIPOSCORES.IDTIPOCOR
                                    LEFT JOIN   TIPOSFORMULAS
                                    ON          TIPOSFORMULAS.IDTIPOFORMULA = FORMULASCLIENTE.IDTIPOFORMULA
                                    INNER JOIN  TIPOSFORMULASIDIOMAS
                                    ON          TIPOSFORMULASIDIOMAS.IDTIPOFORMULA = TIPOSFORMULAS.IDTIPOFORMULA
                                    INNER JOIN  MONTADORAS
                                    ON          MONTADORAS.IDMONTADORA = FORMULASCLIENTE.IDMONTADORA
                                    WHERE       TIPOSCORESIDIOMAS.IDIDIOMA = 1
                                    AND         LINHASTINTASIDIOMAS.IDIDIOMA = 1
                                    AND         TIPOSFORMULASIDIOMAS.IDIDIOMA = 1
                                    --AND        (MODELOSMONTADORASFORMULAS.IDSTATUS IS NULL OR MODELOSMONTADORASFORMULAS.IDSTATUS = 1)
                                    --AND        (MODELOSANOSFABRICACAO.IDSTATUS IS NULL OR MODELOSANOSFABRICACAO.IDSTATUS = 1)";

                // No placeholders, so the text runs unchanged; dt keeps the table after the method
                // returns.
                dt = _sqlite.GetDataTable(querySelect);
                return AutoMapper.FromDataReader<ListaFormulaWrapper>(new List<ListaFormulaWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<BasesFormulasWrapper> ObterBasesFormulas(FormulaWrapper formula)
        {
            try
            {
                // Reads BASESFORMULASCLIENTE by IDFORMULACLIENTE with the same joins as the
                // standard bases query, so a base priced for several packagings appears once per
                // packaging. QUANTIDADEBASECOR comes back as stored, without the comma-to-dot
                // REPLACE and two-decimal printf that PRECO still gets; a stored price of 12,5
                // comes out as 12.50 behind two spaces.
                String querySelect = @"  SELECT      BASESFORMULASCLIENTE.ORDEMPESAGEM,
                                                BASESCORESIDIOMAS.DESCRICAO,
                                                BASESFORMULASCLIENTE.QUANTIDADEBASECOR,
                                                printf(' % .2f', REPLACE(BASESCORESPRECOS.PRECO, ',','.')) AS PRECO,
                                                BASESCORES.DENSIDADE AS DENSIDADEBASE,
                                                EMBALAGENS.VOLUME AS VOLUMEEMBALAGEM,
                                                BASESCORES.IDBASECOR,
                                                BASESCORES.CODIGOINTERNO,
                                                BASESCORES.CONTEMDILUIDOR AS DILUIDOR,
                                                BASESCORES.CONTEMRESINA AS RESINA
                                    FROM        BASESFORMULASCLIENTE
                                    INNER JOIN  BASESCORES
                                    ON          BASESCORES.IDBASECOR = BASESFORMULASCLIENTE.IDBASECOR
                                    INNER JOIN  BASESCORESIDIOMAS
                                    ON          BASESCORESIDIOMAS.IDBASECOR = BASESFORMULASCLIENTE.IDBASECOR
                                    INNER JOIN  BASESCORESPRECOS
                                    ON          BASESCORESPRECOS.IDBASECOR = BASESCORES.IDBASECOR
                                    INNER JOIN  EMBALAGENS
                                    ON          EMBALAGENS.IDEMBALAGEM = BASESCORESPRECOS.IDEMBALAGEM
                                    WHERE       BASESFORMULASCLIENTE.IDFORMULACLIENTE = {0}
                                    AND         BASESCORESIDIOMAS.IDIDIOMA = 1";

                // The argument's IDFORMULA is compared with IDFORMULACLIENTE, so it must be a
                // client ID, such as one from this class's list.
                dt = _sqlite.GetDataTable(String.Format(querySelect, formula.IDFORMULA));
                return AutoMapper.FromDataReader<BasesFormulasWrapper>(new List<BasesFormulasWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Dispose()
        {
            // Closes the connection created in the constructor; dt is not cleared.
            _sqlite.CloseConnection();
        }
    }
}
