/*
 * Shows one stored paint formula for weighing, pricing and printing, with combo boxes loaded from
 * lookup data and form fields filled from a formula fetched by id. A single FormulaBLL instance
 * holds the working state: the formula, the selected package, the desired volume and the flags for
 * leaving out diluent or resin. The same instance is handed to the weighing and label windows.
 * CarregarDados must run after construction before the weighing, print and label buttons have a
 * formula to use. Changing the package, pressing Enter in the volume box or toggling a checkbox
 * reloads the bases and recomputes the money totals.
 */
using Business.BLL;
using Model.Wrappers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZenveVik.Paginas.Relatorios;
using ZenveVik.SystemZenveVik;

namespace ZenveVik.Paginas.Formulas
{
    /// <summary>
    /// Interaction logic for PesarFormula.xaml
    /// </summary>
    public partial class PesarFormula : Page, IPage
    {

        /// <summary>
        /// Configuration key/value rows are read once in the constructor and are used only by
        /// AnalisaConfiguracoes.
        /// </summary>
        private ConfiguracoesBLL _configuracoesBLL = null;
        private List<ConfiguracoesWrapper> _listaConfiguracoes = null;

        /// <summary>
        /// Stays null until CarregarDados succeeds; the same object is also stored in
        /// _formulaBLL._formula.
        /// </summary>
        private FormulaWrapper _formula = null;
        private FormulaBLL _formulaBLL = null;
        /// <summary>
        /// Kept as a list so CarregarDados can find the package id of the formula's paint line, and
        /// so the report can look up the line's description.
        /// </summary>
        private List<LinhasTintasWrapper> _listaLinhaTinta = null;
        private List<EmbalagensWrapper> _listaEmbalagens = null;
        /// <summary>
        /// Filled during CarregarDados and passed unchanged to the MontadorasModelosAnos window;
        /// null before that.
        /// </summary>
        private List<ModelosMontadorasWrapper> _listaModelosMontadoras = null;
        /// <summary>
        /// Assigned only when the formula's paint line has a nonzero package id; passed on to the
        /// label window.
        /// </summary>
        private LinhasTintasWrapper _linhaTinta = null;

        /// <summary>
        /// Forwarded to the FormulaBLL constructor, which is where this flag takes effect.
        /// </summary>
        private bool _personalizado = false;

        public PesarFormula(bool Personalizado = false)
        {

            this.InitializeComponent();

            // NaN is WPF's Auto size, so the page takes its size from its content and host instead
            // of a fixed value.
            this.Width = double.NaN;
            this.Height = double.NaN;
            
            _personalizado = Personalizado;
            _formulaBLL = new FormulaBLL(_personalizado);
            // Both flags start false to match the two checkboxes, which begin unchecked; their
            // handlers flip the flags later.
            _formulaBLL._desconsiderarDiluente = false;
            _formulaBLL._desconsiderarResina = false;

            _configuracoesBLL = new ConfiguracoesBLL();
            // The configuration rows must be loaded before AnalisaConfiguracoes runs, because that
            // method reads this list.
            _listaConfiguracoes = _configuracoesBLL.ObterDados();

            AnalisaConfiguracoes();
            LoadTiposFormulas();
            LoadLinhasTintas();
            // LoadEmbalagens selects the first package, which raises
            // cboEmbalagens_SelectionChanged; that handler loads bases only once the BLL holds a
            // formula.
            LoadEmbalagens();
            
        }

        /// <summary>
        /// Analisa as configurações para verificar se as opções de desconsiderar diluentes e resina devem ser exibidas
        /// </summary>
        private void AnalisaConfiguracoes()
        {

            try
            {

                // Flags are stored as integer text, so "1" becomes true and "0" becomes false. A
                // missing key (null row) or non-numeric text throws into the catch.
                String valor = _listaConfiguracoes.FirstOrDefault(x => x.CHAVE == "PermitirConcentradas").VALOR;
                String valor2 = _listaConfiguracoes.FirstOrDefault(x => x.CHAVE == "PermitirRetirarResina").VALOR;

                //Checkbox especial
                Boolean especial = false;
                Boolean resinateste = false;

                if (!string.IsNullOrEmpty(valor))
                {

                    especial = Convert.ToBoolean(Convert.ToInt32(valor));

                }

                // Both options start hidden, so each one appears only when its flag is explicitly
                // true.
                chkDesconsiderarDiluentes.Visibility = Visibility.Hidden;
                chkDesconsiderarResina.Visibility = Visibility.Hidden;

                if (!string.IsNullOrEmpty(valor2))
                {

                    resinateste = Convert.ToBoolean(Convert.ToInt32(valor2));

                }
                
                if (especial)
                {

                    chkDesconsiderarDiluentes.Visibility = Visibility.Visible;

                }

                if (resinateste)
                {

                    chkDesconsiderarResina.Visibility = Visibility.Visible;

                }
                
                return;
                
            }
            catch
            {
                // Any failure while reading the flags leaves both options hidden.
                chkDesconsiderarDiluentes.Visibility = Visibility.Hidden;
                chkDesconsiderarResina.Visibility = Visibility.Hidden;
            }

        }

        /// <summary>
        /// Carrega a combobox dos tipos de fórmulas
        /// </summary>
        private void LoadTiposFormulas()
        {

            var bll = new TipoFormulaBLL();

            // With SelectedValuePath set to IDTIPOFORMULA, CarregarDados can select the formula's
            // type by assigning its id to SelectedValue.
            this.cboTiposFormulas.ItemsSource = bll.ObterTodos().OrderBy(x => x.DESCRICAO);
            this.cboTiposFormulas.DisplayMemberPath = "DESCRICAO";
            this.cboTiposFormulas.SelectedValuePath = "IDTIPOFORMULA";

        }

        /// <summary>
        /// Carrega a combobox com as LinhasTintas
        /// </summary>
        private void LoadLinhasTintas()
        {

            var bll = new PrecoBaseFormulaBLL();


            // Sorted by description for display; the same ordered list is searched later by
            // IDLINHATINTA.
            _listaLinhaTinta = bll.ObterLinhasTintas().OrderBy(x => x.DESCRICAO).ToList();

            this.cboLinhasTintas.ItemsSource = _listaLinhaTinta;
            this.cboLinhasTintas.DisplayMemberPath = "DESCRICAO";
            this.cboLinhasTintas.SelectedValuePath = "IDLINHATINTA";

        }

        /// <summary>
        /// Carrega a lista de embalagens
        /// </summary>
        private void LoadEmbalagens()
        {

            try
            {

                var bll = new EmbalagemBLL();

                _listaEmbalagens = bll.ObterTodos().OrderBy(x => x.DESCRICAO).ToList();

                this.cboEmbalagens.ItemsSource = _listaEmbalagens;
                this.cboEmbalagens.DisplayMemberPath = "DESCRICAO";
                this.cboEmbalagens.SelectedValuePath = "IDEMBALAGEM";

                // Selecting the first package raises SelectionChanged, which copies that package
                // into _formulaBLL._embalagem.
                this.cboEmbalagens.SelectedIndex = 0;

            } catch (Exception e)
            {

                (Application.Current as App)._Log.SetException(e, true, true);

            }

        }

        /// <summary>
        /// Carrega a lista de modelos_montadoras
        /// </summary>
        private void LoadModelosMontadoras()
        {

            try
            {

                this._listaModelosMontadoras = this._formulaBLL.ObterModelosMontadoras();

            } catch (Exception e)
            {

                (Application.Current as App)._Log.SetException(e, true, true);

            }

        }

        /// <summary>
        /// Carrega as bases da fórmula e recalcula os totais
        /// </summary>
        private void LoadBases()
        {

            try
            {

                // The BLL refreshes _listaBasesFormulas, which the grid and the totals read
                // immediately afterwards.
                _formulaBLL.ObterBasesFormulas();

                // The grid is cleared with an empty list before being bound to the fresh bases,
                // sorted by ORDEMPESAGEM (the weighing order).
                this.gridItens.ItemsSource = new List<BasesFormulasWrapper>();
                this.gridItens.ItemsSource = _formulaBLL._listaBasesFormulas.OrderBy(x => x.ORDEMPESAGEM);
                // Totals are recomputed from the bases that were just loaded.
                AtualizarTotais();

            } catch (Exception e)
            {

                (Application.Current as App)._Log.SetException(e, true, true);

            }
            
        }

        public void CarregarDados(int IdFormula)
        {

            try
            {

                this._formula = _formulaBLL.ObterFormula(new FormulaWrapper() { IDFORMULA = IdFormula });

                this._formulaBLL._formula = this._formula;
                // Until the paint line's own package is selected below, the BLL uses whichever
                // package the combo currently shows.
                this._formulaBLL._embalagem = (EmbalagensWrapper)this.cboEmbalagens.SelectedItem;

                // For example, a formula whose paint line has IDEMBALAGEM 0 logs "Linha de tinta
                // sem embalagem" and returns, leaving the fields empty and _linhaTinta unset.
                int IdEmbalagem = this._listaLinhaTinta.FirstOrDefault(x => x.IDLINHATINTA == _formula.IDLINHATINTA).IDEMBALAGEM;
                if (IdEmbalagem == 0)
                {

                    (Application.Current as App)._Log.SetException(new Exception("Linha de tinta sem embalagem"), false, true);
                   
                    return;

                }
                _linhaTinta = this._listaLinhaTinta.FirstOrDefault(x => x.IDLINHATINTA == _formula.IDLINHATINTA);


                // If this changes the selection, the SelectionChanged handler stores the package
                // and reloads bases while the BLL still holds the previous volume; LoadBases below
                // runs again once the volume has been set.
                this.cboEmbalagens.SelectedItem = this._listaEmbalagens.FirstOrDefault(x => x.IDEMBALAGEM == IdEmbalagem);
                // Three decimals in the current culture, so a package volume of 3.6 shows as
                // "3,600" under pt-BR. The next line parses the text back with the same culture.
                this.txtVolumeDesejado.Text = this._listaEmbalagens.FirstOrDefault(x => x.IDEMBALAGEM == IdEmbalagem).VOLUME.ToString("########0.000");

                this._formulaBLL._volumeEmbalagem = Convert.ToDouble(this.txtVolumeDesejado.Text);

                // These selections work through the SelectedValuePath ids set up in the Load
                // methods.
                this.cboLinhasTintas.SelectedValue = this._formula.IDLINHATINTA;

                this.cboTiposFormulas.SelectedValue = this._formula.IDTIPOFORMULA;

                this.txtCodigoInterno.Text = this._formula.CODIGOINTERNO;
                this.txtCodigoUniversal.Text = this._formula.CODIGOUNIVERSAL;
                this.txtDescricao.Text = this._formula.DESCRICAO;
                this.txtVolumeMinimo.Text = this._formula.VOLUMEMINIMO.ToString();
                this.txtVersao.Text = this._formula.VERSAO.ToString();
                this.txtAnoInicial.Text = this._formula.ANOINICIAL.ToString();
                this.txtAnoFinal.Text = this._formula.ANOFINAL.ToString();

                this.lblDataAtualizacao.Content = this._formula.DATAATUALIZACAO.ToShortDateString();

                this.txtObsProducao.Text = this._formula.OBSPRODUCAO;
                this.txtObsUSO.Text = this._formula.OBSUSO;
                this.txtObsGeral.Text = this._formula.OBSGERAL;
                

                //Carrega os montadores/modelos/versão/ano
                LoadModelosMontadoras();

                //Carrega as bases
                LoadBases();

                AtualizarTotais();

            } catch (Exception e)
            {

                (Application.Current as App)._Log.SetException(e, true, true);

            }

        }

        /// <summary>
        /// Calcula o total das embalagens e o total das bases
        /// </summary>
        private void AtualizarTotais()
        {

            try
            {

                _formulaBLL.CalcularTotais();

                // A fixed pt-BR culture formats currency the same way on every machine; for
                // example, 12.5 becomes "R$ 12,50".
                this.txtEmbalagem.Text = string.Format(new CultureInfo("pt-BR"), "{0:C}", _formulaBLL._TotalEmbalagem);
                this.txtBases.Text = string.Format(new CultureInfo("pt-BR"), "{0:C}", _formulaBLL._TotalBases);
                // The grand total is the sum of the bases cost and the package cost.
                this.txtTotal.Text = string.Format(new CultureInfo("pt-BR"), "{0:C}", _formulaBLL._TotalBases + _formulaBLL._TotalEmbalagem);

            } catch (Exception e)
            {

                (Application.Current as App)._Log.SetException(e, true, true);

            }

        }

        /// <summary>
        /// Closing is handled by the main window's page manager, which receives this page.
        /// </summary>
        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            ((MainZenveVik)Application.Current.MainWindow)._mPages.FecharPagina(this);
        }
        
        /// <summary>
        /// Inicia o processo de pesagem
        /// </summary>
        private void cmdIniciarPesagem_Click(object sender, RoutedEventArgs e)
        {

            try
            {

                // The weighing window receives this page's FormulaBLL instance, so it starts from
                // the package, volume and flags currently set here.
                var janela = new Pesagem()
                {
                    _formula = this._formula,
                    _formulaBLL = this._formulaBLL
                    
                };
                // Data is loaded before the window is shown, and the window opens as a modal
                // dialog.
                janela.CarregarDados();
                janela.ShowDialog();

            } catch (Exception erro)
            {

                (Application.Current as App)._Log.SetException(erro, true, true);

            }
    
        }

             

        public bool PageOnClosing()
        {
            
            // The page never blocks being closed.
            return true;

        }

        private void cboEmbalagens_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            try
            {

                // SelectedItem is null when nothing is selected, and that null is stored as the
                // package.
                this._formulaBLL._embalagem = (EmbalagensWrapper)this.cboEmbalagens.SelectedItem;

                //Carrega os dados
                if (this._formulaBLL._formula != null)
                {
                    LoadBases(); 
                }

            } catch (Exception erro)
            {

                (Application.Current as App)._Log.SetException(erro, true, true);

            }

        }
        
        private void cmdImprimirFormula_Click(object sender, RoutedEventArgs e)
        {

            try
            {

                var rpt = new RelatorioDadosFormulasWrapper();

                // Report fields come from the loaded formula and the current on-screen state, so
                // CarregarDados must have run first.
                rpt.DESCRICAO = _formula.DESCRICAO;
                rpt.ANOINICIAL = _formula.ANOINICIAL;
                rpt.ANOFINAL = _formula.ANOFINAL;
                rpt.EMBALAGEM = _formulaBLL._embalagem.DESCRICAO;
                rpt.VOLUME = this.txtVolumeDesejado.Text;
                // The description is looked up in the list by the id of the paint line currently
                // selected in the combo.
                rpt.LINHATINTA = _listaLinhaTinta.FirstOrDefault(x => x.IDLINHATINTA == ((LinhasTintasWrapper)this.cboLinhasTintas.SelectedItem).IDLINHATINTA).DESCRICAO;
                rpt.TOTALBASES = _formulaBLL._TotalBases;
                rpt.TOTALEMBALAGEM = _formulaBLL._TotalEmbalagem;

                //Acumulado
                List<BasesFormulasWrapper> basesOrdenadas = _formulaBLL._listaBasesFormulas.OrderBy(x => x.ORDEMPESAGEM).ToList();

                double acumulado = 0;
                double valorItem = 0;
                // This is a running total in weighing order; for example, quantities 10, 5 and 2.5
                // give ACUMULADO values of 10, 15 and 17.5.
                basesOrdenadas.OrderBy(x => x.ORDEMPESAGEM).ToList().ForEach(item => 
                {

                    valorItem = item.QUANTIDADEBASECOR;
                    item.ACUMULADO = item.QUANTIDADEBASECOR + acumulado;
                    acumulado = acumulado + valorItem;

                });

                // Background priority delays building and opening the report page until the
                // dispatcher is idle. This try block does not catch exceptions thrown inside the
                // delayed action.
                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                    {

                        MainZenveVik main = (MainZenveVik)Application.Current.MainWindow;
                        RelatorioFormula rel = new RelatorioFormula();
                        rel.CarregarDados(rpt, _formulaBLL._listaBasesFormulas);
                        main._mPages.CarregarNovaPagina(rel, true);

                    }), System.Windows.Threading.DispatcherPriority.Background, null);

            } catch (Exception erro)
            {

                (Application.Current as App)._Log.SetException(erro, true, true);

            }
        }

        private void cmdModelosAnos_Click(object sender, RoutedEventArgs e)
        {

            // The list is the one loaded in CarregarDados, so it is null if no formula has been
            // loaded.
            var janela = new MontadorasModelosAnos();
            janela.CarregarDados(this._listaModelosMontadoras);
            janela.ShowDialog();

        }

        #region Especial
        private void chkDesconsiderarDiluentes_Checked(object sender, RoutedEventArgs e)
        {

            // Setting the flag and then reloading makes the grid and totals reflect the change;
            // this checkbox is visible only when the PermitirConcentradas configuration is 1.
            this._formulaBLL._desconsiderarDiluente = true;
            LoadBases();

        }

        private void chkDesconsiderarDiluentes_Unchecked(object sender, RoutedEventArgs e)
        {

            this._formulaBLL._desconsiderarDiluente = false;
            LoadBases();

        }
        #endregion

        #region Resinateste
        private void chkDesconsiderarResina_Checked(object sender, RoutedEventArgs e)
        {

            // Works like the diluent option, but is visible only when PermitirRetirarResina is 1.
            this._formulaBLL._desconsiderarResina = true;
            LoadBases();

        }

        private void chkDesconsiderarResina_Unchecked(object sender, RoutedEventArgs e)
        {

            this._formulaBLL._desconsiderarResina = false;
            LoadBases();

        }
        #endregion


        #region KeyDowns
        private void txtVolumeDesejado_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // A comma is accepted only when the box does not already contain one, because it is
            // the decimal separator.
            Boolean Handle = false;
            if (e.Text == "," && !(sender as TextBox).Text.Contains(","))
            {
                Handle = true;
            }

            // Input is rejected unless its last character is a digit or it is the first comma; for
            // example, "." is always blocked, and a second "," is blocked after "3,6".
            if (!(Char.IsDigit(e.Text, e.Text.Length - 1) | Handle))
            {
                e.Handled = true;
            }
        }

        private void txtVolumeDesejado_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Return)
            {

                try
                {

                    // Pressing Enter applies the typed volume and recalculates. Empty text or a
                    // lone comma fails to parse, the error is logged and the previous volume stays
                    // in effect.
                    this._formulaBLL._volumeEmbalagem = Convert.ToDouble(this.txtVolumeDesejado.Text);
                    LoadBases();

                }
                catch (Exception erro)
                {

                    (Application.Current as App)._Log.SetException(erro, true, true);

                }

            }

        }
        #endregion
                     
        private void cmdImprimirEtiqueta_Click(object sender, RoutedEventArgs e)
        {
       
            try
            {

                // The label window receives the same formula, FormulaBLL and paint line as this
                // page.
                var janela = new ImpressaoSelecionarEtiqueta() 
                {

                    _formula = this._formula,
                    _formulaBLL = this._formulaBLL,
                    _linhaTinta = this._linhaTinta
               
                };

                // This writes the current box text into the shared _formulaBLL, so a volume typed
                // without pressing Enter still applies to the label and to later calculations. Empty
                // or non-numeric text throws here; the error is logged and no label window opens.
                janela._formulaBLL._volumeEmbalagem = Convert.ToDouble(this.txtVolumeDesejado.Text);
                janela.ShowDialog();

            } catch (Exception erro)
            {

                (Application.Current as App)._Log.SetException(erro, true, true);

            }

        }

    }
}
