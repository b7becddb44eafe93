using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Business.BLL;
using Business.Commom;
using Model.Wrappers;
using Xunit;

namespace ZenveVik.Tests
{
    public class AtualizacaoTests
    {
        /// <summary>The stand-in web service of stubs/, at the address the settings name.</summary>
        private sealed class Servidor : IDisposable
        {
            private readonly ServiceHost _host = ServiceMobileServer.Program.Iniciar(ConfigurationManager.AppSettings["serviceInternet"],
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados.json"));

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
            ws.ProgressoMudou += (s, e) => textos.Add(e.ProgressText);
            ws.Atualizar();
            return textos;
        }

        private static void SalvarEmpresa()
        {
            new EmpresaBLL().Salvar(new EmpresaWrapper { CNPJ = "12345678000199", RazaoSocial = "TINTAS TESTE", Email = "a@b.com", ConfirmacaoEmail = "a@b.com", Telefone = "1130000000" });
        }

        [Fact]
        public void AtualizarTrazOCatalogoDoServidor()
        {
            using (var banco = new BancoTeste())
            using (var servidor = new Servidor())
            {
                SalvarEmpresa();

                List<string> textos = Atualizar();

                Assert.Contains("Fórmulas", textos);
                Assert.Contains("Eventos Custos", textos);
                Assert.Equal("Atualização Concluída !", textos.Last());
                Assert.Equal(DateTime.Now.ToShortDateString(), new ConfiguracoesBLL().ObterValorChave("DataAtualizacao").VALOR);
                Assert.Equal("0", new ConfiguracoesBLL().ObterValorChave("ContemCargaInicial").VALOR);

                var lista = new ListaFormulaBLL(false).ObterTodos();
                Assert.Equal(new[] { "BRANCO ALPINO", "CINZA GRAFITE" }, lista.Select(x => x.DESCRICAO).OrderBy(x => x));
                Assert.Equal("UNO", lista.Single(x => x.IDFORMULA == 1).MODELO);
                Assert.Equal("AZUL DA LOJA", Assert.Single(new ListaFormulaBLL(true).ObterTodos()).DESCRICAO);

                var formulaBLL = new FormulaBLL(false);
                formulaBLL._formula = formulaBLL.ObterFormula(new FormulaWrapper { IDFORMULA = 1 });
                formulaBLL._embalagem = new EmbalagemBLL().ObterTodos().Single(x => x.IDEMBALAGEM == 1);
                formulaBLL._volumeEmbalagem = 4;
                formulaBLL.ObterBasesFormulas();
                formulaBLL.CalcularTotais();
                Assert.Equal(new[] { 2857.1, 1428.6 }, formulaBLL._listaBasesFormulas.OrderBy(x => x.ORDEMPESAGEM).Select(x => x.QUANTIDADEBASECOR));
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
                banco.Executar("UPDATE FORMULASIDIOMAS SET DESCRICAO = 'ALTERADA'; UPDATE BASESFORMULAS SET QUANTIDADEBASECOR = '1'; UPDATE CONFIGURACOES SET VALOR = '' WHERE CHAVE = 'DataAtualizacao'");
                string[] tabelas = { "FORMULAS", "FORMULASIDIOMAS", "BASESFORMULAS", "MODELOSMONTADORASFORMULAS", "BASESCORES", "LINHASTINTASIDIOMAS", "EMBALAGENS", "FORMULASCLIENTE", "FORMULASCLIENTEIDIOMAS", "BASESFORMULASCLIENTE", "EVENTOSCUSTOS" };
                var contagem = tabelas.Select(x => banco.Valor("SELECT COUNT(*) FROM " + x)).ToList();

                Atualizar();

                Assert.Equal(contagem, tabelas.Select(x => banco.Valor("SELECT COUNT(*) FROM " + x)));
                Assert.Equal(new[] { "BRANCO ALPINO", "CINZA GRAFITE" }, new ListaFormulaBLL(false).ObterTodos().Select(x => x.DESCRICAO).OrderBy(x => x));
                Assert.Equal("500", banco.Valor("SELECT QUANTIDADEBASECOR FROM BASESFORMULAS WHERE IDFORMULA = 1 AND IDBASECOR = 10"));
            }
        }

        [Fact]
        public void ServidorForaDoArNaoMudaNada()
        {
            using (var banco = new BancoTeste())
            {
                SalvarEmpresa();

                List<string> textos = Atualizar();

                Assert.Contains("Servidor de atualização de dados não disponível, verifique sua conexão ...", textos);
                Assert.Equal("", new ConfiguracoesBLL().ObterValorChave("DataAtualizacao").VALOR);
                Assert.Equal("0", banco.Valor("SELECT COUNT(*) FROM FORMULAS"));
            }
        }
    }
}
