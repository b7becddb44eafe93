/*
 * Handles operations on the whole database, namely backing up to a file, restoring from a file and
 * setting a password. It also builds the summary list for the opening screen. There is no
 * constructor: each method creates its own SQLiteDatabase in _sqlite right before using it, so the
 * methods do not depend on call order. SetPassword is the only method that passes true to that
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DataContext;
using System.Data;
using Model.Wrappers;

namespace Persistence.DAO
{
    /// <summary>
    /// Classe referente ao mapeamento del tabelas de sistema
    /// </summary>
    public class SISTEMA : DAOBase
    {
        #region Variaveis Locais

        /// <summary>
        /// Used only by ObterResumo, to hold the query result before mapping.
        /// </summary>
        DataTable dt;

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Para executar o BackUp do arquivo de banco de dados
        /// </summary>
        /// <param name="caminhoNovoArquivo">O caminho para onde será copiado o arquivo</param>
        public void BackUpDataBase(string caminhoNovoArquivo)
        {
            try
            {
                // A fresh database object is built for every call, so a backup does not rely on
                // any earlier operation on this instance.
                _sqlite = new SQLiteDatabase(false);
                _sqlite.BackUpDataBase(caminhoNovoArquivo);
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Para adicionar uma senha de proteção ao banco de dados
        /// </summary>
        public void SetPassword()
        {
            try
            {
                // Unlike the other methods, this passes true to the constructor. The empty catch
                // discards any exception, so callers get no signal about whether the password was
                // applied.
                _sqlite = new SQLiteDatabase(true);
                _sqlite.SetPassword("YOUR_DB_PASSWORD");
            }
            catch(Exception)
            {}
        }

        /// <summary>
        /// Para executar a restauração do banco de dados
        /// </summary>
        /// <param name="fileName">O caminho e nome do arquivo</param>
        public void RestaurarDataBase(string fileName)
        {
            try
            {
                _sqlite = new SQLiteDatabase(false);
                // Restores from fileName through the SQLiteDatabase helper, and any exception
                // reaches the caller.
                _sqlite.RestoreDataBase(fileName);
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Para obter os dados de resumo para exibir nas tela de abertura.
        /// </summary>
        /// <returns>Retorna uma lista de resumo do sistema</returns>
        public List<ResumoWrapper> ObterResumo()
        {
            try
            {
                // Stacks several groups into one four-column result, tagged by ORDEM: 0 for total
                // released formulas, 1 for the 'POR LINHA' heading, 2 for counts per paint line in
                // language 1, 3 for the month heading, 4 for per-month counts of the current year,
                // and 5 for per-year counts. Heading rows carry TITULO 'TITULO' and a null TOTAL.
                // Only formulas with LIBERADA = 1 are counted, and UNION drops rows that are equal
                // in all four columns.
                string sql = @"  SELECT DESCRICAO, TOTAL, ORDEM, TITULO
                                    FROM
                                    (
                                        SELECT DESCRICAO, TOTAL, ORDEM, '' AS TITULO
                                        FROM
                                        (
                                            SELECT  'TOTAL FÓRMULAS' AS DESCRICAO, 
                                                    COUNT(*) AS TOTAL, 
                                                    0 AS ORDEM
                                            FROM    FORMULAS 
                                            WHERE   LIBERADA = 1
                                        )
                                        UNION
                                        SELECT 'POR LINHA' AS DESCRICAO, null AS TOTAL, 1 AS ORDEM, 'TITULO' AS TITULO
    
                                        UNION
    
                                        SELECT DESCRICAO, TOTAL, ORDEM, '' AS TITULO
                                        FROM
                                        (
                                            SELECT      LINHASTINTASIDIOMAS.DESCRICAO, 
                                                        COUNT(FORMULAS.IDFORMULA) AS TOTAL, 
                                                        2 AS ORDEM
                                            FROM        LINHASTINTASIDIOMAS
                                            INNER JOIN  FORMULAS
                                            ON          FORMULAS.IDLINHATINTA = LINHASTINTASIDIOMAS.IDLINHATINTA
                                            WHERE       LINHASTINTASIDIOMAS.IDIDIOMA = 1
                                            AND         FORMULAS.LIBERADA = 1
                                            GROUP BY    FORMULAS.IDLINHATINTA
                                        )
                                        UNION

                                        SELECT 'POR MÊS DO ANO CORRENTE' AS DESCRICAO, null AS TOTAL, 3 AS ORDEM, 'TITULO' AS TITULO

                                        UNION

                                        SELECT DESCRICAO, TOTAL, ORDEM, '' AS TITULO
                                        FROM
                                        (
                                            SELECT DESCRICAO, COUNT(IDFORMULA) AS TOTAL, 4 AS ORDEM
                                            FROM
                                            (
                                                SELECT  case strftime('%m', DATAATUALIZACAO) when '01' then 'Jan' when '02' then 'Fev' when '03' then 'Mar' when '04' then 'Abr' when '05' then 'Maio' when '06' then 'Jun' when '07' then 'Jul' when '08' then 'Ago' when '09' then 'Set' when '10' then 'Out' when '11' then 'Nov' when '12' then 'Dez' else '' end as DESCRICAO,
                                                        IDFORMULA
                                            FROM        FORMULAS
                                            WHERE       strftime('%Y', DATAATUALIZACAO) = strftime('%Y', 'now')
                                                        AND LIBERADA = 1
                                            )
                                            GROUP BY DESCRICAO
                                        )

                                        UNION

                                        SELECT 'POR ANO' AS DESCRICAO, null AS TOTAL, 4 AS ORDEM, 'TITULO' AS TITULO
    
                                        UNION
    
                                        SELECT      strftime('%Y', DATAATUALIZACAO)  AS DESCRICAO, 
                                                    COUNT(*) AS TOTAL, 
                                                    5 AS ORDEM,
                                                    '' AS TITULO
                                        FROM        FORMULAS 
                                        WHERE       LIBERADA = 1
                                        GROUP BY    strftime('%Y', DATAATUALIZACAO) 
                                    ) 
                                    ORDER BY ORDEM, TOTAL DESC";

                // Months come from strftime('%m') mapped to Portuguese abbreviations and are
                // grouped by that label. The year filter compares each date against
                // strftime('%Y','now'), the current UTC year. Dates that strftime cannot parse
                // yield null, so they are left out of the month counts but counted together under
                // a null year.
                _sqlite = new SQLiteDatabase(false);

                // ORDER BY ORDEM, TOTAL DESC lists month rows by count rather than by calendar,
                // for example Mar 7 before Jan 3. The 'POR ANO' heading also has ORDEM 4, but its
                // null TOTAL sorts after the month counts under DESC in SQLite. It therefore lands
                // just before the ORDEM 5 year rows.
                dt = _sqlite.GetDataTable(sql);

                // Each row, whether heading or count, becomes one ResumoWrapper in the sorted
                // order.
                return AutoMapper.FromDataReader(new List<ResumoWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            { throw ex; }
        }

        #endregion
    }
}
