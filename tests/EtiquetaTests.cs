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
    public class EtiquetaTests
    {
        /// <summary>
        /// Runs GerarPreview as ImpressaoSelecionarEtiqueta does; a timer closes the preview dialog
        /// it opens. Returns the label text the page draws and the forms that were open.
        /// </summary>
        private static string Visualizar(VisualizarEtiqueta visualizar, List<string> janelas)
        {
            var timer = new Timer { Interval = 1500 };
            timer.Tick += (s, e) =>
            {
                foreach (Form janela in Application.OpenForms.Cast<Form>().ToList())
                {
                    janelas.Add(janela.GetType().Name);
                    if (janela != visualizar) janela.Close();
                }
            };
            timer.Start();
            visualizar.GerarPreview();
            timer.Stop();
            return (string)typeof(VisualizarEtiqueta).GetField("_textoEtiqueta", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(visualizar);
        }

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

                var formulaBLL = new FormulaBLL(false) { _desconsiderarResina = true, _desconsiderarDiluente = true };
                var formula = formulaBLL.ObterFormula(new FormulaWrapper { IDFORMULA = 1 });
                formulaBLL._formula = formula;
                formulaBLL._embalagem = new EmbalagemBLL().ObterTodos().Single(x => x.IDEMBALAGEM == 1);
                formulaBLL.ObterBasesFormulas();
                formulaBLL._volumeEmbalagem = 4;

                var visualizar = new VisualizarEtiqueta
                {
                    _etiqueta = new EtiquetaBLL().ObterTodos().First(),
                    _formula = formula,
                    _formulaBLL = formulaBLL,
                    _linhaTinta = new LinhasTintasBLL().ObterLinhasTintasDisponiveis().Single(x => x.IDLINHATINTA == 1),
                    _posicao = 2,
                    _quantidade = 0,
                };
                var janelas = new List<string>();
                string texto = Visualizar(visualizar, janelas);

                Assert.Contains("PrintPreviewDialog", janelas);
                Assert.Equal(new[] { "TINTAS TESTE", "FONE 1130000000", "PU - POLIURETANO", "BR-01 - BRANCO ALPINO", "0/0 - 4,000 litros" },
                             texto.Split(new[] { "\r\n" }, StringSplitOptions.None).Take(5));
                Assert.Contains("B10 - 2.857,10(gr)", texto);
                Assert.Contains("B11 - 1.428,60(gr)", texto);
            }
        }

        [Fact]
        public void SemFormulaMostraOTextoDeDemonstracao()
        {
            using (var banco = new BancoTeste())
            {
                var visualizar = new VisualizarEtiqueta { _etiqueta = new EtiquetaWrapper { ALTURA = 25, LARGURA = 66, COLUNAS = 2, LINHAS = 2 } };

                string texto = Visualizar(visualizar, new List<string>());

                Assert.StartsWith("sem informações - sem informações", texto);
            }
        }
    }
}
