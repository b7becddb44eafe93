/*
 * Lists paint formulas in a data grid and filters them by free text and by paint line, formula
 * type, maker, model and year, then opens the selected formula on a weighing page. The constructor
 * starts a loading screen whose work handler creates the business objects and queues every load
 * onto the UI dispatcher: the three base combos first, then the formulas. _dadosGrid keeps the
 * full de-duplicated list, and each search rebuilds the grid from it. Changing the maker reloads
 * the models, and changing the model reloads the years. Every filter change runs the search again
 * and refreshes the "shown of total" counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZenveVik.SystemZenveVik;

namespace ZenveVik.Paginas.Formulas
{
    /// <summary>
    /// Interaction logic for ListaFormulas.xaml
    /// </summary>
    public partial class ListaFormulasZenveVik : Page, IPage
    {
        /// <summary>
        /// Loading screen built in the constructor; Bw_DoWork reports progress through it until the
        /// formulas are loaded.
        /// </summary>
        LoadScreen aguarde;

        /// <summary>
        /// Business objects are created in Bw_DoWork rather than in the constructor, and
        /// PageOnClosing sets them to null.
        /// </summary>
        Business.BLL.PrecoBaseFormulaBLL _precoBaseFormula;
        Business.BLL.ListaFormulaBLL _listaFormula;
        Business.BLL.MontadoraBLL _montadoraBLL;

        /// <summary>
        /// Full formula list after de-duplication; every search filters a copy of it, so it always
        /// holds the total the counter shows.
        /// </summary>
        List<Model.Wrappers.ListaFormulaWrapper> _dadosGrid;
        /// <summary>
        /// Sources of the filter combos, each with an id-0 "all" entry added after reading.
        /// </summary>
        List<Model.Wrappers.LinhasTintasWrapper> _listaLinhas;
        List<Model.Wrappers.TiposFormulasWrapper> _listaTiposFormulas;
        List<Model.Wrappers.MontadoraWrapper> _listaMontadoras;
        List<Model.Wrappers.ModelosMontadorasWrapper> _listaModelosMontadoras;

        /// <summary>
        /// Passed both to ListaFormulaBLL and to each PesarFormula page opened from here.
        /// </summary>
        private bool _personalizado;
        
        public ListaFormulasZenveVik(bool Personalizado = false)
        {
            InitializeComponent();
            _personalizado = Personalizado;
            // NaN width and height make WPF size the page to its container instead of a fixed
            // size.
            this.Width = Double.NaN;
            this.Height = Double.NaN;

            //Carrega a barra de processos
            aguarde = new LoadScreen();
            aguarde.Title("Aguarde...");
            aguarde.Text("Aguarde enquanto as fórmulas são carregadas...");
            // The handler is attached before Initialize, so it is in place when the loading work
            // starts.
            aguarde.bw.DoWork += Bw_DoWork;
            aguarde.Initialize();
        }

        private void Bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The Load calls below only queue their work on the dispatcher, so these percentages
            // move ahead of the actual reads; the last read reports 84 and 92 from inside
            // LoadListaFormulas.
            aguarde.Process("Carregando...", 16);
            // The business objects must exist before the queued loads run, because those lambdas
            // read these fields.
            _listaFormula = new Business.BLL.ListaFormulaBLL(_personalizado);
            _precoBaseFormula = new Business.BLL.PrecoBaseFormulaBLL();
            _montadoraBLL = new Business.BLL.MontadoraBLL();
            aguarde.Process("Carregando linhas tintas...", 32);
            LoadLinhasTintas();
            aguarde.Process("Carregando tipos de fórmulas...", 44);
            LoadTiposFormulas();
            aguarde.Process("Carregando montadoras...", 60);
            LoadMontadoras();
            aguarde.Process("Carregando fórmulas...", 76);
            LoadListaFormulas();
            aguarde.Process("Carregando fórmulas...", 100);
            // UpperCase touches gFiltro, which belongs to the UI thread, hence the Invoke.
            this.Dispatcher.Invoke(new Action(() =>
            {
                UpperCase();
            }));
        }

        #region Controle da página

        /// <summary>
        /// Carrega todas as fórmulas
        /// </summary>
        private void LoadListaFormulas()
        {
            // Runs on the grid's dispatcher because it sets ItemsSource. It is queued after the
            // three combo loads, so _dadosGrid stays null while their first SelectionChanged
            // events fire.
            gridDados.Dispatcher.BeginInvoke(new Action(() =>
            {
                _dadosGrid = _listaFormula.ObterTodos();
                aguarde.Process("Carregando fórmulas...", 84);
                // Keeps the first row of each group with the same code, universal code,
                // description, line, years, type, version and maker. For example, two rows that
                // differ only in model become one grid row.
                _dadosGrid = _dadosGrid.GroupBy(e => new {
                    e.CODIGOFORMULA, 
                    e.CODIGOUNIVERSAL, 
                    e.DESCRICAO, 
                    e.LINHATINTA, 
                    e.ANOINICIAL, 
                    e.ANOFINAL, 
                    e.TIPOFORMULA, 
                    e.VERSAO, 
                    e.MONTADORA
                }).Select(t => t.First()).ToList();
                aguarde.Process("Carregando fórmulas...", 92);
                gridDados.ItemsSource = _dadosGrid;
                // _dadosGrid is now set, so the counter can read both totals.
                AtualizarContador();
            }));

        }

        /// <summary>
        /// Carrega os tipos de fórmulas
        /// </summary>
        private void LoadTiposFormulas()
        {
            cboTiposFormulas.Dispatcher.BeginInvoke(new Action(() =>
            {
                Business.BLL.TipoFormulaBLL _tipoFormulaBLL = new Business.BLL.TipoFormulaBLL();
                _listaTiposFormulas = _tipoFormulaBLL.ObterTodos();
                // The id-0 entry means "all types"; Pesquisar only filters by type when the
                // selected id is above 0.
                _listaTiposFormulas.Add(new Model.Wrappers.TiposFormulasWrapper
                {
                    IDTIPOFORMULA = 0,
                    DESCRICAO = "- TODOS -"
                });
                cboTiposFormulas.ItemsSource = _listaTiposFormulas.OrderBy(x => x.DESCRICAO);
                cboTiposFormulas.DisplayMemberPath = "DESCRICAO";
                cboTiposFormulas.SelectedValuePath = "IDTIPOFORMULA";
                
                // Selects the "all" entry by its id, so no type filter applies at first.
                cboTiposFormulas.SelectedValue = 0;
            }));
        }

        /// <summary>
        /// Carrega as linhas de tintas
        /// </summary>
        private void LoadLinhasTintas()
        {
            cboLinhasTintas.Dispatcher.BeginInvoke(new Action(() =>
            {
                _listaLinhas = _precoBaseFormula.ObterLinhasTintas();
                // The id-0 entry means "all lines"; Pesquisar skips the line filter for it.
                _listaLinhas.Add(new Model.Wrappers.LinhasTintasWrapper
                {
                    IDLINHATINTA = 0,
                    DESCRICAO = "- TODAS AS LINHAS -"
                });
                cboLinhasTintas.ItemsSource = _listaLinhas.OrderBy(x => x.DESCRICAO);
                cboLinhasTintas.DisplayMemberPath = "DESCRICAO";
                cboLinhasTintas.SelectedValuePath = "IDLINHATINTA";
                
                cboLinhasTintas.SelectedValue = 0;
            }));
        }

        /// <summary>
        /// Carrega as montadoras
        /// </summary>
        private void LoadMontadoras()
        {
            cboMontadoras.Dispatcher.BeginInvoke(new Action(() =>
            {
                _listaMontadoras = _montadoraBLL.ObterTodos();
                // The id-0 entry is the "all makers" choice; cboMontadoras_SelectionChanged clears
                // the models for it instead of loading them.
                _listaMontadoras.Add(new Model.Wrappers.MontadoraWrapper
                {
                    IDMONTADORA = 0,
                    NOME = "- TODAS -"
                });
                cboMontadoras.ItemsSource = _listaMontadoras.OrderBy(x => x.NOME);
                cboMontadoras.DisplayMemberPath = "NOME";
                cboMontadoras.SelectedValuePath = "IDMONTADORA";
                cboMontadoras.SelectedValue = 0;
            }));
        }

        /// <summary>
        /// Pesquisa as formulas na tela de acordo com a opção digitada ou com os combos
        /// </summary>
        private void Pesquisar()
        {
            try
            {
                // The typed text is not upper-cased, but the fields it is compared with are, so
                // lower-case input matches only digits and years. Empty text matches every row,
                // because each year string contains "".
                String valor = txtFiltro.Text;

                // A row passes if any of code, universal code, start year, end year or description
                // contains the text. Years are compared as strings, so "01" matches 2010.
                var listaFormulas = _dadosGrid.Where(x => (!String.IsNullOrEmpty(x.CODIGOFORMULA) && x.CODIGOFORMULA.ToUpper().Contains(valor)) ||
                                                                     (!String.IsNullOrEmpty(x.CODIGOUNIVERSAL) && x.CODIGOUNIVERSAL.ToUpper().Contains(valor)) ||
                                                                     (x.ANOINICIAL.ToString().Contains(valor)) ||
                                                                     (x.ANOFINAL.ToString().Contains(valor)) ||
                                                                     (!String.IsNullOrEmpty(x.DESCRICAO) && x.DESCRICAO.ToUpper().Contains(valor))).ToList();

                // Each combo narrows the list only when its selected id is above 0, and the
                // filters stack: line, then type, then maker.
                if (((Model.Wrappers.LinhasTintasWrapper)cboLinhasTintas.SelectedItem).IDLINHATINTA > 0)
                    listaFormulas = listaFormulas.Where(x => x.IDLINHATINTA == Convert.ToInt32(cboLinhasTintas.SelectedValue)).ToList();

                if (((Model.Wrappers.TiposFormulasWrapper)cboTiposFormulas.SelectedItem).IDTIPOFORMULA > 0)
                    listaFormulas = listaFormulas.Where(x => x.IDTIPOFORMULA == Convert.ToInt32(cboTiposFormulas.SelectedValue)).ToList();

                if (((Model.Wrappers.MontadoraWrapper)cboMontadoras.SelectedItem).IDMONTADORA > 0)
                    listaFormulas = listaFormulas.Where(x => x.IDMONTADORA == Convert.ToInt32(cboMontadoras.SelectedValue)).ToList();

                // Model and year combos can be empty after a maker change, so their selected item
                // is checked for null first.
                if (((Model.Wrappers.ModelosMontadorasWrapper)cboModelos.SelectedItem) != null && ((Model.Wrappers.ModelosMontadorasWrapper)cboModelos.SelectedItem).IDMODELOMONTADORA > 0)
                    listaFormulas = listaFormulas.Where(x => x.IDMODELOMONTADORA == Convert.ToInt32(cboModelos.SelectedValue)).ToList();

                // The year filter compares the formula's ANO with the chosen entry's ANO, not with
                // the entry's id.
                if (((Model.Wrappers.ModelosAnoFabricacaoWrapper)cboAnosModelos.SelectedItem) != null && ((Model.Wrappers.ModelosAnoFabricacaoWrapper)cboAnosModelos.SelectedItem).IDMODELOANOFABRICACAO > 0)
                    listaFormulas = listaFormulas.Where(x => x.ANO == ((Model.Wrappers.ModelosAnoFabricacaoWrapper)cboAnosModelos.SelectedItem).ANO).ToList();

                // The same key as in LoadListaFormulas, so rows that differ in version or maker
                // stay apart here too.
                gridDados.ItemsSource = listaFormulas.GroupBy(e => new { e.CODIGOFORMULA, e.CODIGOUNIVERSAL, e.DESCRICAO, e.LINHATINTA, e.ANOINICIAL, e.ANOFINAL, e.TIPOFORMULA, e.VERSAO, e.MONTADORA }).Select(t => t.First()).ToList();
                // The counter compares the filtered count with the size of _dadosGrid.
                AtualizarContador();
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        /// <summary>
        /// Abre a página para pesar a fómula
        /// </summary>
        /// <param name="formula"></param>
        private void PesarFormula(Model.Wrappers.ListaFormulaWrapper formula)
        {
            // Queued at Background priority, so the weighing page is built after pending
            // higher-priority dispatcher work.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                MainZenveVik _mainZenveVik = (MainZenveVik)Application.Current.MainWindow;
                PesarFormula _pesarFormula = new PesarFormula(_personalizado);
                // The weighing page loads its own data from the formula id alone; the row's other
                // fields are not passed.
                _pesarFormula.CarregarDados(formula.IDFORMULA);
                _mainZenveVik._mPages.CarregarNovaPagina(_pesarFormula, true);
            }), System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Carrega a lista de modelos
        /// </summary>
        /// <param name="montadora"></param>
        private void LoadModelos(Model.Wrappers.MontadoraWrapper montadora)
        {
            cboModelos.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Models are read for the maker chosen, then an id-0 "all models" entry is added
                // so the model filter starts off.
                _listaModelosMontadoras = _montadoraBLL.ObterModelos(montadora);
                _listaModelosMontadoras.Add(new Model.Wrappers.ModelosMontadorasWrapper
                {
                    IDMODELOMONTADORA = 0,
                    NOME = "- TODOS -"
                });
                cboModelos.ItemsSource = _listaModelosMontadoras.OrderBy(x => x.NOME);
                cboModelos.DisplayMemberPath = "NOME";
                cboModelos.SelectedValuePath = "IDMODELOMONTADORA";
                
                cboModelos.SelectedValue = 0;
            }));
        }

        /// <summary>
        /// Carrega os anos dos modelos de acordo com o selecionado
        /// </summary>
        /// <param name="modeloMontadora"></param>
        private void LoadAnosFabricacao(Model.Wrappers.ModelosMontadorasWrapper modeloMontadora)
        {
            cboAnosModelos.Dispatcher.BeginInvoke(new Action(() =>
            {
                // No "all" entry is added here. Setting the value to 0 selects an item only if one
                // has that id; otherwise the selection stays empty and Pesquisar skips the year
                // filter.
                cboAnosModelos.ItemsSource = _montadoraBLL.ObterAnosFabricacao(modeloMontadora).OrderBy(x => x.ANO).Distinct();
                cboAnosModelos.DisplayMemberPath = "ANO";
                cboAnosModelos.SelectedValuePath = "IDMODELOANOFABRICACAO";

                cboAnosModelos.SelectedValue = 0;
            }));
        }

        #endregion

        #region Eventos

        private void cmdPesarFormula_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Without a selected row the user gets an alert and no page opens.
                if (gridDados.SelectedItem == null)
                {
                    ExibeAlerta("Selecione uma fórmula", Exceptions.EnumLevelException.Alerta);
                    return;
                }
                this.PesarFormula((Model.Wrappers.ListaFormulaWrapper)gridDados.SelectedItem);
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        private void cmdFechar_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MainZenveVik _mainZenveVik = (MainZenveVik)Application.Current.MainWindow;
            // Closing goes through the main window's page manager rather than through this page
            // itself.
            _mainZenveVik._mPages.FecharPagina(this);
        }

        private void cmdPesquisar_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Pesquisar();
        }

        private void txtFiltro_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                Pesquisar();
            }
        }

        private void cboLinhasTintas_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // The combos are filled before the formulas; until then there is nothing to search.
                if (cboLinhasTintas.SelectedValue != null && _dadosGrid != null)
                {
                    Pesquisar();
                    AtualizarContador();
                }
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        private void AtualizarContador()
        {
            // ItemsSource is typed as a plain IEnumerable, so its rows are counted through Cast;
            // for example, 12 rows after a search out of 340 reads "Exibindo 12 de 340".
            lblContador.Content = String.Format("Exibindo {0} de {1}", ((System.Collections.IEnumerable)gridDados.ItemsSource).Cast<object>().Count(), _dadosGrid.Count);
        }

        private void UpperCase()
        {
            (Application.Current as App)._controls.ControlsToUpperCase(gFiltro);
        }

        /// <summary>
        /// Drops every reference to the loaded data and business objects, forces a collection, and
        /// always returns true.
        /// </summary>
        public bool PageOnClosing()
        {
            _precoBaseFormula = null; _listaFormula = null; _montadoraBLL = null;
            _dadosGrid = null; _listaLinhas = null; _listaTiposFormulas = null; _listaMontadoras = null; _listaModelosMontadoras = null;
            GC.Collect();
            return true;
        }

        private void ExibeAlerta(String critica, Exceptions.EnumLevelException value)
        {
            // Wraps the message and level in a CustomExceptionHandler and hands it to the
            // application log, which here serves as the user alert.
            Exceptions.CustomExceptionHandler e = new Exceptions.CustomExceptionHandler(value, critica);
            (Application.Current as App)._Log.SetException(e, true, false, false, false, true, "");
        }

        private void gridDados_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    var grid = sender as DataGrid;
                    // Opens a formula only when exactly one row is selected and its row container
                    // exists. ContainerFromItem returns null for rows WPF has not generated.
                    if (grid != null && grid.SelectedItems != null && grid.SelectedItems.Count == 1)
                    {
                        var row = grid.ItemContainerGenerator.ContainerFromItem(grid.SelectedItem) as DataGridRow;
                        if (row != null)
                        {
                            this.PesarFormula((Model.Wrappers.ListaFormulaWrapper)row.Item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        private void cboMontadoras_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                if (cboMontadoras.SelectedValue != null && _dadosGrid != null)
                {
                    // A new maker makes any listed years stale, so the year combo is emptied
                    // first.
                    if (cboAnosModelos.Items.Count > 0)
                        cboAnosModelos.ItemsSource = new List<Model.Wrappers.ModelosAnoFabricacaoWrapper>();

                    // The "all" maker (id 0) empties cboModelos, so no model of another maker
                    // keeps filtering.
                    if (((Model.Wrappers.MontadoraWrapper)cboMontadoras.SelectedItem).IDMONTADORA > 0)
                        LoadModelos((Model.Wrappers.MontadoraWrapper)cboMontadoras.SelectedItem);
                    else
                        cboModelos.ItemsSource = new List<Model.Wrappers.ModelosMontadorasWrapper>();

                    Pesquisar();
                    AtualizarContador();
                }
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        private void cboModelos_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // An emptied model list leaves SelectedValue null, so this handler then does
                // nothing.
                if (cboModelos.SelectedValue != null)
                {
                    if (cboAnosModelos.Items.Count > 0)
                        cboAnosModelos.ItemsSource = new List<Model.Wrappers.ModelosAnoFabricacaoWrapper>();

                    // The check is on the model entry's maker id, not its model id. Years are
                    // loaded only for entries whose IDMONTADORA is above 0.
                    if (((Model.Wrappers.ModelosMontadorasWrapper)cboModelos.SelectedItem).IDMONTADORA > 0)
                        LoadAnosFabricacao((Model.Wrappers.ModelosMontadorasWrapper)cboModelos.SelectedItem);

                    Pesquisar();
                    AtualizarContador();
                }
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        private void cboAnosModelos_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // Only a chosen year triggers a search; emptying the year list leaves the value
                // null.
                if (cboAnosModelos.SelectedValue != null)
                {
                    Pesquisar();
                    AtualizarContador();
                }
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        #endregion

    }
}
