/*
 * Raises or lowers every price in the caller-supplied list by a percentage or by a fixed amount,
 * and saves each item. The update button reads and checks the form into fields. It then starts a
 * LoadScreen worker that loops over _dados, changing and saving prices while it shows progress.
 * When the worker completes, the window closes. The caller must set _dados before the update
 * button is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Business.BLL;
using Business;
using ZenveVik.SystemZenveVik;
using System.ComponentModel;
using Exceptions;
using Model.Wrappers;

namespace ZenveVik.Paginas.PrecosFormulas
{
    /// <summary>
    /// Interaction logic for Reajuste.xaml
    /// </summary>
    public partial class Reajuste : Window
    {
        private LoadScreen aguarde;
        private PrecoBaseFormulaBLL _precoBaseFormula;
        private double _valor;
        private bool _acrescimento;
        private bool _desconto;
        private bool _percentual;
        private bool _valorfixo;
        /// <summary>
        /// Must be filled by the opener. If it is null, the worker throws on Count, and the error
        /// is logged through the Dispatcher.
        /// </summary>
        public List<PrecoBaseFormulaWrapper> _dados { get; set; }
        public Reajuste()
        {
            InitializeComponent();
            _precoBaseFormula = new PrecoBaseFormulaBLL();

        }

        private void AplicarValores()
        {
            try
            {
                // Empty or non-numeric text throws here and is logged by the catch below. The
                // KeyDown handler puts "0" in an empty box once a key is pressed.
                _valor = Convert.ToDouble(txtValorAplicado.Text);
                // IsChecked is a nullable bool. A null state converts to false, so an undetermined
                // button counts as unchecked.
                _acrescimento = Convert.ToBoolean(rbAcrescimento.IsChecked);
                _desconto = Convert.ToBoolean(rbDesconto.IsChecked);
                _percentual = Convert.ToBoolean(rbPercentual.IsChecked);
                _valorfixo = Convert.ToBoolean(rbValorFixo.IsChecked);

                if (!_acrescimento && !_desconto) { ExibeAlerta("Selecione um tipo de reajuste", EnumLevelException.Aviso); return; }
                if (!_percentual && !_valorfixo) { ExibeAlerta("Selecione um tipo de valor", EnumLevelException.Aviso); return; }
                // Zero is rejected, since it would leave every price unchanged.
                if (_valor == 0) { ExibeAlerta("Informe um valor", EnumLevelException.Aviso); return; }

                aguarde = new LoadScreen();
                aguarde.Title("Aguarde...");
                aguarde.bw.DoWork += new DoWorkEventHandler(Bw_DoWork);
                aguarde.bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Bw_RunWorkerCompleted);
                // The worker starts only after all three checks pass. The fields read above are
                // what it uses.
                aguarde.Initialize();
            }
            catch (Exception ex)
            {
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }

        void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the worker finishes, even when an item failed, because DoWork catches its
            // own exceptions.
            Close();
        }


        private void ExibeAlerta(String critica, EnumLevelException value)
        {
            // Shows a warning-level message through the app log. This is how the checks report a
            // missing choice without throwing.
            CustomExceptionHandler exception = new CustomExceptionHandler(value, critica);
            ((App)Application.Current)._Log.SetException(exception, true, false, false, false, true, "");
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
        }

        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void txtValorAplicado_KeyDown(object sender, KeyEventArgs e)
        {
            if (String.IsNullOrEmpty(txtValorAplicado.Text)) txtValorAplicado.Text = "0";
        }

        private void cmdAtualizar_Click(object sender, RoutedEventArgs e)
        {
            AplicarValores();
        }

        void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int cont = 1;
                // The maximum is one more than the item count, while the counter runs from 1 to
                // Count, e.g. 5 items give max 6 and a last progress of 5.
                int max = _dados.Count + 1;
                aguarde.Max(max);

                _dados.ForEach(item =>
                {
                    //Exibe dialogo de progresso
                    aguarde.Progress(cont);
                    aguarde.Text("Processando item: " + cont.ToString());

                    if (_acrescimento)
                    {
                        // Percentage raise: a PRECO of 200 with _valor 10 becomes 200 + 2000/100 =
                        // 220. A fixed raise gives 210.
                        if (_percentual)
                            item.PRECO = item.PRECO + ((item.PRECO * _valor) / 100);
                        else
                            item.PRECO = item.PRECO + _valor;
                    }
                    else
                    {
                        // Percentage cut: 200 with 10 becomes 200 - 20 = 180. A fixed cut gives
                        // 190. Nothing stops the result from going below zero.
                        if (_percentual)
                            item.PRECO = item.PRECO - ((item.PRECO * _valor) / 100);
                        else
                            item.PRECO = item.PRECO - _valor;
                    }
                    // Each item is saved as soon as it changes. If a later item fails, the earlier
                    // ones stay saved and the loop stops.
                    _precoBaseFormula.Salvar(item);
                    cont++;
                });
            }
            catch (Exception ex)
            {
                // This runs on the worker thread, so logging is queued on the window's Dispatcher.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    ((App)Application.Current)._Log.SetException(ex, true, true);
                }));
            }
        }

        private void txtValorAplicado_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            bool handle = false;
            // A comma is accepted only while the text has none yet. In "12,5" a second comma is
            // refused.
            if (e.Text == ",".ToString() && !((TextBox)sender).Text.Contains(",")) handle = true;
            // Blocks any input whose last character is not a digit, unless it is the single comma
            // allowed above.
            if (!(Char.IsDigit(e.Text, e.Text.Length - 1) || handle)) e.Handled = true;
        }
    }
}
