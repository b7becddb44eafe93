/*
 * Pulls table data from a SOAP web service and writes it into the local SQLite database, reporting
 * each stage through a progress event. Atualizar drives the run: it probes an internet address and
 * then an intranet address, reads the last update date and the initial-load settings, fetches one
 * wrapper holding every table's rows, and passes each table's array to a matching upsert helper in
 * a fixed order. Small tables go through per-row helpers that flush in batches, while the large
 * formula tables are split into chunks and written through one shared connection whose transaction
 * is committed and reopened every few dozen chunks. After a successful fetch the run stores
 * today's date and clears the initial-load flag, so the next call sends that date and a false
 * flag.
 */
using Business.Commom;
using Business.ServiceMobile;
using DataContext;
using Model.Wrappers;
using Persistence.DAO;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace Business.BLL
{
    /// <summary>
    /// Keeps no data between runs apart from event subscribers and the sqlite field; each helper
    /// either opens its own SQLiteDatabase or works on the one Atualizar hands it.
    /// </summary>
    public class WebServiceMobileBLL
    {
        /// <summary>
        /// Assigned once per successful fetch in Atualizar with the false constructor flag; the
        /// helpers below open their own connections and do not read it.
        /// </summary>
        DataContext.SQLiteDatabase sqlite;

        #region Eventos

        /// <summary>
        /// Raised synchronously on the thread that calls Atualizar, carrying the current step, a
        /// status text and the step count, which is 0 before data arrives and 33 afterwards.
        /// </summary>
        public event EventHandler<ProgressChangedEventArgs> ProgressoMudou;
        
        #endregion

        #region Metodos
        /// <summary>
        /// Rows per batch in the per-row helpers: after 199 rows they flush, open a fresh
        /// SQLiteDatabase and restart the count. Example with 450 rows: flushes after rows 199 and
        /// 398, and the finally block flushes the last 52.
        /// </summary>
        const int _rows = 199;

        /// <summary>
        /// Runs the whole update on the calling thread and returns only when every stage is done;
        /// Thread.Sleep and Application.DoEvents let a caller on the UI thread keep the window
        /// painting while it blocks. Returns early, after reporting the failure, when neither
        /// server answers. Exceptions from the service call or any helper propagate out and skip
        /// the two settings saves, so the next run sends the same stored date again.
        /// </summary>
        public void Atualizar()
        {
            // Incremento da barra de processamento
            int porcentagem = 0;

            // Configuração do max da barra de processamento 
            int max = 33;

            // Incremeto da barra de processamento
            OnProgressoMudou(porcentagem, "Conectando no Servidor de Atualização ...", 0);
            // Blocks the calling thread for two seconds before the connectivity probe; on a UI
            // thread the window does not repaint during this pause.
            Thread.Sleep(2000);

            // Step 1 is reported whether or not a server turns out to be reachable.
            porcentagem++;

            /// Verifica se o site esta disponivel
            Boolean online = false;
            String service_UrlTest = string.Empty;

            // The finally block runs the intranet probe whenever the internet probe did not report
            // online. Because isSiteOnline catches its own errors, including a null URL from a
            // missing setting, the fallback runs in every case where the first probe returns
            // false.
            try
            {
                service_UrlTest = System.Configuration.ConfigurationSettings.AppSettings.Get("serviceInternet");
                //try internet
                online = isSiteOnline(service_UrlTest);
            }
            finally
            {
                if (!online)
                {
                    //try intranet
                    service_UrlTest = System.Configuration.ConfigurationSettings.AppSettings.Get("serviceIntranet");
                    online = isSiteOnline(service_UrlTest);
                }
            }
            
            // Stops at step 1 with max 0; no settings are read or written and nothing in the local
            // database changes.
            if (!online)
            {
                // Incremeto da barra de processamento
                OnProgressoMudou(porcentagem, "Servidor de atualização de dados não disponível, verifique sua conexão ...", 0);
                return;
            }
     
            // Step 2 marks a reachable server. The client created below uses its parameterless
            // constructor, so its endpoint comes from configuration; the probed address only
            // decides whether the call is made at all.
            porcentagem++;

            // Incremento da barra de processamento
            OnProgressoMudou(porcentagem, "Recebendo dados do servidor... Aguarde, esse processo pode demorar alguns minutos...",0);

            // Verifica se tem atualização disponível hoje
            DateTime dataConvertida = DateTime.Now.AddYears(-15);//just avoid null error

            // Pega o ultimo CNPJ da lista
            EmpresaBLL empresaBLL = new EmpresaBLL();

            ConfiguracoesBLL configuracoesBLL = new ConfiguracoesBLL();
            // Reads the stored last-update date. The Trim call below needs VALOR to be non-null,
            // and an empty value keeps the default of fifteen years before now as the cut-off sent
            // to the service.
            ConfiguracoesWrapper configuracoesWrapper = configuracoesBLL.ObterValorChave("DataAtualizacao");

            if (!string.IsNullOrEmpty(configuracoesWrapper.VALOR.Trim()))
            {
                // Parsed with the current culture; the value is written at the end of this method
                // with ToShortDateString, so the write and the later read must run under the same
                // culture to round-trip.
                dataConvertida = Convert.ToDateTime(configuracoesWrapper.VALOR);
            }

            ConfiguracoesWrapper contemCargaInicial = configuracoesBLL.ObterValorChave("ContemCargaInicial");
            ConfiguracoesWrapper dataCargaInicial = configuracoesBLL.ObterValorChave("DataCargaInicial");

            // Realiza conexão com o webservice
            ServiceMobileSoapClient serviceMobile = new ServiceMobileSoapClient();

            // Maps the stored flag to a bool: an empty string or "0" gives false, and any other
            // text, such as "1", gives true. A successful run saves "0", so later runs send false
            // until another value is stored.
            bool vrfContemCargaInicial = (contemCargaInicial.VALOR == string.Empty ? 0 : 
                                          contemCargaInicial.VALOR == "0" ? 0 : 1) == 1;

            // Retorna os dados do webservice
            Business.ServiceMobile.WebServiceMobileWrapper wrapper;
            // With no DataCargaInicial stored the fourth argument is null; otherwise the stored
            // text is parsed with the current culture and sent.
            if (string.IsNullOrEmpty(dataCargaInicial.VALOR))
            {
                wrapper = serviceMobile.ObterTodos(empresaBLL.ObterDadosEmpresa().CNPJ, dataConvertida, vrfContemCargaInicial, null);
            }
            else 
            {
                wrapper = serviceMobile.ObterTodos(empresaBLL.ObterDadosEmpresa().CNPJ, dataConvertida, vrfContemCargaInicial, Convert.ToDateTime(dataCargaInicial.VALOR));
            }

            // Percorre o objeto que contem todas as informações recebidas do web service e insere no banco de dados
            if (wrapper != null)
            {
                /// Incremento da barra de processamento
                porcentagem++;
                // From this message on max is 33; the earlier ones sent 0. A null wrapper skips
                // every write and both settings saves, and the method still ends with the
                // completion message.
                OnProgressoMudou(porcentagem, "Dados recebidos! Iniciando atualização do banco de dados...",max);
                Thread.Sleep(1000);

                //ativa os triggers somente depois dos insert
                sqlite = new DataContext.SQLiteDatabase(false);

                porcentagem++;
                OnProgressoMudou(porcentagem, "Unidades de medidas", max);
                // Each table stage bumps the step before its message and then skips the write when
                // the array is empty, so on this path the step always reaches 33 whatever the
                // payload holds.
                if (wrapper.unidadesmedida.Count() > 0)
                    UpdateMobile(wrapper.unidadesmedida, "UNIDADESMEDIDAS");
                
                porcentagem++;
                OnProgressoMudou(porcentagem, "Unidades de medidas Idiomas", max);
                if (wrapper.unidadesmedidaidiomas.Count() > 0)
                    UpdateMobile(wrapper.unidadesmedidaidiomas, "UNIDADESMEDIDASIDIOMAS");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Embalagens", max);
                // Packaging uses its own helper, which keeps the stored unit price when a row
                // already exists.
                if (wrapper.embalagens.Count() > 0)
                    UpdateMobileEmbalagens(wrapper.embalagens, "EMBALAGENS");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Embalagens Idiomas", max);
                if (wrapper.embalagensidiomas.Count() > 0)
                    UpdateMobile(wrapper.embalagensidiomas, "EMBALAGENSIDIOMAS");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Bases Cores", max);
                if (wrapper.basescores.Count() > 0)
                    UpdateMobile(wrapper.basescores, "BASESCORES");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Bases Cores", max);
                if (wrapper.basescoresidiomas.Count() > 0)
                    UpdateMobile(wrapper.basescoresidiomas, "BASESCORESIDIOMAS");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Montadoras", max);
                if (wrapper.montadoras.Count() > 0)
                    UpdateMobile(wrapper.montadoras, "MONTADORAS");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Modelos de Montadoras", max);
                if (wrapper.modelos.Count() > 0)
                    UpdateMobile(wrapper.modelos, "MODELOSMONTADORAS");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Ano de fabricação dos modelos", max);
                // The true flag empties MODELOSANOSFABRICACAO before writing, so rows absent from
                // the payload are gone after this stage; every later call that passes true behaves
                // the same way.
                if (wrapper.modelosanosfabricacao.Count() > 0)
                    UpdateMobile(wrapper.modelosanosfabricacao, "MODELOSANOSFABRICACAO", true);

                porcentagem++;
                OnProgressoMudou(porcentagem, "Linhas Tintas", max);
                if (wrapper.linhastintas.Count() > 0)
                    UpdateMobile(wrapper.linhastintas, "LINHASTINTAS");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Linhas Tintas Idiomas", max);
                // Uses a helper that decides insert or update through the LINHASTINTASIDIOMAS DAO
                // by line and language pair, in batches of 199 rows.
                if (wrapper.linhastintasidiomas.Count() > 0)
                    UpdateMobileLinhasTintasIdiomas(wrapper.linhastintasidiomas, "LINHASTINTASIDIOMAS");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Linhas Tintas Base Cores", max);
                if (wrapper.linhastintasbasescores.Count() > 0)
                    UpdateMobile(wrapper.linhastintasbasescores, "LINHASTINTASBASESCORES");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Tipos de Cores", max);
                if (wrapper.tiposcores.Count() > 0)
                    UpdateMobile(wrapper.tiposcores, "TIPOSCORES");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Tipos de Cores Idioma", max);
                if (wrapper.tiposcoresidiomas.Count() > 0)
                    UpdateMobile(wrapper.tiposcoresidiomas, "TIPOSCORESIDIOMAS");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Grupo de Cores", max);
                if (wrapper.gruposcores.Count() > 0)
                    UpdateMobile(wrapper.gruposcores, "GRUPOSCORES");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Grupos de Cores Idioma", max);
                if (wrapper.gruposcoresidiomas.Count() > 0)
                    UpdateMobile(wrapper.gruposcoresidiomas, "GRUPOSCORESIDIOMAS");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Tipos de Fórmulas", max);
                if (wrapper.tiposformulas.Count() > 0)
                    UpdateMobile(wrapper.tiposformulas, "TIPOSFORMULAS");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Tipos de Fórmulas Idioma", max);
                if (wrapper.tiposformulasidiomas.Count() > 0)
                    UpdateMobile(wrapper.tiposformulasidiomas, "TIPOSFORMULASIDIOMAS");

                porcentagem++;
                OnProgressoMudou(porcentagem, "Fórmulas", max);

                // Formulas are written in chunks of three through one connection and one running
                // transaction. The local formula list is loaded once before the loop and passed by
                // reference to UpdateMobileFormulas, which marks each entry it updates as
                // processed.
                if (wrapper.formulaselsato.Count() > 0)
                {
                    int splitlineLength = 3;
                    var arrayFormulasElsato = wrapper.formulaselsato.ToList().splitList(splitlineLength).ToList();

                    var countRegisters = 0;
                    // Total received formulas, used as the divisor of the progress percentage; it
                    // is above zero inside this block.
                    var totalRows      = wrapper.formulaselsato.Count();

                    // Snapshot of local formulas taken before any chunk is written; formulas
                    // inserted during this stage are not added to it.
                    List<Model.Wrappers.ListaFormulaWrapper> lstFormulasCadastradas = new FORMULAS().ObterListaFormulasSimplificado();
                    
                    // Captured before the loop: when the local table started empty the list is
                    // never pruned, since every received formula then takes the insert branch
                    // anyway.
                    var totallstFormulasCadastradas = lstFormulasCadastradas.Count;

                    DataContext.SQLiteDatabase dbsqlite = new DataContext.SQLiteDatabase("FORMULAS");
                    dbsqlite.AllowBulkInsert = true;
                    // PrepareObj takes the first received formula, which exists because the
                    // Count() check above passed; the transaction opened next stays open across
                    // chunks until transaction() rolls it or the final commit closes it.
                    dbsqlite.PrepareObj(arrayFormulasElsato[0][0]);
                    dbsqlite.initTransaction();

                    // Both counters start at 1 and are incremented after their checks, so the
                    // first hit is on the fifth chunk and later hits come every fourth chunk: with
                    // three formulas per chunk, the first commit follows 15 formulas and then
                    // every 12.
                    int processaCleanList = 1;
                    int processaTransaction = 1;

                    foreach (List<FormulaWebServiceWrapper> lstFormulas in arrayFormulasElsato)
                    {
                        // Integer arithmetic, shown before the chunk is written. Example with 10
                        // formulas: chunks of 3, 3, 3 and 1 report 0%, 30%, 60% and 90% with 10,
                        // 7, 4 and 1 remaining, so this message never shows 100%.
                        OnProgressoMudou(porcentagem, "Fórmulas (" + countRegisters * splitlineLength * 100 / totalRows + "%) - Faltam " + (totalRows - (countRegisters * splitlineLength)) +" fórmulas para finalizar", max);
                        countRegisters++;
                        // The list goes by ref; the callee marks the entries it matched, and the
                        // pruning step below removes them.
                        UpdateMobileFormulas(lstFormulas.ToArray(), ref lstFormulasCadastradas, dbsqlite);

                        if (processaCleanList == 5 
                            && totallstFormulasCadastradas > 0)
                        {
                            if (lstFormulasCadastradas.Count > 0)
                            {
                                // Removing entries already marked PROCESSADO shortens the list
                                // that each later Exists scan walks.
                                lstFormulasCadastradas.RemoveAll(x => x.PROCESSADO == true);
                            }
                            processaCleanList = 1;
                        }

                        if (processaTransaction == 5)
                        {
                            // Commits the rows written so far and begins a new transaction, so a
                            // failure in a later chunk leaves the earlier commits in place.
                            transaction(dbsqlite);
                            processaTransaction = 1;
                        }

                        processaCleanList++;
                        processaTransaction++;
                    }

                    // Commits the last group of chunks and closes the connection; an exception
                    // from a chunk skips both lines.
                    dbsqlite.commitTransaction();
                    dbsqlite.CloseConnection();
                }

                porcentagem++;
                OnProgressoMudou(porcentagem, "Fórmulas Idiomas", max);

                if (wrapper.formulasidiomaselsato.Count() > 0)
                {
                    // Formula texts go in chunks of 39, checked against a snapshot of existing
                    // (IDFORMULA, IDIDIOMA) pairs read once before the loop. This stage runs after
                    // the formula stage because its update statement finds the target row by
                    // looking up FORMULAS by code.
                    int splitlineLength = 39;
                    int processaTransactionFormulaIdiomas = 1;
                    int countRegisters = 0;

                    FORMULAS Formulas = new FORMULAS();
                    FORMULASIDIOMAS formulaidioma = new FORMULASIDIOMAS();
                    List<FormulasIdiomasWrapper> lstFormulasIdiomas = formulaidioma.ObterListaFormulasIdiomasSimplificado();

                    var arrayFormulasIdiomasElsato = wrapper.formulasidiomaselsato.ToList().splitList(splitlineLength).ToList();

                    // Opened for FORMULASIDIOMAS, prepared from the first received row and kept
                    // open across all chunks; the helper only executes statements on it.
                    DataContext.SQLiteDatabase dbsqlite = new DataContext.SQLiteDatabase("FORMULASIDIOMAS");
                    dbsqlite.AllowBulkInsert = true;
                    dbsqlite.PrepareObj(arrayFormulasIdiomasElsato[0][0]);
                    dbsqlite.initTransaction();

                    foreach (List<FormulasIdiomasWebServiceWrapper> lstFormulasIdiomasElsato in arrayFormulasIdiomasElsato)
                    {
                        // Same integer formula as the formula stage with 39 per chunk: 100 rows
                        // report 0%, 39% and 78%, with 100, 61 and 22 remaining.
                        OnProgressoMudou(porcentagem, "Fórmulas Idiomas (" + (countRegisters * splitlineLength) * 100 / wrapper.formulasidiomaselsato.Count() + "%) - Faltam " + (wrapper.formulasidiomaselsato.Count() - (countRegisters * splitlineLength))+ " para finalizar", max);
                        countRegisters++;
                        UpdateMobileFormulasIdiomas(lstFormulasIdiomasElsato.ToArray(), "FORMULASIDIOMAS", Formulas, formulaidioma, lstFormulasIdiomas, dbsqlite);
                        // Starts at 1 and is incremented after the check, so the first commit
                        // follows chunk 50 (1,950 rows) and later ones come every 49 chunks (1,911
                        // rows).
                        if (processaTransactionFormulaIdiomas == 50)
                        {
                            transaction(dbsqlite);
                            processaTransactionFormulaIdiomas = 1;
                        }

                        processaTransactionFormulaIdiomas++;
                    }

                    dbsqlite.commitTransaction();
                    dbsqlite.CloseConnection();
                }

                porcentagem++;
                OnProgressoMudou(porcentagem, "Bases Fórmulas", max);

                if (wrapper.basesformulas.Count() > 0)
                {
                    // Base-color amounts per formula go in chunks of 50, checked against a
                    // snapshot of existing (IDFORMULA, IDBASECOR) pairs loaded once; the snapshot
                    // does not grow as rows are inserted.
                    int splitlineLength = 50;
                    int processaListForInsertAndUpdate = 1;

                    var arrayBasesFormulas = wrapper.basesformulas.ToList().splitList(splitlineLength).ToList();
                    List<BasesFormulasWrapper> lstBasesFormulas = new BASESFORMULAS().ObterBasesFormulasSimplificado();

                    DataContext.SQLiteDatabase dbsqlite = new DataContext.SQLiteDatabase("BASESFORMULAS");
                    dbsqlite.AllowBulkInsert = true;
                    dbsqlite.PrepareObj(arrayBasesFormulas[0][0]);
                    dbsqlite.initTransaction();

                    int countRegisters = 0;
                    foreach (List<BasesFormulasWebServiceWrapper> lstPartBasesFormulas in arrayBasesFormulas)
                    {
                        // Example: 120 rows in chunks of 50 report 0%, 41% and 83%, with 120, 70
                        // and 20 remaining.
                        OnProgressoMudou(porcentagem, "Bases Fórmulas (" + (countRegisters * splitlineLength) * 100 / wrapper.basesformulas.Count() + 
                                                     "%) - Faltam " + (wrapper.basesformulas.Count() - (countRegisters * splitlineLength)) + " para finalizar", max);
                        countRegisters++;
                        UpdateMobileBasesFormulas(lstPartBasesFormulas.ToArray(), "BASESFORMULAS", lstBasesFormulas, dbsqlite);

                        // First commit after chunk 50 (2,500 rows), then every 49 chunks (2,450
                        // rows).
                        if (processaListForInsertAndUpdate == 50)
                        {
                            transaction(dbsqlite);

                            processaListForInsertAndUpdate = 1;
                        }

                        processaListForInsertAndUpdate++;
                    }

                    dbsqlite.commitTransaction();
                    dbsqlite.CloseConnection();
                }

                porcentagem++;
                OnProgressoMudou(porcentagem, "Modelos x Montadoras x Formulas", max);

                // Links between models, automakers and formulas go in chunks of 50 on one
                // connection. Two counters run side by side: one pumps the window message queue,
                // the other rolls the transaction.
                if (wrapper.modelosformulas.Count() > 0)
                {
                    int splitlineLength = 50;
                    int processaListForInsertAndUpdate = 1;
                    int transactionNumber = 1;

                    var listModelosFormulas = wrapper.modelosformulas.ToList().splitList(splitlineLength).ToList();

                    int countRegisters = 0;
                    FORMULAS Formulas = new FORMULAS();
                    MODELOSMONTADORASFORMULAS modelosMontadorasFormulas = new MODELOSMONTADORASFORMULAS();
                    // Snapshot of existing links taken once; the helper matches on model, formula
                    // and automaker together.
                    List<ModelosFormulaWrapper> lstModelosFormulas = modelosMontadorasFormulas.ObterModelosFormulaSimplificado();

                    DataContext.SQLiteDatabase dbsqlite = new DataContext.SQLiteDatabase("MODELOSMONTADORASFORMULAS");
                    dbsqlite.AllowBulkInsert = true;
                    dbsqlite.PrepareObj(listModelosFormulas[0][0]);
                    dbsqlite.initTransaction();

                    foreach (List<ModelosFormulaWebServiceWrapper> lstPartModelosFormulas in listModelosFormulas)
                    {
                        OnProgressoMudou(porcentagem, "Modelos x Montadoras x Formulas (" + (countRegisters * splitlineLength) * 100 / wrapper.modelosformulas.Count() + 
                                                      "%) - Faltam " + (wrapper.modelosformulas.Count() - (countRegisters * splitlineLength)) + " para finalizar", max);
                        countRegisters++;
                        UpdateMobileModelosFormulas(lstPartModelosFormulas.ToArray(), "MODELOSMONTADORASFORMULAS", lstModelosFormulas, dbsqlite);

                        // Both counters start at 1 and grow after their checks: DoEvents first
                        // runs after chunk 10 and then every 9 chunks, and the commit first
                        // follows chunk 50 and then every 49.
                        if (processaListForInsertAndUpdate == 10)
                        {
                            Application.DoEvents();
                            processaListForInsertAndUpdate = 1;
                        }
                        if (transactionNumber == 50)
                        {
                            transaction(dbsqlite);
                            transactionNumber = 1;
                        }

                        processaListForInsertAndUpdate++;
                        transactionNumber++;
                    }

                    dbsqlite.commitTransaction();
                    dbsqlite.CloseConnection();
                }

                porcentagem++;
                OnProgressoMudou(porcentagem, "Empresa x Linha", max);
                // Processes pending window messages before the write, so a handler on the UI
                // thread can repaint with the new status.
                Application.DoEvents();

                if (wrapper.empresalinha.Count() > 0)
                    UpdateMobile(wrapper.empresalinha, "EMPRESALINHA", true);

                porcentagem++;
                OnProgressoMudou(porcentagem, "Bases Cores Preços", max);
                Application.DoEvents();

                // Cleared first and then filled, like the other stages that pass true.
                if (wrapper.basescoresprecos.Count() > 0)
                    UpdateMobile(wrapper.basescoresprecos, "BASESCORESPRECOS", true);

                porcentagem++;
                OnProgressoMudou(porcentagem, "Embalagens Preços", max);
                Application.DoEvents();

                if (wrapper.embalagensprecos.Count() > 0)
                {
                    UpdateMobile(wrapper.embalagensprecos, "EMBALAGENSPRECOS", true);
                }

                porcentagem++;
                OnProgressoMudou(porcentagem, "Formulas Cliente", max);
                Application.DoEvents();

                // Must run before the two customer stages below, which translate customer formula
                // codes into local ids through FORMULASCLIENTE.
                if (wrapper.formulascliente.Count() > 0)
                {
                    // Chunks of 50; each chunk opens its own connection inside the helper and no
                    // transaction is shared between chunks.
                    var formulasClientes = wrapper.formulascliente.ToList().splitList(50);
                    int processaList = 0;
                    foreach (var item in formulasClientes)
                    {
                        // Uses floating point and Convert.ToInt32, which rounds: 120 rows in
                        // chunks of 50 report 0%, 42% and 83%, so the last message stays below
                        // 100%.
                        OnProgressoMudou(porcentagem, "Fórmulas Cliente (" + Convert.ToInt32(Convert.ToDouble(processaList * 50) / Convert.ToDouble(wrapper.formulascliente.Count()) * 100) + "%)", max);
                        processaList++;
                        UpdateMobileFormulasCliente(item.ToArray(), "FORMULASCLIENTE");
                        Application.DoEvents();
                    }
                }

                porcentagem++;
                OnProgressoMudou(porcentagem, "Bases Formulas Cliente", max);
                Application.DoEvents();

                if (wrapper.basesformulascliente.Count() > 0)
                {
                    // Chunks of 50, each written through a connection the helper opens and flushes
                    // itself.
                    var basesclientesformulas = wrapper.basesformulascliente.ToList().splitList(50);
                    int processaList = 0;
                    foreach (var item in basesclientesformulas)
                    {
                        OnProgressoMudou(porcentagem, "Bases Fórmulas Cliente (" + Convert.ToInt32(Convert.ToDouble(processaList * 50) / Convert.ToDouble(wrapper.basesformulascliente.Count()) * 100) + "%)", max);
                        processaList++;
                        UpdateMobileBasesFormulasCliente(item.ToArray(), "BASESFORMULASCLIENTE");
                        Application.DoEvents();
                    }
                }

                porcentagem++;
                OnProgressoMudou(porcentagem, "Fórmulas Cliente Idiomas", max);

                if (wrapper.formulasclienteidiomas.Count() > 0)
                {
                    var listFormulasClienteidiomas = (wrapper.formulasclienteidiomas.ToList().splitList(50));
                    int countRegister = 0;

                    foreach (var item in listFormulasClienteidiomas)
                    {
                        // Same rounded percentage as the customer formula stage, shown before each
                        // chunk is written.
                        OnProgressoMudou(porcentagem, "Fórmulas Cliente Idiomas (" + Convert.ToInt32(Convert.ToDouble(countRegister * 50) / Convert.ToDouble(wrapper.formulasclienteidiomas.Count()) * 100) + "%)", max);
                        countRegister++;
                        UpdateMobileFormulasClienteIdiomas(item.ToArray(), "FORMULASCLIENTEIDIOMAS");
                        Application.DoEvents();
                    }
                }

                porcentagem++;
                OnProgressoMudou(porcentagem, "Conversão Unidades de Medidas", max);
                Application.DoEvents();

                if (wrapper.conversaounidadesmedida.Count() > 0)
                    UpdateMobile(wrapper.conversaounidadesmedida, "CONVERSAOUNIDADEMEDIDA", true);

                porcentagem++;
                OnProgressoMudou(porcentagem, "Eventos Custos", max);
                Application.DoEvents();

                if (wrapper.eventoscusto.Count() > 0)
                    UpdateMobile(wrapper.eventoscusto, "EVENTOSCUSTOS", true);

                // Reached only when the fetch returned data and every stage finished without
                // throwing. DataAtualizacao is stored as today's short date in the current culture
                // and becomes the cut-off sent on the next call.
                List<ConfiguracoesWrapper> lstConfiguracoes = new List<ConfiguracoesWrapper>();

                Application.DoEvents();
                lstConfiguracoes.Add(new ConfiguracoesWrapper() { CHAVE = "DataAtualizacao", VALOR = DateTime.Now.ToShortDateString() });
                configuracoesBLL.Salvar(lstConfiguracoes);

                lstConfiguracoes = new List<ConfiguracoesWrapper>();
                Application.DoEvents();
                // Clears the initial-load flag so the next run maps it to false; this save comes
                // after the date save, so a failure between them leaves the flag as it was.
                lstConfiguracoes.Add(new ConfiguracoesWrapper() { CHAVE = "ContemCargaInicial", VALOR = "0" });
                configuracoesBLL.Salvar(lstConfiguracoes);
            }

            // A null wrapper also arrives here and reports completion without having written
            // anything. An exception thrown by an event handler goes back to the caller.
            try
            {
                OnProgressoMudou(porcentagem, "Atualização Concluída !",max);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Copies the delegate to a local first, so a subscriber removed on another thread between
        /// the null check and the call cannot cause a null invocation; nothing is raised when there
        /// are no subscribers.
        /// </summary>
        protected virtual void OnProgressoMudou(Int32 porcentagem, String texto, Int32 max)
        {
            var handler = ProgressoMudou;
            if (handler != null)
            {
                var e = new ProgressChangedEventArgs(porcentagem, texto, max);
                handler(this, e);   
            }
        }

        /// <summary>
        /// Counts the server as online only on a 200 response. Redirects are not followed, so a 3xx
        /// answer reads as offline; error statuses, which make GetResponse throw a WebException,
        /// timeouts and bad or null URLs all land in the catch and return false.
        /// </summary>
        private bool isSiteOnline(string url)
        {
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.AllowAutoRedirect = false;
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    response.Close();
                    return false;
                }
                response.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This is the generic upsert for one table. It returns false for null or empty input; any
        /// exception goes on to Atualizar, so the update date is not saved.
        /// </summary>
        private bool UpdateMobile(object[] objetoOrigem, string tabela, Boolean cleanTable = false)
        {
            Boolean retorno = false;
            if (objetoOrigem != null && objetoOrigem.Count() > 0)
            {
                try
                {
                    // Opened per call and never replaced, unlike the helpers below that swap
                    // connections every 199 rows.
                    SQLiteDatabase sql = new SQLiteDatabase(tabela);
                    try
                    {
                        sql.AllowBulkInsert = true;

                        if (cleanTable)
                        {
                            sql.ClearTable(tabela);
                        }

                        for (int i = 0; i < objetoOrigem.Count(); i++)
                        {
                            // AddOrUpdate adds the row when its key is new and updates it otherwise.
                            sql.AddOrUpdate(objetoOrigem[i]);
                        }
                        retorno = true;
                    }

                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally 
                    {
                        // The flush runs whether or not the loop failed, so rows handled before an
                        // exception are still written before the exception goes on.
                        sql.Flush();
                    }
                }
                catch (Exception ex)
                {
                    // The outer catch also covers the constructor, so a failure to open the
                    // connection propagates without any flush.
                    throw ex;
                }
            }
            else
            {
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Upserts line-of-paint texts one row at a time, asking the DAO about the (IDLINHATINTA,
        /// IDIDIOMA) pair: a result of 0 sends the row to Insert and any other value to Update.
        /// Writes go through a connection that is flushed and replaced every 199 rows. Returns
        /// false for null or empty input and true once every row is handled.
        /// </summary>
        private bool UpdateMobileLinhasTintasIdiomas(object[] objetoOrigem, string tabela)
        {
            Boolean retorno = false;
            if (objetoOrigem != null && objetoOrigem.Count() > 0)
            {
                try
                {
                    SQLiteDatabase sql = new SQLiteDatabase(tabela);
                    LINHASTINTASIDIOMAS linhaTintasIdioma = new LINHASTINTASIDIOMAS();
                    try
                    {
                        sql.AllowBulkInsert = true;

                        LinhasTintasIdiomasWebServiceWrapper linhasTintasIdiomas;
                        int rows = 0;

                        for (int i = 0; i < objetoOrigem.Count(); i++)
                        {
                            // Checked before the row is handled, so the swap happens at rows 199,
                            // 398 and so on and never after the last row; the finally block
                            // flushes whatever the current connection still holds.
                            if (rows == _rows)
                            {
                                sql.Flush();
                                sql = new SQLiteDatabase(tabela);
                                sql.AllowBulkInsert = true;
                                rows = 0;
                            }

                            linhasTintasIdiomas = (LinhasTintasIdiomasWebServiceWrapper)objetoOrigem[i];
                            if (linhaTintasIdioma.AddOrUpdate(linhasTintasIdiomas.IDLINHATINTA, linhasTintasIdiomas.IDIDIOMA) == 0)
                            {
                                sql.Insert(objetoOrigem[i],false,false);
                            }
                            else
                            {
                                sql.Update(objetoOrigem[i], false);
                            }

                            rows++;
                        }
                        retorno = true;
                    }

                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally 
                    {
                        sql.Flush();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Same batched upsert as the language helper above, keyed only by IDEMBALAGEM. For an
        /// existing packaging the stored PRECOUNITARIO is copied onto the received object before
        /// the update, so this stage never changes a stored unit price; the change is made on the
        /// array element itself.
        /// </summary>
        private bool UpdateMobileEmbalagens(object[] objetoOrigem, string tabela)
        {
            Boolean retorno = false;
            if (objetoOrigem != null && objetoOrigem.Count() > 0)
            {
                try
                {
                    SQLiteDatabase sql = new SQLiteDatabase(tabela);
                    EMBALAGENS embalagens = new EMBALAGENS();
                    try
                    {
                        sql.AllowBulkInsert = true;

                        EmbalagensWebServiceWrapper embalagensWebService;
                        int rows = 0;

                        for (int i = 0; i < objetoOrigem.Count(); i++)
                        {
                            if (rows == _rows)
                            {
                                sql.Flush();
                                sql = new SQLiteDatabase(tabela);
                                sql.AllowBulkInsert = true;
                                rows = 0;
                            }

                            embalagensWebService = (EmbalagensWebServiceWrapper)objetoOrigem[i];
                            if (embalagens.AddOrUpdate(embalagensWebService.IDEMBALAGEM) == 0)
                            {
                                sql.Insert(objetoOrigem[i], false, false);
                            }
                            else
                            {
                                var embalagem = embalagens.ObterEmbalagem(embalagensWebService.IDEMBALAGEM);
                                embalagensWebService.PRECOUNITARIO = embalagem.PRECOUNITARIO;
                                sql.Update(embalagensWebService, false);
                            }

                            rows++;
                        }
                        retorno = true;
                    }

                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally 
                    {
                        sql.Flush();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Writes one chunk of formulas as SQL text through the caller's connection and open
        /// transaction. A formula whose code is not in the local list is inserted with IDFORMULA
        /// set to its code; one that is found is marked PROCESSADO and updated through the
        /// template. Returns false for null or empty input, and on failure flushes the connection
        /// and rethrows.
        /// </summary>
        private bool UpdateMobileFormulas(object[] objetoOrigem, ref List<ListaFormulaWrapper> lstFormulasCadastradas, DataContext.SQLiteDatabase dbsqlite)
        {
            bool retorno = false;

            if (objetoOrigem != null && objetoOrigem.Count() > 0)
            {
                try
                {
                    FormulaWebServiceWrapper formula;
                    string sql;
                    // The WHERE clause resolves the local IDFORMULA from CODIGOFORMULA and matches
                    // only rows with PERSONALIZADA = 0. Example: if the local row with that code
                    // has PERSONALIZADA = 1, the subquery returns nothing and the UPDATE changes
                    // no row.
                    string strSQLUpdate = @"   UPDATE      [FORMULAS]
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
                    // :CODIGOFORMULA appears twice, filling both IDFORMULA and CODIGOFORMULA,
                    // which is why the existence check compares the list's IDFORMULA with the
                    // received CODIGOFORMULA. Example: code 5012 inserts a row with IDFORMULA
                    // 5012.
                    string sqlIsertFormulas = @"INSERT INTO [FORMULAS] 	([IDFORMULA], [CODIGOFORMULA], [IDLINHATINTA], [IDTIPOCOR], [IDGRUPOCOR], [IDTIPOFORMULA], [IDMONTADORA], [PERSONALIZADA], [CODIGOINTERNO], [CODIGOUNIVERSAL], [ANOINICIAL], [ANOFINAL], [QUANTIDADECAMADAS], [PESOCOR], [PESOFORMULA], [VOLUMEMINIMO], [LIBERADA], [VERSAO], [IDFORMULAPAI], [VOLUME], [LIBERADOPOR], [DESENVOLVIDOPOR], [DATACADASTRO], [DATAATUALIZACAO]) 
                                                    VALUES 					(:CODIGOFORMULA, :CODIGOFORMULA, :IDLINHATINTA, :IDTIPOCOR, :IDGRUPOCOR, :IDTIPOFORMULA, :IDMONTADORA, :PERSONALIZADA, :CODIGOINTERNO, :CODIGOUNIVERSAL, :ANOINICIAL, :ANOFINAL, :QUANTIDADECAMADAS, :PESOCOR, :PESOFORMULA, :VOLUMEMINIMO, :LIBERADA, :VERSAO, :IDFORMULAPAI, :VOLUME, :LIBERADOPOR, :DESENVOLVIDOPOR, :DATACADASTRO, :DATAATUALIZACAO)";

                    for (int i = 0; i < objetoOrigem.Count(); i++)
                    {
                        formula = (FormulaWebServiceWrapper)objetoOrigem[i];

                        // An empty list, whether the local table started empty or every entry was
                        // pruned, sends each formula to the insert branch without a scan.
                        if (lstFormulasCadastradas.Count == 0)
                        {
                            sql=ImportacaoFormulas(formula, sqlIsertFormulas);
                            executarScript(dbsqlite, sql);                          
                        }
                        else if (lstFormulasCadastradas.Exists(x => x.IDFORMULA == formula.CODIGOFORMULA) == false)
                        {
                            sql = ImportacaoFormulas(formula, sqlIsertFormulas);
                            executarScript(dbsqlite, sql);
                        }
                        else
                        {
                            // FirstOrDefault finds an entry here because Exists just matched the
                            // same predicate; the mark lets Atualizar remove it in its next
                            // pruning pass.
                            lstFormulasCadastradas.FirstOrDefault(x => x.IDFORMULA == formula.CODIGOFORMULA).PROCESSADO = true;
                            // Unlike the insert path, values are bound by UpdatePrepare, and the
                            // statement text gets a trailing separator before it is executed.
                            sql = dbsqlite.UpdatePrepare(objetoOrigem[i], strSQLUpdate);
                            executarScript(dbsqlite, sql + "; ");
                        }
                    }

                    retorno = true;
                }
                catch (Exception ex)
                {
                    dbsqlite.Flush();
                    throw ex;
                }
            }
            else
            {
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Upserts one chunk of customer formulas keyed by CODIGOFORMULA. New rows get consecutive
        /// IDFORMULACLIENTE values starting from GetNextIdFormula; existing rows get their stored
        /// id written onto the received object before Update. Example: if the table's highest ROWID
        /// is 120 and the chunk has three new codes, they get 121, 122 and 123.
        /// </summary>
        private bool UpdateMobileFormulasCliente(object[] objetoOrigem, string tabela)
        {
            Boolean retorno = false;
            if (objetoOrigem != null && objetoOrigem.Count() > 0)
            {
                try
                {
                    SQLiteDatabase sql = new SQLiteDatabase(tabela);
                    FORMULASCLIENTE formulasCliente = new FORMULASCLIENTE();
                    try
                    {
                        sql.AllowBulkInsert = true;

                        // Read once per chunk, before any insert of that chunk; later ids within
                        // the chunk come from the local counter, not from the table.
                        int IdFormula = GetNextIdFormula(tabela);

                        for (int i = 0; i < objetoOrigem.Count(); i++)
                        {
                            if (formulasCliente.AddOrUpdate(((FormulaClienteWebServiceWrapper)objetoOrigem[i]).CODIGOFORMULA) == 0)
                            {
                                ((FormulaClienteWebServiceWrapper)objetoOrigem[i]).IDFORMULACLIENTE = IdFormula;
                                sql.Insert(objetoOrigem[i], false, false);
                                // Advances only on inserts, so updates between them leave no gaps
                                // in the assigned ids.
                                IdFormula++;
                            }
                            else
                            {
                                FormulaClienteWebServiceWrapper formulaClienteWS = (FormulaClienteWebServiceWrapper)objetoOrigem[i];

                                formulaClienteWS.IDFORMULACLIENTE = formulasCliente.GetIdFormula(formulaClienteWS.CODIGOFORMULA);
                                sql.Update(objetoOrigem[i], false);
                            }



                        }
                        retorno = true;
                    }

                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally 
                    {
                        sql.Flush();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Writes one chunk of formula texts through the caller's connection, choosing insert or
        /// update against the snapshot of (IDFORMULA, IDIDIOMA) pairs. The insert stores the
        /// received IDFORMULA as it is, while the update resolves the local IDFORMULA from FORMULAS
        /// by code with PERSONALIZADA = 0, so texts of customised formulas are left as they are.
        /// </summary>
        private bool UpdateMobileFormulasIdiomas(object[] objetoOrigem, string tabela, FORMULAS formulas, FORMULASIDIOMAS formulaIdioma, List<FormulasIdiomasWrapper> lstFormulasIdiomas, DataContext.SQLiteDatabase dbsqlite)
        {
            Boolean retorno = false;
            if (objetoOrigem != null && objetoOrigem.Count() > 0)
            {
                try
                {
                    FormulasIdiomasWebServiceWrapper formulaIdiomaWS;
                    string sqlInsertPrepare = @"INSERT INTO [FORMULASIDIOMAS] ([IDFORMULA], [IDIDIOMA], [DESCRICAO], [OBSPRODUCAO], [OBSUSO], [OBSGERAL], [DATAATUALIZACAO]) 
                                                VALUES (:IDFORMULA, :IDIDIOMA, :DESCRICAO, :OBSPRODUCAO, :OBSUSO, :OBSGERAL, :DATAATUALIZACAO)";
                    string strSQLUpdate = @"   UPDATE 	[FORMULASIDIOMAS] 
                                                    SET 	[DESCRICAO] = :DESCRICAO, [OBSPRODUCAO] = :OBSPRODUCAO, [OBSUSO] = :OBSUSO, [OBSGERAL] = :OBSGERAL, [DATAATUALIZACAO] = :DATAATUALIZACAO 
                                                    WHERE 	[IDFORMULA] = ( SELECT  FORMULAS.IDFORMULA 
											                                                    FROM    FORMULAS
											                                                    WHERE   FORMULAS.CODIGOFORMULA = :IDFORMULA
											                                                    AND     FORMULAS.PERSONALIZADA = 0)
                                                    AND 	[IDIDIOMA] = :IDIDIOMA";

                    for (int i = 0; i < objetoOrigem.Count(); i++)
                    {
                        formulaIdiomaWS = (FormulasIdiomasWebServiceWrapper)objetoOrigem[i];

                        // The decision is made against the snapshot loaded before the loop. A row
                        // inserted earlier in this same run is not in the list, so a duplicate key
                        // arriving later in the payload takes the insert branch again and fails
                        // the update.
                        if (lstFormulasIdiomas.Exists(x => x.IDFORMULA == formulaIdiomaWS.IDFORMULA && x.IDIDIOMA == formulaIdiomaWS.IDIDIOMA) == false)
                        {
                            executarScript(dbsqlite, dbsqlite.InsertPrepare(formulaIdiomaWS, sqlInsertPrepare));
                        }
                        else
                        {
                            executarScript(dbsqlite, dbsqlite.UpdatePrepare(formulaIdiomaWS, strSQLUpdate) + "; ");
                        }
                    }
                    retorno = true;
                }
                catch (Exception ex)
                {
                    // Flushes before rethrowing; Atualizar has no catch, so the failure ends the
                    // whole update.
                    dbsqlite.Flush();
                    throw ex;
                }
            }
            else
            {
                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// Upserts customer formula texts in batches of 199 rows. Each row's IDFORMULACLIENTE
        /// arrives holding a customer formula code and is replaced with the local id from
        /// FORMULASCLIENTE before the existence check, so this stage depends on the customer
        /// formula stage having run first. The modified object is what gets inserted or updated.
        /// </summary>
        private bool UpdateMobileFormulasClienteIdiomas(object[] objetoOrigem, string tabela)
        {
            Boolean retorno = false;
            if (objetoOrigem != null && objetoOrigem.Count() > 0)
            {
                try
                {
                    SQLiteDatabase sql = new SQLiteDatabase(tabela);
                    FORMULASCLIENTE formulasCliente = new FORMULASCLIENTE();
                    FORMULASCLIENTEIDIOMAS formulasClienteIdiomas = new FORMULASCLIENTEIDIOMAS();
                    try
                    {
                        sql.AllowBulkInsert = true;
                        FormulasClienteIdiomaWebServiceWrapper formulaClienteIdiomaWS;
                        int rows = 0;

                        for (int i = 0; i < objetoOrigem.Count(); i++)
                        {
                            if (rows == _rows)
                            {
                                sql.Flush();
                                sql = new SQLiteDatabase(tabela);
                                sql.AllowBulkInsert = true;
                                rows = 0;
                            }

                            formulaClienteIdiomaWS = (FormulasClienteIdiomaWebServiceWrapper)objetoOrigem[i];
                            // Must come before AddOrUpdate: both the pair check and the written
                            // row use the translated id.
                            formulaClienteIdiomaWS.IDFORMULACLIENTE = formulasCliente.GetIdFormula(formulaClienteIdiomaWS.IDFORMULACLIENTE);

                            if (formulasClienteIdiomas.AddOrUpdate(formulaClienteIdiomaWS.IDFORMULACLIENTE, formulaClienteIdiomaWS.IDIDIOMA) == 0)
                            {
                                sql.Insert(objetoOrigem[i], false, false);
                            }
                            else
                            {
                                sql.Update(objetoOrigem[i],false);
                            }

                            rows++;
                        }

                        retorno = true;
                    }

                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally 
                    {
                        sql.Flush();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Writes one chunk of base-color amounts through the caller's connection against a
        /// snapshot of (IDFORMULA, IDBASECOR) pairs. Inserts take the received IDFORMULA directly,
        /// which lines up with imported formulas because the formula insert stores the code as
        /// IDFORMULA; updates resolve the id by code and only touch formulas with PERSONALIZADA =
        /// 0.
        /// </summary>
        private bool UpdateMobileBasesFormulas(object[] objetoOrigem, string tabela, List<BasesFormulasWrapper> lstBasesExistentes, DataContext.SQLiteDatabase dbsqlite)
        {
            Boolean retorno = false;
            if (objetoOrigem != null && objetoOrigem.Count() > 0)
            {
                try
                {
                    BasesFormulasWebServiceWrapper baseFormulaWS;
                    string strSQL = @"INSERT INTO [BASESFORMULAS] ([IDFORMULA], [IDBASECOR], [ORDEMPESAGEM], [CAMADA], [QUANTIDADEBASECOR]) 
                                                VALUES (:IDFORMULA, :IDBASECOR, :ORDEMPESAGEM, :CAMADA, :QUANTIDADEBASECOR)";
                    string strSQLUpdate = @"   UPDATE  [BASESFORMULAS] 
                                                    SET     [ORDEMPESAGEM] = :ORDEMPESAGEM, [CAMADA] = :CAMADA, [QUANTIDADEBASECOR] = :QUANTIDADEBASECOR 
                                                    WHERE   [IDFORMULA] = (SELECT  FORMULAS.IDFORMULA
                                                                           FROM    FORMULAS
                                                                           WHERE   FORMULAS.CODIGOFORMULA = :IDFORMULA
                                                                           AND     FORMULAS.PERSONALIZADA = 0) 
                                                    AND     [IDBASECOR] = :IDBASECOR";

                    for (int i = 0; i < objetoOrigem.Count(); i++)
                    {
                        baseFormulaWS = (BasesFormulasWebServiceWrapper)objetoOrigem[i];

                        if (lstBasesExistentes.Exists(x => x.IDFORMULA == baseFormulaWS.IDFORMULA && x.IDBASECOR == baseFormulaWS.IDBASECOR) == false)
                        {
                            executarScript(dbsqlite, dbsqlite.InsertPrepare(baseFormulaWS, strSQL));
                        }
                        else
                        {
                            executarScript(dbsqlite, dbsqlite.UpdatePrepare(baseFormulaWS, strSQLUpdate) + "; ");
                        }
                    }
                    retorno = true;
                }
                catch (Exception ex)
                {
                    dbsqlite.Flush();
                    throw ex;
                }
            }
            else
            {
                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// Upserts customer base-color amounts in batches of 199 rows, keyed by the
        /// (IDFORMULACLIENTE, IDBASECOR) pair. As with customer texts, the received
        /// IDFORMULACLIENTE holds a code and is turned into the local id from FORMULASCLIENTE
        /// before the pair check.
        /// </summary>
        private bool UpdateMobileBasesFormulasCliente(object[] objetoOrigem, string tabela)
        {
            Boolean retorno = false;
            if (objetoOrigem != null && objetoOrigem.Count() > 0)
            {
                try
                {
                    SQLiteDatabase sql = new SQLiteDatabase(tabela);
                    FORMULASCLIENTE formulasCliente = new FORMULASCLIENTE();
                    BASESFORMULASCLIENTE basesFormulasCliente = new BASESFORMULASCLIENTE();
                    try
                    {
                        sql.AllowBulkInsert = true;
                        BasesFormulasClienteWebServiceWrapper basesFormulasWrapper;
                        int rows = 0;

                        for (int i = 0; i < objetoOrigem.Count(); i++)
                        {
                            if (rows == _rows)
                            {
                                sql.Flush();
                                sql = new SQLiteDatabase(tabela);
                                sql.AllowBulkInsert = true;
                                rows = 0;
                            }

                            basesFormulasWrapper = (BasesFormulasClienteWebServiceWrapper) objetoOrigem[i];
                            // Must precede the pair check, since the DAO looks up the translated
                            // id, not the received code.
                            basesFormulasWrapper.IDFORMULACLIENTE = formulasCliente.GetIdFormula(basesFormulasWrapper.IDFORMULACLIENTE);

                            if (basesFormulasCliente.AddOrUpdate(basesFormulasWrapper.IDFORMULACLIENTE, basesFormulasWrapper.IDBASECOR) == 0)
                            {
                                sql.Insert(objetoOrigem[i],false,false);
                            }
                            else
                            {
                                sql.Update(objetoOrigem[i],false);
                            }

                            rows++;
                        }
                        retorno = true;
                    }

                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally 
                    {
                        sql.Flush();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Writes one chunk of model-formula links through the caller's connection with its Insert
        /// and Update calls instead of SQL text. The existence check matches model, formula and
        /// automaker together against the snapshot. The first Insert in a chunk gets false as its
        /// second argument and later ones true, Update keeps its own flag, and both flags start at
        /// false again for every chunk.
        /// </summary>
        private bool UpdateMobileModelosFormulas(object[] objetoOrigem, string tabela, List<ModelosFormulaWrapper> lstModelosCadastrados, DataContext.SQLiteDatabase dbsqlite)
        {
            Boolean retorno = false;

            bool parametrizedInsert = false;
            bool parametrizedUpdate = false;

            if (objetoOrigem != null && objetoOrigem.Count() > 0)
            {
                try
                {
                    ModelosFormulaWebServiceWrapper modelosFormulas;

                    dbsqlite.AllowBulkInsert = true;

                    objetoOrigem.ToList().ForEach(item =>
                     {
                         // The lambda overwrites the outer variable for each item, and the Exists
                         // predicate reads it in the same iteration.
                         modelosFormulas = (ModelosFormulaWebServiceWrapper)item;

                         if (lstModelosCadastrados.Exists(x => x.IDMODELO == modelosFormulas.IDMODELOMONTADORA &&
                                                               x.IDFORMULA == modelosFormulas.IDFORMULA &&
                                                               x.IDMONTADORA == modelosFormulas.IDMONTADORA) == false)
                         {
                             dbsqlite.Insert(item, parametrizedInsert, false);
                             parametrizedInsert = true;
                         }
                         else
                         {
                             dbsqlite.Update(item, parametrizedUpdate);
                             parametrizedUpdate = true;
                         }
                     });

                    retorno = true;
                }
                catch (Exception ex)
                {
                    dbsqlite.Flush();
                    throw ex;
                }
            }
            else
            {
                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// Returns the highest id (the table's ROWID) + 1, so gaps left by deleted rows are never
        /// reused. An empty table gives 1.
        /// </summary>
        private int GetNextIdFormula(string tabela)
        {
            int id = 1;

            SQLiteDatabase sql = new SQLiteDatabase(tabela);
            IDataReader dr = sql.GetDataReader("SELECT IFNULL(MAX(ROWID),0) + 1 AS TOTAL FROM " + tabela);

            // The aggregate query returns one row, so the loop runs once; the initial 1 stands
            // only if no row comes back.
            while (dr.Read())
            {
                id = Convert.ToInt32(dr["TOTAL"]);
            }

            dr.Close();
            // Closes its own connection, which is separate from the one the caller writes through.
            sql.CloseConnection();

            return id;
        }

        #endregion

        /// <summary>
        /// Failures from Execute are rethrown, which aborts the calling chunk method. That method
        /// flushes what the chunks wrote, which releases the connection, and passes the failure on.
        /// </summary>
        private void executarScript(DataContext.SQLiteDatabase dbsqlite, string strSQL)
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
        /// Commits and immediately begins a new transaction, so the caller still holds an open one
        /// for its final commitTransaction after the loop.
        /// </summary>
        private void transaction(DataContext.SQLiteDatabase dbsqlite)
        {
            dbsqlite.commitTransaction();
            dbsqlite.initTransaction();
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, for example
        /// d'água becomes d''água; null yields an empty string, which the callers wrap as ''.
        /// </summary>
        private static string EscaparTexto(object valor)
        {
            return valor == null ? string.Empty : valor.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Builds a ready-to-run statement by plain text replacement of each :NAME placeholder with
        /// the formula's value. String.Replace changes every occurrence, so a placeholder used
        /// twice gets the same value in both places. Numbers go in unquoted, text is quoted and
        /// escaped, and dates use a fixed format.
        /// </summary>
        public string ImportacaoFormulas(FormulaWebServiceWrapper formula, string strSQL)
        {
            strSQL = strSQL.Replace(":CODIGOFORMULA", formula.CODIGOFORMULA.ToString());
            strSQL = strSQL.Replace(":IDLINHATINTA", formula.IDLINHATINTA.ToString());
            strSQL = strSQL.Replace(":IDTIPOCOR", formula.IDTIPOCOR.ToString());
            strSQL = strSQL.Replace(":IDGRUPOCOR", formula.IDGRUPOCOR.ToString());
            strSQL = strSQL.Replace(":IDTIPOFORMULA", formula.IDTIPOFORMULA.ToString());
            strSQL = strSQL.Replace(":IDMONTADORA", formula.IDMONTADORA.ToString());
            strSQL = strSQL.Replace(":PERSONALIZADA", formula.PERSONALIZADA.ToString());
            strSQL = strSQL.Replace(":CODIGOINTERNO", formula.CODIGOINTERNO == null ? "''" : "'" + EscaparTexto(formula.CODIGOINTERNO) + "'");
            strSQL = strSQL.Replace(":CODIGOUNIVERSAL", "'" + EscaparTexto(formula.CODIGOUNIVERSAL) + "'");
            strSQL = strSQL.Replace(":ANOINICIAL", formula.ANOINICIAL.ToString());
            strSQL = strSQL.Replace(":ANOFINAL", formula.ANOFINAL.ToString());
            strSQL = strSQL.Replace(":QUANTIDADECAMADAS", formula.QUANTIDADECAMADAS.ToString());
            // Decimal values are formatted with the current culture and any comma becomes a dot,
            // so under a culture that writes 12,5 the statement receives 12.5.
            strSQL = strSQL.Replace(":PESOCOR", formula.PESOCOR.ToString().Replace(",", "."));
            strSQL = strSQL.Replace(":PESOFORMULA", formula.PESOFORMULA.ToString().Replace(",", "."));
            // VOLUMEMINIMO must be replaced before VOLUME: the text :VOLUME is a prefix of
            // :VOLUMEMINIMO, so the reverse order would leave the value of VOLUME followed by
            // MINIMO in its place.
            strSQL = strSQL.Replace(":VOLUMEMINIMO", formula.VOLUMEMINIMO.ToString().Replace(",", "."));
            // The boolean is written as 1 or 0 rather than as text.
            strSQL = strSQL.Replace(":LIBERADA", (formula.LIBERADA == true) ? "1" : "0");
            strSQL = strSQL.Replace(":VERSAO", "'" + EscaparTexto(formula.VERSAO) + "'");
            strSQL = strSQL.Replace(":IDFORMULAPAI", formula.IDFORMULAPAI.ToString());
            strSQL = strSQL.Replace(":VOLUME", formula.VOLUME.ToString().Replace(",", "."));
            strSQL = strSQL.Replace(":LIBERADOPOR", (formula.LIBERADOPOR == null ? "''" : "'" + EscaparTexto(formula.LIBERADOPOR) + "'"));
            strSQL = strSQL.Replace(":DESENVOLVIDOPOR", (formula.DESENVOLVIDOPOR == null ? "''" : "'" + EscaparTexto(formula.DESENVOLVIDOPOR) + "'"));

            // Dates are written as quoted text in year-month-day order with 24-hour time, which
            // does not depend on the current culture.
            strSQL = strSQL.Replace(":DATACADASTRO", "'" + Convert.ToDateTime(formula.DATACADASTRO).ToString("yyyy-MM-dd HH:mm:ss") + "'");
            strSQL = strSQL.Replace(":DATAATUALIZACAO", "'" + Convert.ToDateTime(formula.DATAATUALIZACAO).ToString("yyyy-MM-dd HH:mm:ss") + "'");

            return strSQL;
        }
    }
}
