/*
 * Imports formulas received from the web service into the local SQLite FORMULAS table. A formula
 * whose code is not yet in the cached list is inserted with parameters; one already present is
 * marked PROCESSADO and overwritten by an update. The element being handled is kept in the
 * _formula field, which ImportacaoFormulas reads, so one instance processes one array at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Business.ServiceMobile;
using DataContext;
using Model.Wrappers;

namespace Business.BLL
{
    public class ProcessaImportacaoFormulaBLL
    {
        /// <summary>
        /// Holds the element currently being imported; ImportacaoFormulas reads it, so it must be
        /// set before that call.
        /// </summary>
        private FormulaWebServiceWrapper _formula;
        private string strSQL;

        /// <summary>
        /// Null or empty input returns false with no database work; otherwise every element is
        /// processed and true is returned. Each element is cast to FormulaWebServiceWrapper, and
        /// any exception, including a failed cast, stops the loop at that element and is rethrown.
        /// The list is matched by comparing IDFORMULA with CODIGOFORMULA, because the insert stores
        /// the code in both columns.
        /// </summary>
        public bool UpdateMobileFormulas(object[] objetoOrigem,ref List<ListaFormulaWrapper> lstFormulasCadastradas, ref SQLiteDatabase dbsqlite)
        {
            try
            {
                if (objetoOrigem != null && objetoOrigem.Count() > 0)
                {
                    for (int i = 0; i < objetoOrigem.Count(); i++)
                    {
                        _formula = (FormulaWebServiceWrapper)objetoOrigem[i];

                        // An empty list takes the same insert path as a code not found in it.
                        if (lstFormulasCadastradas.Count() == 0)
                        {
                            //Insert Formula
                            executarScript(dbsqlite, strSQLBaseInsert, ImportacaoFormulas());

                        }
                        else if (!lstFormulasCadastradas.Exists(x => x.IDFORMULA == _formula.CODIGOFORMULA))
                        {
                            //Insert Formula
                            executarScript(dbsqlite, strSQLBaseInsert, ImportacaoFormulas());
                        }
                        else
                        {
                            //Update Formula
                            lstFormulasCadastradas.FirstOrDefault(x => x.IDFORMULA == _formula.CODIGOFORMULA).PROCESSADO = true;

                            // UpdatePrepare builds the statement text from the source object and
                            // the update template, and it runs with no parameter dictionary.
                            // PROCESSADO is set on the cached entry before this runs, so it stays
                            // true if the update throws.
                            strSQL = dbsqlite.UpdatePrepare(objetoOrigem[i], strSQLBaseUpdate);
                            executarScript(dbsqlite, strSQL + "; ");
                        }



                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The values of the insert's parameters; :CODIGOFORMULA fills both IDFORMULA and
        /// CODIGOFORMULA.
        /// </summary>
        private Dictionary<string, object> ImportacaoFormulas()
        {
            // LIBERADA is bound as 1 or 0 rather than as a boolean; every placeholder in the
            // insert has a matching key here.
            return new Dictionary<string, object>
            {
                { ":CODIGOFORMULA",     _formula.CODIGOFORMULA },
                { ":IDLINHATINTA",      _formula.IDLINHATINTA },
                { ":IDTIPOCOR",         _formula.IDTIPOCOR },
                { ":IDGRUPOCOR",        _formula.IDGRUPOCOR },
                { ":IDTIPOFORMULA",     _formula.IDTIPOFORMULA },
                { ":IDMONTADORA",       _formula.IDMONTADORA },
                { ":PERSONALIZADA",     _formula.PERSONALIZADA },
                { ":CODIGOINTERNO",     _formula.CODIGOINTERNO },
                { ":CODIGOUNIVERSAL",   _formula.CODIGOUNIVERSAL },
                { ":ANOINICIAL",        _formula.ANOINICIAL },
                { ":ANOFINAL",          _formula.ANOFINAL },
                { ":QUANTIDADECAMADAS", _formula.QUANTIDADECAMADAS },
                { ":PESOCOR",           _formula.PESOCOR },
                { ":PESOFORMULA",       _formula.PESOFORMULA },
                { ":VOLUMEMINIMO",      _formula.VOLUMEMINIMO },
                { ":LIBERADA",          (_formula.LIBERADA ? 1 : 0) },
                { ":VERSAO",            _formula.VERSAO },
                { ":IDFORMULAPAI",      _formula.IDFORMULAPAI },
                { ":VOLUME",            _formula.VOLUME },
                { ":LIBERADOPOR",       _formula.LIBERADOPOR },
                { ":DESENVOLVIDOPOR",   _formula.DESENVOLVIDOPOR },
                { ":DATACADASTRO",      _formula.DATACADASTRO },
                { ":DATAATUALIZACAO",   _formula.DATAATUALIZACAO }
            };
        }

        /// <summary>
        /// Runs statement text with no parameters; used for the prepared update.
        /// </summary>
        private void executarScript(SQLiteDatabase dbsqlite, string strSQL)
        {
            try
            {
                dbsqlite.Execute(strSQL, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs a statement with named parameter values; used for the insert.
        /// </summary>
        private void executarScript(SQLiteDatabase dbsqlite, string strSQL, Dictionary<string, object> valores)
        {
            try
            {
                dbsqlite.ExecuteNonQuery(strSQL, valores, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private readonly string strSQLBaseInsert = @"INSERT INTO [FORMULAS] 	([IDFORMULA], [CODIGOFORMULA], [IDLINHATINTA], [IDTIPOCOR], [IDGRUPOCOR], [IDTIPOFORMULA], [IDMONTADORA], [PERSONALIZADA], [CODIGOINTERNO], [CODIGOUNIVERSAL], [ANOINICIAL], [ANOFINAL], [QUANTIDADECAMADAS], [PESOCOR], [PESOFORMULA], [VOLUMEMINIMO], [LIBERADA], [VERSAO], [IDFORMULAPAI], [VOLUME], [LIBERADOPOR], [DESENVOLVIDOPOR], [DATACADASTRO], [DATAATUALIZACAO]) 
                                                    VALUES 					(:CODIGOFORMULA, :CODIGOFORMULA, :IDLINHATINTA, :IDTIPOCOR, :IDGRUPOCOR, :IDTIPOFORMULA, :IDMONTADORA, :PERSONALIZADA, :CODIGOINTERNO, :CODIGOUNIVERSAL, :ANOINICIAL, :ANOFINAL, :QUANTIDADECAMADAS, :PESOCOR, :PESOFORMULA, :VOLUMEMINIMO, :LIBERADA, :VERSAO, :IDFORMULAPAI, :VOLUME, :LIBERADOPOR, :DESENVOLVIDOPOR, :DATACADASTRO, :DATAATUALIZACAO)";

        /// <summary>
        /// Finds the target row by code among rows with PERSONALIZADA = 0, so a personalized
        /// formula with the same code is never overwritten. If no such row exists, the subquery
        /// yields NULL and no row is updated.
        /// </summary>
        private readonly string strSQLBaseUpdate = @"UPDATE      [FORMULAS]
                                                SET         [CODIGOFORMULA] = :CODIGOFORMULA, 
                                                            [IDLINHATINTA] = :IDLINHATINTA, 
                                                            [IDTIPOCOR] = :IDTIPOCOR, 
                                                            [IDGRUPOCOR] = :IDGRUPOCOR, 
                                                            [IDTIPOFORMULA] = :IDTIPOFORMULA, 
                                                            [IDMONTADORA] = :IDMONTADORA, 
                                                            [PERSONALIZADA] = :PERSONALIZADA, 
                                                            [CODIGOINTERNO] = :CODIGOINTERNO, 
                                                            [CODIGOUNIVERSAL] = :CODIGOUNIVERSAL, 
                                                            [ANOINICIAL] = :ANOINICIAL, 
                                                            [ANOFINAL] = :ANOFINAL, 
                                                            [QUANTIDADECAMADAS] = :QUANTIDADECAMADAS, 
                                                            [PESOCOR] = :PESOCOR, 
                                                            [PESOFORMULA] = :PESOFORMULA, 
                                                            [VOLUMEMINIMO] = :VOLUMEMINIMO, 
                                                            [LIBERADA] = :LIBERADA, 
                                                            [VERSAO] = :VERSAO, 
                                                            [IDFORMULAPAI] = :IDFORMULAPAI, 
                                                            [VOLUME] = :VOLUME, 
                                                            [LIBERADOPOR] = :LIBERADOPOR, 
                                                            [DESENVOLVIDOPOR] = :DESENVOLVIDOPOR, 
                                                            [DATACADASTRO] = :DATACADASTRO, 
                                                            [DATAATUALIZACAO] = :DATAATUALIZACAO
                                                WHERE       [IDFORMULA] = ( SELECT  FORMULAS.IDFORMULA 
                                                                            FROM    FORMULAS
                                                                            WHERE   FORMULAS.CODIGOFORMULA = :CODIGOFORMULA
                                                                            AND     FORMULAS.PERSONALIZADA = 0)";

    }
}
