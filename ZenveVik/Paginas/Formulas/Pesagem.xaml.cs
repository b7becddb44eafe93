/*
 * Drives a window that walks the user through weighing each base of a formula in ORDEMPESAGEM
 * order. The caller sets the formula and its business object, then calls CarregarDados. That fills
 * the labels, shows package, bases and combined cost, selects the first base and prefills the
 * amount still to weigh. Confirming an amount, by button or Enter, passes it to CalcularPesagem,
 * rebinds the grid and moves on; past the last base the window reports completion and closes.
 * Errors from these steps go to the application log instead of propagating.
 */
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Business.BLL;
using Exceptions;
using Model.Wrappers;
using Business;
using System;
using System.Windows.Controls;
using System.Linq;
using MessageBox = System.Windows.MessageBox;

namespace ZenveVik.Paginas.Formulas
{
    /// <summary>
    /// Lógica interna para Pesagem.xaml
    /// </summary>
    public partial class Pesagem
    {
        /// <summary>
        /// The caller must assign both fields before CarregarDados; the BLL also holds the package,
        /// the base list and the totals read here.
        /// </summary>
        public FormulaBLL _formulaBLL;
        public FormulaWrapper _formula;

        public Pesagem()
        {
            InitializeComponent();   
        }

        /// <summary>
        /// Needs at least one base in the list, since the selected row is cast and read right after
        /// index 0 is selected.
        /// </summary>
        public void CarregarDados()
        {
            CarregarGrid();

            lblNomeFormula.Content = _formula.DESCRICAO;
            lblEmbalagem.Content = _formulaBLL._embalagem.DESCRICAO;
            // Always three decimals in the current culture, e.g. 2.5 becomes 2.500 with that
            // culture's separator.
            lblQuantidadeEmbalagem.Content = _formulaBLL._embalagem.VOLUME.ToString("########0.000");

            // Must run before the totals below are read, since they come from _TotalEmbalagem and
            // _TotalBases on the BLL.
            _formulaBLL.CalcularTotais();

            // pt-BR currency formatting, e.g. 12.5 shows as R$ 12,50.
            txtValoresEmbalagem.Text = string.Format(new CultureInfo("pt-BR"), "{0:C}", _formulaBLL._TotalEmbalagem);
            txtValorBases.Text = string.Format(new CultureInfo("pt-BR"), "{0:C}", _formulaBLL._TotalBases);
            txtValoresTotais.Text = string.Format(new CultureInfo("pt-BR"), "{0:C}", _formulaBLL._TotalBases + _formulaBLL._TotalEmbalagem);

            // Selecting a row raises gridItens_SelectionChanged, which sets the base name label.
            gridItens.SelectedIndex = 0;
            // Rounded to two places and written with a decimal comma, e.g. 1.236 shows as 1,24, so
            // the text passes the input filter and the pt-BR parse.
            lblQuantidadeAPesar.Content = Math.Round(((BasesFormulasWrapper)gridItens.SelectedItem).FALTAPESAR, 2);
            txtQuantidadePEsada.Text = Math.Round(((BasesFormulasWrapper)gridItens.SelectedItem).FALTAPESAR, 2).ToString(new CultureInfo("pt-BR"));
            txtQuantidadePEsada.Focus();
            // Selecting the whole text lets the user overwrite the suggested amount by typing.
            txtQuantidadePEsada.Select(0, txtQuantidadePEsada.Text.Length);
        }

        private void CarregarGrid()
        {
            gridItens.ItemsSource = _formulaBLL._listaBasesFormulas.OrderBy(x => x.ORDEMPESAGEM);
        }

        /// <summary>
        /// With three bases, leaving index 1 reaches index 2, the last, so the button becomes
        /// Finalizar with its icon; leaving index 2 gives 3, past the end, so the completion alert
        /// shows and the window closes.
        /// </summary>
        private void ProximaBase()
        {
            try{
                int idx = gridItens.SelectedIndex + 1;
                if (idx >= gridItens.Items.Count)
                {
                    ExibeAlerta("Pesagem concluída!", EnumLevelException.Information);
                    Close();
                }
                else
                {
                    if (idx == gridItens.Items.Count-1)
                    {
                        lblProximaBase.Text = "Finalizar";
                        BitmapImage src = new BitmapImage();
                        src.BeginInit();
                        src.UriSource = new Uri("pack://application:,,,/Images/Icon/terminar.png", UriKind.RelativeOrAbsolute);
                        src.EndInit();
                        imgProximaBase.Source = src;
                    }
                    gridItens.SelectedIndex = idx;
                }

                // Reached in both branches; on completion the selection is unchanged, so this
                // reloads the last base.
                lblQuantidadeAPesar.Content = Math.Round(((BasesFormulasWrapper)gridItens.SelectedItem).FALTAPESAR, 2);
                txtQuantidadePEsada.Text = Math.Round(((BasesFormulasWrapper)gridItens.SelectedItem).FALTAPESAR, 2).ToString(new CultureInfo("pt-BR"));
                txtQuantidadePEsada.Focus();
                txtQuantidadePEsada.Select(0, txtQuantidadePEsada.Text.Length);
            }
            catch (Exception ex){
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }

        private void ProcessaQuantidadePesada()
        {
            try{
                BasesFormulasWrapper it = (BasesFormulasWrapper)gridItens.SelectedValue;
                // Reassigning ItemsSource re-runs the ordered query, so the grid shows the
                // FALTAPESAR values just recalculated by CalcularPesagem. The amount is typed with
                // a decimal comma, the only one the input filter lets through.
                _formulaBLL.CalcularPesagem(it, Convert.ToDouble(txtQuantidadePEsada.Text, new CultureInfo("pt-BR")));
                gridItens.ItemsSource = _formulaBLL._listaBasesFormulas.OrderBy(x => x.ORDEMPESAGEM);
            }
            catch (Exception ex){
                // The caller logs it and stays on this base.
                throw ex;
            }
        }

        #region Events
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
        }

        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only a newly added row is used; a change that merely clears the selection leaves the
        /// labels as they were.
        /// </summary>
        private void gridItens_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try{
                if (e.AddedItems.Count > 0){
                    lblNomeBase.Content = ((BasesFormulasWrapper) e.AddedItems[0]).CODIGOINTERNO;
                    lblQuantidadeAPesar.Content = Math.Round(((BasesFormulasWrapper) e.AddedItems[0]).FALTAPESAR, 2);
                    txtQuantidadePEsada.Text = Math.Round(((BasesFormulasWrapper) e.AddedItems[0]).FALTAPESAR, 2).ToString(new CultureInfo("pt-BR"));
                }
            }
            catch (Exception ex) {
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }

        private void cmdProximaBase_Click(object sender, RoutedEventArgs e)
        {
            try{
                ProcessaQuantidadePesada();
                ProximaBase();
            }
            catch (Exception ex){
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }            
        }

        /// <summary>
        /// Enter does the same as the next-base button.
        /// </summary>
        private void txtQuantidadePEsada_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return){
                try{
                    ProcessaQuantidadePesada();
                    ProximaBase();
                }
                catch (Exception ex){
                    ((App)Application.Current)._Log.SetException(ex, true, true);
                }
            }
        }

        /// <summary>
        /// Blocks typed text whose last character is not a digit, except a single comma when the
        /// box has none yet; with 1,5 already typed, another comma is rejected.
        /// </summary>
        private void txtQuantidadePEsada_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            bool isDecimal = false;
            if (e.Text == "," && !((TextBox) sender).Text.Contains(",")){
                isDecimal = true;
            }

            if (!(Char.IsDigit(e.Text, e.Text.Length - 1) | isDecimal)){
                e.Handled = true;
            }
        }
        #endregion

        #region Exibe Alerta
        /// <summary>
        /// Wraps the message in a CustomExceptionHandler at the given level and passes it to the
        /// application log.
        /// </summary>
        private void ExibeAlerta(string critica, EnumLevelException value)
        {
            CustomExceptionHandler ex = new CustomExceptionHandler(value,  critica);
            ((App)System.Windows.Application.Current)._Log.SetException(ex, true, false, false, false, true, "");
        }
        #endregion
    }
}
