/*
 * Renders label previews the way the program's label selection does and checks the text that is
 * drawn. Each call creates a second AppDomain in which VisualizadorEtiqueta fills a
 * VisualizarEtiqueta and lets GerarPreview open its dialog. A timer closes that dialog, and the
 * call returns the private label text followed by the names of the forms seen. The tests seed the
 * catalog, settings and one label format, then compare the leading text lines with what those
 * settings and the formula should produce.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Business.BLL;
using Model.Wrappers;
using Xunit;
using ZenveVik.Paginas.Sistema;

namespace ZenveVik.Tests
{
    /// <summary>
    /// Drives VisualizarEtiqueta as ImpressaoSelecionarEtiqueta does, in an AppDomain of its own:
    /// ZenveVik.exe, a WPF program, is loaded only there (Mono's WCF client scans the types of
    /// every assembly loaded in its domain).
    /// </summary>
    public class VisualizadorEtiqueta : MarshalByRefObject
    {
        /// <summary>
        /// Runs GerarPreview; a timer closes the preview dialog it opens. Returns the label text
        /// the page draws and, on the next lines, the forms that were open.
        /// </summary>
        public string Visualizar(bool comFormula)
        {
            // The first stored label format is used; each test stores exactly one.
            var visualizar = new VisualizarEtiqueta { _etiqueta = new EtiquetaBLL().ObterTodos().First(), _posicao = 2, _quantidade = 0 };
            if (comFormula)
            {
                // Resin and thinner are left out, so only bases 10 and 11 reach the label.
                var formulaBLL = new FormulaBLL(false) { _desconsiderarResina = true, _desconsiderarDiluente = true };
                var formula = formulaBLL.ObterFormula(new FormulaWrapper { IDFORMULA = 1 });
                formulaBLL._formula = formula;
                formulaBLL._embalagem = new EmbalagemBLL().ObterTodos().Single(x => x.IDEMBALAGEM == 1);
                formulaBLL._volumeEmbalagem = 4;
                formulaBLL.ObterBasesFormulas();
                visualizar._formula = formula;
                visualizar._formulaBLL = formulaBLL;
                visualizar._linhaTinta = new LinhasTintasBLL().ObterLinhasTintasDisponiveis().Single(x => x.IDLINHATINTA == 1);
            }

            var janelas = new List<string>();
            // A Windows Forms timer ticks only while a message loop runs, and the modal preview
            // runs one. Each tick, 1,5 s apart, records every open form and closes all but the
            // page, which lets GerarPreview return.
            var timer = new Timer { Interval = 1500 };
            timer.Tick += (s, e) =>
            {
                foreach (Form janela in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A name can repeat if several ticks fire; the tests only check that it is
                    // contained.
                    janelas.Add(janela.GetType().Name);
                    if (janela != visualizar) janela.Close();
                }
            };
            timer.Start();
            visualizar.GerarPreview();
            timer.Stop();
            // The drawn text is held in a private field, read here by reflection.
            string texto = (string)typeof(VisualizarEtiqueta).GetField("_textoEtiqueta", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(visualizar);
            // Label lines are separated by "\r\n" and form names by "\n", so splitting on "\r\n"
            // yields only label lines.
            return texto + "\n" + string.Join("\n", janelas);
        }

        public static string Executar(bool comFormula)
        {
            // The new domain shares the base directory and configuration file, so it loads the
            // same assemblies and settings. The current directory is process-wide, so the new
            // domain also opens the test's temporary database.
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            AppDomain dominio = AppDomain.CreateDomain("etiqueta", null, setup);
            try
            {
                // VisualizadorEtiqueta is a MarshalByRefObject, so this is a proxy and Visualizar
                // runs inside the new domain; only the returned string crosses back.
                var visualizador = (VisualizadorEtiqueta)dominio.CreateInstanceAndUnwrap(typeof(VisualizadorEtiqueta).Assembly.FullName, typeof(VisualizadorEtiqueta).FullName);
                return visualizador.Visualizar(comFormula);
            }
            finally
            {
                // Unloading in finally removes the domain even when Visualizar throws.
                AppDomain.Unload(dominio);
            }
        }
    }

    public class EtiquetaTests
    {
        [Fact]
        public void EtiquetaDaFormulaComAsConfiguracoes()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar(Catalogo.Sql);
                new ConfiguracoesBLL().Salvar(new List<ConfiguracoesWrapper>
                {
                    new ConfiguracoesWrapper { CHAVE = "TextoEtiqueta1", VALOR = "TINTAS TESTE" },
                    new ConfiguracoesWrapper { CHAVE = "TextoEtiqueta2", VALOR = "FONE 1130000000" },
                    new ConfiguracoesWrapper { CHAVE = "ImprimirBasesEtiquetas", VALOR = "1" },
                });
                new EtiquetaBLL().Salvar(new EtiquetaWrapper { DESCRICAO = "PIMACO", ALTURA = 25, LARGURA = 66, COLUNAS = 3, LINHAS = 10, DISTANCIAHORIZONTAL = 3, MARGEMDOCSUPERIOR = 10, MARGEMDOCESQUERDA = 5 });

                string texto = VisualizadorEtiqueta.Executar(true);

                Assert.Contains("\nPrintPreviewDialog", texto);
                // The first five lines are the two saved texts, the paint line, the formula code
                // and name, and the can line with its volume in comma decimals.
                Assert.Equal(new[] { "TINTAS TESTE", "FONE 1130000000", "PU - POLIURETANO", "BR-01 - BRANCO ALPINO", "0/0 - 4,000 litros" },
                             texto.Split(new[] { "\r\n" }, StringSplitOptions.None).Take(5));
                // With ImprimirBasesEtiquetas set to "1", base lines follow, with weights grouped
                // by dots and given to two decimals.
                Assert.Contains("B10 - 2.857,10(gr)", texto);
                Assert.Contains("B11 - 1.428,60(gr)", texto);
            }
        }

        [Fact]
        public void BancoNovoSemConfiguracoesSalvasImprimeAEtiqueta()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar(Catalogo.Sql);
                new EtiquetaBLL().Salvar(new EtiquetaWrapper { DESCRICAO = "PIMACO", ALTURA = 25, LARGURA = 66, COLUNAS = 3, LINHAS = 10 });

                string texto = VisualizadorEtiqueta.Executar(true);

                // With no label texts saved, the first line is empty. The "\n" right after the
                // volume line shows the label ends there, with no base lines.
                Assert.StartsWith("\r\nPU - POLIURETANO\r\nBR-01 - BRANCO ALPINO\r\n0/0 - 4,000 litros\n", texto);
                Assert.Contains("\nPrintPreviewDialog", texto);
            }
        }

        [Fact]
        public void SemFormulaMostraOTextoDeDemonstracao()
        {
            using (var banco = new BancoTeste())
            {
                new EtiquetaBLL().Salvar(new EtiquetaWrapper { DESCRICAO = "SIMPLES", ALTURA = 25, LARGURA = 66, COLUNAS = 2, LINHAS = 2 });

                string texto = VisualizadorEtiqueta.Executar(false);

                // Without a formula, the page draws its placeholder text.
                Assert.StartsWith("sem informações - sem informações", texto);
            }
        }
    }
}
