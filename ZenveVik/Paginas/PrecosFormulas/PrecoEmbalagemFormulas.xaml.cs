/*
 * Shows every packaging record in an editable grid and saves each row when its edit is committed.
 * The constructor starts a LoadScreen whose worker handler creates the EmbalagemBLL and loads the
 * data. The grid's ItemsSource is then set through the grid's Dispatcher. The same BLL instance
 * saves the edited rows later.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Business;
using Model;
using Model.Wrappers;
using ZenveVik.SystemZenveVik;
using System.ComponentModel;

namespace ZenveVik.Paginas.PrecosFormulas
{
    /// <summary>
    /// Interaction logic for PrecoEmbalagemFormulas.xaml
    /// </summary>
    public partial class PrecoEmbalagemFormulas : Page, IPage
    {
        private LoadScreen aguarde;
        /// <summary>
        /// Created in the worker handler, not the constructor, so it stays null until loading has
        /// run.
        /// </summary>
        private Business.BLL.EmbalagemBLL _embalagem;

        public PrecoEmbalagemFormulas()
        {
            InitializeComponent();
            // NaN lets WPF size the page to its host instead of to fixed values from the XAML.
            this.Width = Double.NaN;
            this.Height = Double.NaN;

            aguarde = new LoadScreen();
            aguarde.Title("Aguarde...");
            aguarde.bw.DoWork += new DoWorkEventHandler(Bw_DoWork);
            // Initialize is called only after the DoWork handler is attached, so the handler is in
            // place when the worker starts.
            aguarde.Initialize();
        }

        void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            _embalagem = new Business.BLL.EmbalagemBLL();
            LoadEmbalagens();

        }

        private void LoadEmbalagens()
        {
            aguarde.Process("Carregando dados... Aguarde...", 50L);
            // The grid belongs to the UI thread, so the assignment is queued on its Dispatcher.
            // The ObterTodos call inside the lambda also runs there.
            gridDados.Dispatcher.BeginInvoke(new Action(() =>
            {
                gridDados.ItemsSource = _embalagem.ObterTodos();
            }));
        }

        public bool PageOnClosing()
        {
            // Always allows the page to close. There are no unsaved edits, because rows are saved
            // as each one is committed.
            return true;
        }

        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            ((MainZenveVik)System.Windows.Application.Current.MainWindow)._mPages.FecharPagina(this);
        }

        private void gridDados_RowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
            try
            {

                // Only committed edits are saved. A cancelled row edit leaves the record alone.
                if (e.EditAction == DataGridEditAction.Commit)
                {
                    EmbalagensWrapper embalagem = (EmbalagensWrapper)e.Row.DataContext;
                    _embalagem.Salvar(embalagem);
                }
            }
            catch (Exception ex)
            {
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }

        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Selects the whole text when an editing TextBox loads, so typing replaces the old
                // value.
                TextBox txt = sender as TextBox; if (txt == null) return;
                txt.SelectAll();
                FocusManager.SetFocusedElement(this, txt);
            }
            catch (Exception ex)
            {
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }
    }
}
