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
        private FormulaWebServiceWrapper _formula;
        private string strSQL;

        public bool UpdateMobileFormulas(object[] objetoOrigem,ref List<ListaFormulaWrapper> lstFormulasCadastradas, ref SQLiteDatabase dbsqlite)
        {
            try
            {
                if (objetoOrigem != null && objetoOrigem.Count() > 0)
                {
                    for (int i = 0; i < objetoOrigem.Count(); i++)
                    {
                        _formula = (FormulaWebServiceWrapper)objetoOrigem[i];

                        if (lstFormulasCadastradas.Count() == 0)
                        {
                            //Insert Formula
                            strSQL = ImportacaoFormulas(strSQLBaseInsert);
                            executarScript(dbsqlite, strSQL);

                        }
                        else if (!lstFormulasCadastradas.Exists(x => x.IDFORMULA == _formula.CODIGOFORMULA))
                        {
                            //Insert Formula
                            strSQL = ImportacaoFormulas(strSQLBaseInsert);
                            executarScript(dbsqlite, strSQL);
                        }
                        else
                        {
                            //Update Formula
                            lstFormulasCadastradas.FirstOrDefault(x => x.IDFORMULA == _formula.CODIGOFORMULA).PROCESSADO = true;

                            strSQL = dbsqlite.UpdatePreare(objetoOrigem[i], strSQLBaseUppdate);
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
            catch (Exception)
            {
                return false;
            }
        }

        private string ImportacaoFormulas(string strSQL)
        {
            return strSQL.Replace(":CODIGOFORMULA", _formula.CODIGOFORMULA.ToString())
                         .Replace(":IDLINHATINTA", _formula.IDLINHATINTA.ToString())
                         .Replace(":IDTIPOCOR", _formula.IDTIPOCOR.ToString())
                         .Replace(":IDGRUPOCOR", _formula.IDGRUPOCOR.ToString())
                         .Replace(":IDTIPOFORMULA", _formula.IDTIPOFORMULA.ToString())
                         .Replace(":IDMONTADORA", _formula.IDMONTADORA.ToString())
                         .Replace(":PERSONALIZADA", _formula.PERSONALIZADA.ToString())
                         .Replace(":CODIGOINTERNO", _formula.CODIGOINTERNO)
                         .Replace(":CODIGOUNIVERSAL", _formula.CODIGOUNIVERSAL)
                         .Replace(":ANOINICIAL", _formula.ANOINICIAL.ToString())
                         .Replace(":ANOFINAL", _formula.ANOFINAL.ToString())
                         .Replace(":QUANTIDADECAMADAS", _formula.QUANTIDADECAMADAS.ToString())
                         .Replace(":PESOCOR", _formula.PESOCOR)
                         .Replace(":PESOFORMULA", _formula.PESOFORMULA)
                         .Replace(":VOLUMEMINIMO", _formula.VOLUMEMINIMO)
                         .Replace(":LIBERADA", (_formula.LIBERADA ? "1" : "0"))
                         .Replace(":VERSAO", _formula.VERSAO)
                         .Replace(":IDFORMULAPAI", _formula.IDFORMULAPAI.ToString())
                         .Replace(":VOLUME", _formula.VOLUME)
                         .Replace(":LIBERADOPOR", _formula.LIBERADOPOR)
                         .Replace(":DESENVOLVIDOPOR", _formula.DESENVOLVIDOPOR)
                         .Replace(":DATACADASTRO", _formula.DATACADASTRO)
                         .Replace(":DATAATUALIZACAO", _formula.DATAATUALIZACAO);
        }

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

        private readonly string strSQLBaseInsert = @"INSERT INTO [FORMULAS] 	([IDFORMULA], [CODIGOFORMULA], [IDLINHATINTA], [IDTIPOCOR], [IDGRUPOCOR], [IDTIPOFORMULA], [IDMONTADORA], [PERSONALIZADA], [CODIGOINTERNO], [CODIGOUNIVERSAL], [ANOINICIAL], [ANOFINAL], [QUANTIDADECAMADAS], [PESOCOR], [PESOFORMULA], [VOLUMEMINIMO], [LIBERADA], [VERSAO], [IDFORMULAPAI], [VOLUME], [LIBERADOPOR], [DESENVOLVIDOPOR], [DATACADASTRO], [DATAATUALIZACAO]) 
                                                    VALUES 					(:CODIGOFORMULA, :CODIGOFORMULA, :IDLINHATINTA, :IDTIPOCOR, :IDGRUPOCOR, :IDTIPOFORMULA, :IDMONTADORA, :PERSONALIZADA, :CODIGOINTERNO, :CODIGOUNIVERSAL, :ANOINICIAL, :ANOFINAL, :QUANTIDADECAMADAS, :PESOCOR, :PESOFORMULA, :VOLUMEMINIMO, :LIBERADA, :VERSAO, :IDFORMULAPAI, :VOLUME, :LIBERADOPOR, :DESENVOLVIDOPOR, :DATACADASTRO, :DATAATUALIZACAO)";

        private readonly string strSQLBaseUppdate = @"UPDATE      [FORMULAS]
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
