/*
 * Builds a label text from stored settings and formula data, then shows a print preview of one
 * sheet that repeats that text in a grid of label cells. The caller fills the public fields and
 * then calls GerarPreview. GerarPreview runs GerarTexto once, and the preview dialog raises
 * Document_PrintPage to draw the page. The text is kept in _textoEtiqueta between those two steps,
 * and _demostracao decides whether it may wrap. The form only hosts the dialog and closes when the
 * preview ends.
 */
using System;
using System.Linq;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using Model.Wrappers;
using Business.BLL;
using Exceptions;
namespace ZenveVik.Paginas.Sistema
{
    public partial class VisualizarEtiqueta : Form
    {
        /// <summary>
        /// Source of the key/value settings read by GerarTexto.
        /// </summary>
        private ConfiguracoesBLL _configuracoesBLL;
        /// <summary>
        /// Sheet geometry read by Document_PrintPage, with sizes in millimetres (divided by 10 to
        /// get centimetres). It is needed even when placeholder text is shown.
        /// </summary>
        public EtiquetaWrapper _etiqueta;
        public LinhasTintasWrapper _linhaTinta;
        public FormulaWrapper _formula;
        /// <summary>
        /// Supplies the package volume and the base list. When both this and _formula are null,
        /// placeholder text is used instead.
        /// </summary>
        public FormulaBLL _formulaBLL;
        /// <summary>
        /// Caps how many cells receive text; see the test in Document_PrintPage.
        /// </summary>
        public int _quantidade;
        /// <summary>
        /// Zero-based, row-major index of the first cell that receives text; earlier cells stay
        /// blank.
        /// </summary>
        public int _posicao;
        /// <summary>
        /// Set only for placeholder text, so that the long single line may wrap inside each cell.
        /// </summary>
        private bool _demostracao;

        /// <summary>
        /// GerarTexto appends to this field starting from empty, so the text is meant to be built
        /// once per form instance.
        /// </summary>
        private string _textoEtiqueta = string.Empty;

        public VisualizarEtiqueta()
        {
            InitializeComponent();
            _configuracoesBLL = new ConfiguracoesBLL();
        }

        public void GerarPreview()
        {

            GerarTexto();

            PrintDocument doc = new PrintDocument();
            doc.PrintPage += Document_PrintPage;
            // PaperSize takes hundredths of an inch, so 827 x 1169 is an 8.27 x 11.69 inch page.
            doc.DefaultPageSettings.PaperSize = new PaperSize("Teste", 827, 1169);

            PrintPreviewDialog dlg = new PrintPreviewDialog();
            try
            {
                dlg.Document = doc;
                
                dlg.WindowState = FormWindowState.Maximized;

                PrintPreviewControl ppc = dlg.PrintPreviewControl;
                ppc.Zoom = 1;

                // Blocks until the preview closes; the page is rendered through Document_PrintPage
                // while the dialog is open.
                dlg.ShowDialog();

            }
            catch (Exception ex)
            {
                // Any failure is shown as the full exception text instead of propagating to the
                // caller.
                MessageBox.Show(ex.ToString());
            }

            dlg.Dispose();
            doc.Dispose();

            this.Close();
        }

        private void GerarTexto()
        {
            // With neither formula object set, only the sheet layout can be shown, so a
            // demonstration text fills the cells.
            if (_formula == null && _formulaBLL == null)
            {
                _textoEtiqueta = "sem informações - sem informações - sem informações - sem informações - sem informações - sem informações - sem informações - sem informações - sem informações - sem informações";
                _demostracao = true;
                return;
            }
            var configuracoesLista = _configuracoesBLL.ObterDados();

            // Setting values are strings holding numbers such as "0" or "1"; a missing key keeps
            // the "0" default.
            var imprimirEtiquetaReduzida = "0";
            if (configuracoesLista
                .Where(x => x.CHAVE == "ImprimirEtiquetaReduzida").Count() > 0)
            {
                imprimirEtiquetaReduzida = configuracoesLista
                    .Where(x => x.CHAVE == "ImprimirEtiquetaReduzida").FirstOrDefault().VALOR;
            }

            var imprimirValidadeEtiqueta = "0";
            int validadeMeses = 0;
            if (configuracoesLista
                .Where(x => x.CHAVE == "ImprimirValidadeEtiqueta").Count() > 0)
            {
                imprimirValidadeEtiqueta = configuracoesLista
                    .Where(x => x.CHAVE == "ImprimirValidadeEtiqueta").FirstOrDefault().VALOR;

                // If ValidadeMeses is missing or not numeric, the exception is swallowed and
                // validadeMeses stays 0, so the printed expiry equals the manufacture date.
                try
                {
                    validadeMeses = Convert.ToInt32(configuracoesLista
                        .Where(x => x.CHAVE == "ValidadeMeses")
                        .FirstOrDefault().VALOR);
                }
                catch
                {

                }
            }

            var imprimirBasesEtiquetas = false;
            if (configuracoesLista
                .Where(x => x.CHAVE == "ImprimirBasesEtiquetas").Count() > 0)
            {
                imprimirBasesEtiquetas = Convert.ToBoolean(Convert.ToInt32(configuracoesLista
                    .Where(x => x.CHAVE == "ImprimirBasesEtiquetas")
                    .FirstOrDefault().VALOR));
            }

            // Goes through Convert.ToInt32 first, so any non-zero number counts as true and "0" as
            // false.
            var imprimirReduzida = Convert.ToBoolean(Convert.ToInt32(imprimirEtiquetaReduzida));
            var imprimirValidade = Convert.ToBoolean(Convert.ToInt32(imprimirValidadeEtiqueta));
            var textoEtiquetaUm = configuracoesLista
                  .Where(x => x.CHAVE == "TextoEtiqueta1").FirstOrDefault().VALOR;
            var textoEtiquetaDois = configuracoesLista
                .Where(x => x.CHAVE == "TextoEtiqueta2").FirstOrDefault().VALOR;
            if (imprimirReduzida)
            {
                // Without TextoEtiqueta1 the text starts with an empty line, because every later
                // part begins with "\r\n".
                if (!String.IsNullOrEmpty(textoEtiquetaUm))
                {
                    _textoEtiqueta += textoEtiquetaUm;
                }

                _textoEtiqueta += "\r\n" + _formula.DESCRICAO;
                // The volume format always shows three decimals, e.g. 0.9 becomes "0.900".
                _textoEtiqueta += "\r\n" + string.Format("{0}/{1} - {2}", _formula.ANOINICIAL, _formula.ANOFINAL, _formulaBLL._volumeEmbalagem.ToString("########0.000"));
            }
            else
            {
                if (!String.IsNullOrEmpty(textoEtiquetaUm))
                {
                    _textoEtiqueta += textoEtiquetaUm;
                }

                if (!String.IsNullOrEmpty(textoEtiquetaDois))
                {
                    _textoEtiqueta += "\r\n" + textoEtiquetaDois;
                }
                _textoEtiqueta += "\r\n" + string.Format("{0} - {1}", _linhaTinta.CODIGO, _linhaTinta.DESCRICAO);
                _textoEtiqueta += "\r\n" + string.Format("{0} - {1}", _formula.CODIGOUNIVERSAL, _formula.DESCRICAO);
                _textoEtiqueta += "\r\n" + string.Format("{0}/{1} - {2} litros", _formula.ANOINICIAL, _formula.ANOFINAL, _formulaBLL._volumeEmbalagem.ToString("########0.000"));

                if (imprimirBasesEtiquetas)
                {
                    // Bases are written two per line: the loop step plus the i++ at the end of the
                    // body advance i by two.
                    for (int i = 0; i < _formulaBLL._listaBasesFormulas.Count; i++)
                    {
                        var baseFormula = _formulaBLL._listaBasesFormulas[i];
                        try
                        {
                            // For an odd last base, reading index i+1 throws before anything is
                            // appended, so the catch writes that base alone. Example with three
                            // bases: bases 0 and 1 share a line, then base 2 gets its own line.
                            var proximaBase = _formulaBLL._listaBasesFormulas[i + 1];
                            var texto = string.Format("{0} - {1}(gr)", baseFormula.CODIGOINTERNO, baseFormula.QUANTIDADEBASECOR.ToString("N2"));
                            // Padding to 45 characters puts the second base of each pair in a
                            // second column.
                            _textoEtiqueta += "\r\n" + texto.PadRight(45, ' ');
                            var texto2 = (string.Format("{0} - {1}(gr)", proximaBase.CODIGOINTERNO, proximaBase.QUANTIDADEBASECOR.ToString("N2")));
                            _textoEtiqueta += texto2;
                        }
                        catch
                        {
                            _textoEtiqueta += "\r\n" + string.Format("{0} - {1} (gr)", baseFormula.CODIGOINTERNO, baseFormula.QUANTIDADEBASECOR.ToString("N2"));
                        }
                        i++;

                    }
                }

                if (imprimirValidade)
                {
                    // Both dates use the current culture's short date format.
                    _textoEtiqueta += "\r\n" + string.Format("Fabr: {0} - Val: {1}", DateTime.Now.ToShortDateString(), DateTime.Now.AddMonths(validadeMeses).ToShortDateString());
                }
            }
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {

            var texto = _textoEtiqueta;
            // The font size is given in millimetres, so it does not depend on the pixel page unit
            // set below.
            Font printFont = new Font("Tahoma", 3, GraphicsUnit.Millimeter);
            SolidBrush brush = new SolidBrush(Color.Black);

            // All positions below are pixel values from CentimeterToPixel.
            e.Graphics.PageUnit = GraphicsUnit.Pixel;



            // Example: ALTURA 30 gives 3 cm, which converts to 791 pixels.
            var alturaEtiquetaCentimetro = _etiqueta.ALTURA / 10f;
            float altura = CentimeterToPixel(alturaEtiquetaCentimetro);

            // One millimetre is taken off the width before conversion. Example: LARGURA 70 gives
            // 6.9 cm, which converts to 1820 pixels.
            var larguraEtiquetaCentimetro = (_etiqueta.LARGURA - 1f) / 10f;
            float largura = CentimeterToPixel(larguraEtiquetaCentimetro);

            var distanciaHorizontalCentimetro = _etiqueta.DISTANCIAHORIZONTAL / 10f;
            float distanciaHorizontal = CentimeterToPixel(distanciaHorizontalCentimetro);

            var distanciaVerticalCentimetro = _etiqueta.DISTANCIAVERTICAL / 10f;
            float distanciaVertical = CentimeterToPixel(distanciaVerticalCentimetro);

            // A 0.05 cm inner padding, which is 13 pixels.
            float distanciainternaTextoPixel = CentimeterToPixel(0.05);

            var margemEsquerdaCentimetro = _etiqueta.MARGEMDOCESQUERDA / 10f;
            float margemEsquerda = CentimeterToPixel(margemEsquerdaCentimetro);

            var margemSuperiorCentimetro = _etiqueta.MARGEMDOCSUPERIOR / 10f;
            float margemSuperior = CentimeterToPixel(margemSuperiorCentimetro);

            float proximoPontoCentralHorizontal = 0;
            float proximoPontoCentralVertical = margemSuperior;
            int quantidadeImpressa = 0;
            int posicao = 0;

            StringFormat formatoTexto;
            if (_demostracao)
            {
                 formatoTexto = new StringFormat { Trimming = StringTrimming.None };
            }
            else
            {
                // NoWrap keeps each text line on one line, so text wider than the cell is cut at
                // its edge.
                formatoTexto = new StringFormat { FormatFlags = StringFormatFlags.NoWrap, Trimming = StringTrimming.None };
            }

            for (int linhas = 0; linhas < _etiqueta.LINHAS; linhas++)
            {
                // Each row restarts at the left margin, while the vertical position keeps growing
                // across rows.
                proximoPontoCentralHorizontal = margemEsquerda;

                for (int colunas = 0; colunas < _etiqueta.COLUNAS; colunas++)
                {
                    // posicao counts every cell drawn, so cells before _posicao are skipped. Text
                    // keeps being drawn while the count so far has not passed _quantidade.
                    if (posicao >= _posicao && quantidadeImpressa <= _quantidade)
                    {
                            e.Graphics.DrawString(texto, printFont, brush, new RectangleF(proximoPontoCentralHorizontal + distanciainternaTextoPixel, proximoPontoCentralVertical+ distanciainternaTextoPixel, largura- distanciainternaTextoPixel, altura), formatoTexto);
                        quantidadeImpressa++;
                    }

                    // Every cell gets an outline, whether or not it receives text.
                    using (Pen caneta = new Pen(Color.Black, 0.3f))
                    {
                        e.Graphics.DrawRectangle(caneta, proximoPontoCentralHorizontal, proximoPontoCentralVertical, largura, altura);
                    }

                    posicao++;
                    proximoPontoCentralHorizontal += largura + distanciaHorizontal;
                }
                proximoPontoCentralVertical += altura + distanciaVertical;

            }

            // Only one page is ever drawn, because HasMorePages is never set.
            printFont.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Converts using the control's real vertical DPI; it creates a Graphics from the control,
        /// which needs that control's handle. Example: at 96 DPI, 2.54 cm gives about 96 pixels.
        /// </summary>
        public static double CmToPixel(Control sender, double Centimeter)
        {
            var pixels = -1.0;

            using (Graphics g = sender.CreateGraphics())
            {
                pixels = Centimeter * g.DpiY / 2.5399999;
            }

            return pixels;
        }

        /// <summary>
        /// Uses a fixed 670 pixels per inch rather than the device resolution. Convert.ToInt32
        /// rounds to the nearest integer, with halves going to the even value.
        /// </summary>
        private int CentimeterToPixel(double Centimeter)
        {
            return Convert.ToInt32((Centimeter / 2.54) * 670);
        }
    }
}
