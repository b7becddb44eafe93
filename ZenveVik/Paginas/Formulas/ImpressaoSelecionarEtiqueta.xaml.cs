/*
 * Lets the user choose a label model and a start position and quantity, then opens a preview
 * window for printing. The constructor fills the model combo box from EtiquetaBLL. The caller can
 * set the public formula, BLL and ink-line fields before the print button is used. Clicking print
 * copies those fields into a VisualizarEtiqueta window, builds its preview and shows it modally.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Model.Wrappers;
using Business;
using Business.BLL;
using System.Windows.Input;
using Model;
using System.Windows.Threading;

namespace ZenveVik.Paginas.Formulas
{
    /// <summary>
    /// Interaction logic for ImpressaoSelecionarEtiqueta.xaml
    /// </summary>
    public partial class ImpressaoSelecionarEtiqueta : Window
    {
        /// <summary>
        /// Public so the opener can replace the empty wrapper made in the constructor. The print
        /// step passes it on unchanged.
        /// </summary>
        public FormulaWrapper _formula;
        public FormulaBLL _formulaBLL;
        /// <summary>
        /// Not set here. It reaches the preview as null unless the caller assigns it.
        /// </summary>
        public LinhasTintasWrapper _linhaTinta ;

        public ImpressaoSelecionarEtiqueta()
        {
            InitializeComponent();
            _formula = new FormulaWrapper();
            _formulaBLL = new FormulaBLL(false);
            // Runs last, so the combo box exists after InitializeComponent when it is filled.
            LoadModelosEtiquetas();
        }

        private void LoadModelosEtiquetas()
        {
            try
            {
                Business.BLL.EtiquetaBLL _modeloEt = new Business.BLL.EtiquetaBLL();
                cboModeloEtiqueta.ItemsSource = _modeloEt.ObterTodos();
                cboModeloEtiqueta.DisplayMemberPath = "DESCRICAO";
                cboModeloEtiqueta.SelectedValuePath = "IDETIQUETA";
                // Preselects the first model, so the print step gets a SelectedItem without the
                // user picking one.
                cboModeloEtiqueta.SelectedIndex = 0;
            }
            catch (Exception Err)
            {
                ((App)Application.Current)._Log.SetException(Err, true, true);
            }
        }

        private void ImprimirEtiqueta()
        {
            Sistema.VisualizarEtiqueta Visualizar = new Sistema.VisualizarEtiqueta();
            Visualizar._etiqueta = (EtiquetaWrapper)cboModeloEtiqueta.SelectedItem;
            Visualizar._formula = this._formula;
            Visualizar._formulaBLL = this._formulaBLL;
            Visualizar._linhaTinta = this._linhaTinta;
            // Turns the 1-based position typed by the user into a 0-based index, e.g. "3" becomes
            // 2. Text that is not a number throws here, and the click handler logs it.
            Visualizar._posicao = Convert.ToInt32(txtPosicao.Text) - 1;
            // Also lowers the typed count by one, e.g. "1" becomes 0.
            Visualizar._quantidade = Convert.ToInt32(txtQuantidade.Text) - 1;

            // Builds the preview before the dialog opens. Exceptions from ShowDialog are discarded
            // below, while those from GerarPreview reach the click handler.
            Visualizar.GerarPreview();
            try { Visualizar.ShowDialog(); }
            catch { }
        }

        private void cmdImprimir_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ImprimirEtiqueta();
            }
            catch (Exception Err)
            {
                ((App)Application.Current)._Log.SetException(Err, true, true);
            }
        }

        /// <summary>
        /// Opens the label template window modally when the help image is pressed.
        /// </summary>
        private void imgHelp_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            GabaritoEtiqueta gab = new GabaritoEtiqueta();
            gab.ShowDialog();
        }

        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

    }
}
