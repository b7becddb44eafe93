/*
 * Code-behind for the main window. At construction the window hides itself and runs a set of
 * loading steps on the splash screen's worker while pumping UI messages, then shows itself. The
 * loading steps fill shared state on App (_SysZenveVik, _controls and _DadosEmpresa), set the
 * title from the manifest and load the background image. They then build _mPages and navigate the
 * fJanelas frame to JanelasAtivas. After that, menu items either queue a page load through _mPages
 * or open a modal dialog, and expanding one menu section collapses the others.
 */
using System;
using System.Windows;
using Business.BLL;

namespace ZenveVik
{
    public partial class MainZenveVik : Window
    {

        /// <summary>
        /// Assigned only near the end of Bw_DoWork; the page-loading menu handlers call through it,
        /// so it must be set before those items are used.
        /// </summary>
        public SystemZenveVik.GerenciamentoPaginas _mPages;
        /// <summary>
        /// The splash whose bw runs Bw_DoWork and whose complete flag ends the wait in Initialize.
        /// </summary>
        private SystemZenveVik.LoadSplashScreen splash { get; set; }

        /// <summary>
        /// A failure while building is logged rather than rethrown, so the window object is still
        /// created; a failure of the loading steps ends the program.
        /// </summary>
        public MainZenveVik()
        {
            try
            {
                InitializeComponent();
                Initialize();
            }
            catch (Exception ex) { ((App)Application.Current)._Log.SetException(ex, false, true); }
        }

        #region Initialize

        /// <summary>
        /// Blocks the constructor until splash.complete is set, so the caller gets the window back
        /// only after the loading wait is over.
        /// </summary>
        private void Initialize()
        {
            splash = new SystemZenveVik.LoadSplashScreen();
            // The handler is subscribed before splash.Initialize() is called, so it is already in
            // place for whatever that call starts.
            splash.bw.DoWork += Bw_DoWork;
            splash.Initialize();

            // Kept hidden during loading so the main window does not appear behind the splash.
            this.Visibility = Visibility.Hidden;

            // Busy wait: Bw_DoWork marshals its UI work with Dispatcher.Invoke, which only runs
            // while this thread keeps processing messages through DoEvents; without that pumping,
            // those calls would wait forever.
            while (!splash.complete)
            {
                ((App)Application.Current)._SysZenveVik.DoEvents();
            }
            this.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The loading steps run on splash.bw's worker, and anything that touches WPF objects goes
        /// through Dispatcher.Invoke, which blocks until the UI thread has run it. _SysZenveVik is
        /// created before the title step calls GetProductVersionManifest on it.
        /// </summary>
        private void Bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // This count matches the four splash.Progress calls below, numbered 1 to 4.
                int itens = 4;

                splash.Text("Aguarde... Carregando componentes.");
                splash.Max(itens);
                splash.Progress(1);

                new SistemaBLL().SetPassword();

                System.Diagnostics.Process PROCESSO = System.Diagnostics.Process.GetCurrentProcess();
                PROCESSO.PriorityClass = System.Diagnostics.ProcessPriorityClass.RealTime;

                ((App)Application.Current)._SysZenveVik = new SystemZenveVik.SystemZenveVik();
                ((App)Application.Current)._controls = new SystemZenveVik.ChildControls();

                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                // Has its own try block: if the manifest can't be read, the error is logged and
                // loading goes on with the title unchanged.
                try
                {
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        this.Title = string.Format("GARRITIX ZenveVik - Versão: {0}", ((App)Application.Current)._SysZenveVik.GetProductVersionManifest(AppDomain.CurrentDomain.BaseDirectory + "\\ZenveVik.exe.manifest"));
                    }));
                }
                catch (Exception ex) { ((App)Application.Current)._Log.SetException(ex, true, true); }

                splash.Progress(2);
                this.Dispatcher.Invoke(new Action(() =>
                {
                    loadImage();
                }));

                splash.Progress(3);
                splash.Text("Aguarde... Verificando dados da empresa");
                Business.BLL.EmpresaBLL objEmpresa = new Business.BLL.EmpresaBLL();
                // On first run the company dialog is shown modally, and loading resumes only after
                // it closes; _DadosEmpresa is then read from what it saved.
                if (!objEmpresa.EmpresaConfigurada())
                {
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        Paginas.Empresa.DadosEmpresa dados = new Paginas.Empresa.DadosEmpresa();
                        dados.ShowDialog();
                    }));
                    ((App)Application.Current)._DadosEmpresa = objEmpresa.ObterDadosEmpresa();
                }
                else
                {
                    ((App)Application.Current)._DadosEmpresa = objEmpresa.ObterDadosEmpresa();
                }

                // Built only after _DadosEmpresa is set; a failure here or in any earlier step
                // reaches the outer catch, which ends the program.
                _mPages = new SystemZenveVik.GerenciamentoPaginas(this);
                ((App)Application.Current)._SysZenveVik.DoEvents();

                splash.Progress(4);
                this.Dispatcher.Invoke(new Action(() =>
                {
                    // Shows the JanelasAtivas page in the fJanelas frame as the window's first
                    // content.
                    fJanelas.NavigationService.Navigate(new SystemZenveVik.JanelasAtivas());
                }));

                ((App)Application.Current)._SysZenveVik.DoEvents();
            }
            catch (Exception ex)
            {
                // Without the page manager the window can't be used: the error is shown and the
                // program ends.
                this.Dispatcher.Invoke(new Action(() => { ((App)Application.Current)._Log.SetException(ex, true, true); }));
                // Exit code -1 ends the whole process, including the UI thread still waiting in
                // Initialize.
                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// Called through Dispatcher.Invoke because it sets imgBG.Source. The relative URI is
        /// resolved against the application, and the source must be set between BeginInit and
        /// EndInit.
        /// </summary>
        private void loadImage()
        {
            int nmr = new Random().Next(0, 1);

            System.Windows.Media.Imaging.BitmapImage imagem = new System.Windows.Media.Imaging.BitmapImage();
            imagem.BeginInit();
            imagem.UriSource = new Uri(String.Format("Images/Wallpaper/{0}.jpg", nmr), UriKind.Relative);
            imagem.EndInit();
            imgBG.Source = imagem;
        }

        #endregion

        #region Window

        /// <summary>
        /// Brings the window to the foreground once it has loaded, after being hidden while the
        /// splash ran.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Activate();
        }

        #endregion

        #region Controle do Menu

        /// <summary>
        /// Asks the same question as the exit menu item; any answer other than Yes cancels the
        /// close and keeps the window open.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MainQuestion fQuestion = new MainQuestion();
            fQuestion.SetQuestion("Dados não salvos serão perdidos, confirma saída ?", "Pergunta", false);
            fQuestion.ShowDialog();

            if (fQuestion.GetQuestion().ToString() == "Yes")
            {
                Application.Current.Shutdown();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Gives the menu accordion behaviour: every section expander other than the one that
        /// raised Expanded is collapsed. Any exception, such as a sender that is not an Expander,
        /// is swallowed.
        /// </summary>
        private void AtualizaExpander(Object expander)
        {
            try
            {
                if ((System.Windows.Controls.Expander)expander != pmeFormulas) pmeFormulas.IsExpanded = false;
                if ((System.Windows.Controls.Expander)expander != pmeCadastros && pmeCadastros != null) pmeCadastros.IsExpanded = false;
                if ((System.Windows.Controls.Expander)expander != pmeFerramentas && pmeFerramentas != null) pmeFerramentas.IsExpanded = false;
                if ((System.Windows.Controls.Expander)expander != pmeAtualizacao && pmeAtualizacao != null) pmeAtualizacao.IsExpanded = false;
                if ((System.Windows.Controls.Expander)expander != pmeSistema && pmeSistema != null) pmeSistema.IsExpanded = false;
            }
            catch { }
        }

        private void pmeFormulas_Expanded(object sender, RoutedEventArgs e)
        {
            AtualizaExpander(sender);
        }

        private void pmeCadastros_Expanded(object sender, RoutedEventArgs e)
        {
            AtualizaExpander(sender);
        }

        private void pmeFerramentas_Expanded(object sender, RoutedEventArgs e)
        {
            AtualizaExpander(sender);
        }

        private void pmeAtualizacao_Expanded(object sender, RoutedEventArgs e)
        {
            AtualizaExpander(sender);
        }

        private void pmeSistema_Expanded(object sender, RoutedEventArgs e)
        {
            AtualizaExpander(sender);
        }

        #endregion

        #region Menus

        /// <summary>
        /// Page-loading handlers queue their work at Background priority, so the mouse-down handler
        /// returns at once and the page is built after higher-priority input and render work.
        /// </summary>
        private void itmFormulasZenveVik_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                _mPages.CarregarNovaPagina(new Paginas.Formulas.ListaFormulasZenveVik(false), true);
            }), System.Windows.Threading.DispatcherPriority.Background);
        }

        private void itmPrecoBaseFormula_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                _mPages.CarregarNovaPagina(new Paginas.PrecosFormulas.PrecoBaseFormulas(), true);
            }), System.Windows.Threading.DispatcherPriority.Background);
        }

        private void itmPrecoEmbalagemFormula_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                _mPages.CarregarNovaPagina(new Paginas.PrecosFormulas.PrecoEmbalagemFormulas(), true);
            }), System.Windows.Threading.DispatcherPriority.Background);
        }

        private void itemEventosCustos_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                _mPages.CarregarNovaPagina(new Paginas.PrecosFormulas.EventosCusto(), true);
            }), System.Windows.Threading.DispatcherPriority.Background);
        }

        private void itmBackup_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                _mPages.CarregarNovaPagina(new Paginas.Ferramentas.BackUp(), true);
            }), System.Windows.Threading.DispatcherPriority.Background);
        }

        private void ListBoxItem_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                _mPages.CarregarNovaPagina(new Paginas.Ferramentas.Restore(), true);
            }), System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Dialog items open their window modally and block until it closes, instead of loading a
        /// page through _mPages.
        /// </summary>
        private void itmAtualizacaoDados_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            MainUpDateDataBase _popup = new MainUpDateDataBase();
            _popup.ShowDialog();
        }

        private void itmSairSistema_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            MainQuestion fQuestion = new MainQuestion();
            fQuestion.SetQuestion("Dados não salvos serão perdidos, confirma saída ?", "Pergunta", false);
            fQuestion.ShowDialog();

            // Only a Yes answer shuts down; any other answer leaves the window as it is.
            if (fQuestion.GetQuestion().ToString() == "Yes")
                Application.Current.Shutdown();
        }

        private void itmConfiguracoes_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Paginas.Sistema.Configuracoes _popup = new Paginas.Sistema.Configuracoes();
            _popup.ShowDialog();
        }

        private void itmEtiquetas_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                _mPages.CarregarNovaPagina(new Paginas.Sistema.ListaEtiquetas(), true);
            }), System.Windows.Threading.DispatcherPriority.Background);
        }

        private void itmSobreZenveVik_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Paginas.Sistema.ResumoZenveVik _popup = new Paginas.Sistema.ResumoZenveVik();
            _popup.ShowDialog();
        }

        private void itmDadosEmpresa_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Paginas.Sistema.ResumoEmpresa _popup = new Paginas.Sistema.ResumoEmpresa();
            _popup.ShowDialog();
        }

        private void itmExportarElsato_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Starts Migration.exe from the folder of the running executable and returns without
            // waiting for it.
            System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName) + "/Migration.exe");
        }

        private void itmFormulasCliente_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Same list page as Fórmulas ZenveVik, constructed with true instead of false.
                _mPages.CarregarNovaPagina(new Paginas.Formulas.ListaFormulasZenveVik(true), true);
            }), System.Windows.Threading.DispatcherPriority.Background);
        }
        #endregion

    }
}
