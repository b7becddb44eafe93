/*
 * Runs the program's full data update against a local WCF host that serves a JSON data file, each
 * test on a fresh temporary database from BancoTeste. Servidor starts the host, optionally after
 * editing a copy of the file, and Atualizar drives WebServiceMobileBLL while collecting its
 * progress texts. Every test here creates BancoTeste before Servidor, and that order is needed:
 * the edited copy is written to the current directory, which BancoTeste has pointed at its
 * temporary folder. The tests then read results back through the business classes and raw SQL,
 * including failure paths where the update date must stay empty.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Business.BLL;
using Business.Commom;
using Model.Wrappers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZenveVik.Tests
{
    public class AtualizacaoTests
    {
        /// <summary>
        /// The stand-in web service of stubs/, at the address the settings name, serving its data
        /// file or a copy of it changed by the test.
        /// </summary>
        private sealed class Servidor : IDisposable
        {
            private readonly ServiceHost _host;

            /// <summary>
            /// When alterar is null, the data file beside the test assembly is served unchanged.
            /// Otherwise a parsed copy is handed to alterar, and the edited result is served
            /// instead.
            /// </summary>
            public Servidor(Action<JObject> alterar = null)
            {
                string arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados.json");
                if (alterar != null)
                {
                    JObject dados = JObject.Parse(File.ReadAllText(arquivo));
                    alterar(dados);
                    // The edited copy goes to the current directory, the temporary folder of the
                    // test's BancoTeste. The file in the base directory is never overwritten, so
                    // the next test starts from it again.
                    arquivo = Path.Combine(Environment.CurrentDirectory, "dados.json");
                    File.WriteAllText(arquivo, dados.ToString());
                }
                // The returned host is kept only so Dispose can end it.
                _host = ServiceMobileServer.Program.Iniciar(ConfigurationManager.AppSettings["serviceInternet"], arquivo);
            }

            // Close would wait for the client's open connection.
            public void Dispose()
            {
                _host.Abort();
            }
        }

        /// <summary>As MainUpDateDataBase does it; returns the progress texts.</summary>
        private static List<string> Atualizar()
        {
            var textos = new List<string>();
            var ws = new WebServiceMobileBLL();
            // The handler is attached before Atualizar runs, so the progress texts land in the
            // list in the order they were raised. The tests read the last entry as the completion
            // message.
            ws.ProgressoMudou += (s, e) => textos.Add(e.ProgressText);
            ws.Atualizar();
            return textos;
        }

        private static void SalvarEmpresa()
        {
            // Every test below that runs an update stores this company first, through the same BLL
            // the program uses.
            new EmpresaBLL().Salvar(new EmpresaWrapper { CNPJ = "12345678000199", RazaoSocial = "TINTAS TESTE", Email = "a@b.com", ConfirmacaoEmail = "a@b.com", Telefone = "1130000000" });
        }

        [Fact]
        public void AtualizarTrazOCatalogoDoServidor()
        {
            using (var banco = new BancoTeste())
            using (var servidor = new Servidor())
            {
                SalvarEmpresa();
                // A customer formula of another code whose id follows a deleted one.
                banco.Executar("INSERT INTO FORMULASCLIENTE (IDFORMULACLIENTE, CODIGOFORMULA, PERSONALIZADA) VALUES (2, 500, 1)");

                List<string> textos = Atualizar();

                Assert.Contains("Fórmulas", textos);
                Assert.Contains("Eventos Custos", textos);
                Assert.Equal("Atualização Concluída !", textos.Last());
                // A successful run stamps DataAtualizacao with today's short date in the current
                // culture and sets ContemCargaInicial to "0".
                Assert.Equal(DateTime.Now.ToShortDateString(), new ConfiguracoesBLL().ObterValorChave("DataAtualizacao").VALOR);
                Assert.Equal("0", new ConfiguracoesBLL().ObterValorChave("ContemCargaInicial").VALOR);

                var lista = new ListaFormulaBLL(false).ObterTodos();
                Assert.Equal(new[] { "BRANCO ALPINO", "CINZA GRAFITE" }, lista.Select(x => x.DESCRICAO).OrderBy(x => x));
                Assert.Equal("UNO", lista.Single(x => x.IDFORMULA == 1).MODELO);
                Assert.Equal("AZUL DA LOJA", Assert.Single(new ListaFormulaBLL(true).ObterTodos()).DESCRICAO);
                // Two rows are expected: the preinserted customer formula of code 500 and the one
                // the update brings. Only the second is listed by ListaFormulaBLL(true).
                Assert.Equal("2", banco.Valor("SELECT COUNT(*) FROM FORMULASCLIENTE"));

                var formulaBLL = new FormulaBLL(false);
                // The fields are set in the order the weighing page uses (formula, can, volume)
                // before ObterBasesFormulas scales the bases.
                formulaBLL._formula = formulaBLL.ObterFormula(new FormulaWrapper { IDFORMULA = 1 });
                formulaBLL._embalagem = new EmbalagemBLL().ObterTodos().Single(x => x.IDEMBALAGEM == 1);
                formulaBLL._volumeEmbalagem = 4;
                formulaBLL.ObterBasesFormulas();
                formulaBLL.CalcularTotais();
                Assert.Equal(new[] { 2857.1, 1428.6 }, formulaBLL._listaBasesFormulas.OrderBy(x => x.ORDEMPESAGEM).Select(x => x.QUANTIDADEBASECOR));
                // The bases come to 20000/7 g at 0,1 a gram and 10000/7 g at 0,2 a gram, each plus
                // 10 %. Both prices are therefore 2000/7 × 1,1, and their sum is 40000/7 × 0,1 ×
                // 1,1, about 628,57.
                Assert.Equal(40000.0 / 7 * 0.1 * 1.1, formulaBLL._TotalBases, 6);
                Assert.Equal(22, formulaBLL._TotalEmbalagem, 6);
                Assert.Equal("FRETE", Assert.Single(new EventoCustoBLL().ObterDados()).DESCRICAO);
            }
        }

        [Fact]
        public void SegundaAtualizacaoAtualizaSemDuplicar()
        {
            using (var banco = new BancoTeste())
            using (var servidor = new Servidor())
            {
                SalvarEmpresa();
                Atualizar();
                // Descriptions and base quantities are spoiled so the second run must overwrite
                // them. DataAtualizacao is cleared to the empty value a database holds before any
                // successful update, as ServidorForaDoArNaoMudaNada shows.
                banco.Executar("UPDATE FORMULASIDIOMAS SET DESCRICAO = 'ALTERADA'; UPDATE BASESFORMULAS SET QUANTIDADEBASECOR = '1'; UPDATE CONFIGURACOES SET VALOR = '' WHERE CHAVE = 'DataAtualizacao'");
                string[] tabelas = { "FORMULAS", "FORMULASIDIOMAS", "BASESFORMULAS", "MODELOSMONTADORASFORMULAS", "BASESCORES", "LINHASTINTASIDIOMAS", "EMBALAGENS", "FORMULASCLIENTE", "FORMULASCLIENTEIDIOMAS", "BASESFORMULASCLIENTE", "EVENTOSCUSTOS" };
                // Row counts of every table the update fills are taken after the first run; the
                // second run must leave each one unchanged.
                var contagem = tabelas.Select(x => banco.Valor("SELECT COUNT(*) FROM " + x)).ToList();

                Atualizar();

                Assert.Equal(contagem, tabelas.Select(x => banco.Valor("SELECT COUNT(*) FROM " + x)));
                Assert.Equal(new[] { "BRANCO ALPINO", "CINZA GRAFITE" }, new ListaFormulaBLL(false).ObterTodos().Select(x => x.DESCRICAO).OrderBy(x => x));
                // The spoiled quantity of base 10 in formula 1 is back to the served value, so
                // existing rows are updated rather than skipped.
                Assert.Equal("500", banco.Valor("SELECT QUANTIDADEBASECOR FROM BASESFORMULAS WHERE IDFORMULA = 1 AND IDBASECOR = 10"));
            }
        }

        [Fact]
        public void TabelasDaEmpresaSemLinhasDaEmpresa()
        {
            using (var banco = new BancoTeste())
            using (var servidor = new Servidor(dados => dados["empresas"][0]["tabelas"]["empresalinha"] = new JArray()))
            {
                SalvarEmpresa();

                Atualizar();

                Assert.Equal("FRETE", Assert.Single(new EventoCustoBLL().ObterDados()).DESCRICAO);
                Assert.Equal("2", banco.Valor("SELECT COUNT(*) FROM BASESCORESPRECOS"));
                Assert.Equal("AZUL DA LOJA", Assert.Single(new ListaFormulaBLL(true).ObterTodos()).DESCRICAO);
            }
        }

        [Fact]
        public void LinhaQueFalhaNaoAvancaAData()
        {
            using (var banco = new BancoTeste())
            {
                SalvarEmpresa();
                // A formula's description sent twice: the second insert fails on the key.
                using (new Servidor(dados => ((JArray)dados["catalogo"]["formulasidiomaselsato"]).Insert(1, dados["catalogo"]["formulasidiomaselsato"][0].DeepClone())))
                {
                    // Here the update throws instead of reporting a progress text; ThrowsAny
                    // accepts any exception type.
                    Assert.ThrowsAny<Exception>(() => Atualizar());
                }
                // A failed run leaves DataAtualizacao at the empty value, so the update is not
                // recorded as done.
                Assert.Equal("", new ConfiguracoesBLL().ObterValorChave("DataAtualizacao").VALOR);

                // A cost event the database refuses.
                banco.Executar("CREATE TRIGGER RECUSA AFTER INSERT ON EVENTOSCUSTOS BEGIN SELECT RAISE(ABORT, 'recusado'); END;");
                using (new Servidor())
                {
                    Assert.ThrowsAny<Exception>(() => Atualizar());
                }
                Assert.Equal("", new ConfiguracoesBLL().ObterValorChave("DataAtualizacao").VALOR);
            }
        }

        [Fact]
        public void ImportacaoDeFormulaGravaOsTextosComoVieram()
        {
            using (var banco = new BancoTeste())
            {
                var cadastradas = new List<ListaFormulaWrapper>();
                var dbsqlite = new DataContext.SQLiteDatabase("FORMULAS");
                var formula = new Business.ServiceMobile.FormulaWebServiceWrapper { CODIGOFORMULA = 7, CODIGOUNIVERSAL = "BR-07", VOLUMEMINIMO = "0,25", LIBERADA = true, DESENVOLVIDOPOR = "D'ÁVILA", DATAATUALIZACAO = "2026-01-05 08:00:00" };

                // The wrapper's strings are given as they arrive from the service: a text holding
                // an apostrophe and a volume with a decimal comma.
                Assert.True(new ProcessaImportacaoFormulaBLL().UpdateMobileFormulas(new object[] { formula }, ref cadastradas, ref dbsqlite));

                Assert.Equal("D'ÁVILA", banco.Valor("SELECT DESENVOLVIDOPOR FROM FORMULAS WHERE IDFORMULA = 7 AND CODIGOFORMULA = 7"));
                // The volume stays the text "0,25"; no number conversion is applied on import.
                Assert.Equal("0,25", banco.Valor("SELECT VOLUMEMINIMO FROM FORMULAS"));
            }
        }

        [Fact]
        public void ServidorForaDoArNaoMudaNada()
        {
            using (var banco = new BancoTeste())
            {
                SalvarEmpresa();

                // No Servidor runs in this test, so nothing listens at the service address. The
                // update reports this in a progress text instead of throwing.
                List<string> textos = Atualizar();

                Assert.Contains("Servidor de atualização de dados não disponível, verifique sua conexão ...", textos);
                Assert.Equal("", new ConfiguracoesBLL().ObterValorChave("DataAtualizacao").VALOR);
                // Nothing is imported, and the date above stays empty.
                Assert.Equal("0", banco.Valor("SELECT COUNT(*) FROM FORMULAS"));
            }
        }
    }
}
