/*
 * Shows the cost events in a grid and lets the user add, edit or delete them. Add and edit open
 * ItemEventoCusto as a modal dialog, and the grid is reloaded once it closes. Delete asks for
 * confirmation first and then reloads. Errors are passed to the application log instead of being
 * rethrown.
 */
using Business.BLL;
using Exceptions;
using Model.Wrappers;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZenveVik.SystemZenveVik;

namespace ZenveVik.Paginas.PrecosFormulas
{
    /// <summary>
    /// Interaction logic for EventosCusto.xaml
    /// </summary>
    public partial class EventosCusto : Page, IPage
    {
        /// <summary>
        /// Created in the constructor; Excluir replaces it with a fresh instance before each
        /// delete.
        /// </summary>
        EventoCustoBLL _eventoCustoBLL;

        public EventosCusto()
        {
            InitializeComponent();

            // NaN is WPF's Auto size, so the page takes the size of whatever hosts it rather than
            // a fixed one.
            this.Width = Double.NaN;
            this.Height = Double.NaN;

            _eventoCustoBLL = new EventoCustoBLL();

            // The grid is filled as soon as the page is built, because the BLL field is set on the
            // line above.
            LoadDadosGrid();
        }

        #region Methods

        private void LoadDadosGrid()
        {
            try
            {
                // The grid is bound straight to the BLL result, so any failure leaves the previous
                // rows showing and is only logged.
                gridDados.ItemsSource = _eventoCustoBLL.ObterDados();
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        private void Editar(EventoCustoWrapper evento)
        {
            ItemEventoCusto itemEventoCusto = new ItemEventoCusto();
            // The wrapper must be assigned before Carregar, which reads _eventoCusto to fill the
            // dialog's controls.
            itemEventoCusto._eventoCusto = evento;
            itemEventoCusto.Carregar();
            // ShowDialog blocks until the dialog closes, so the reload below runs after a save and
            // after a cancel alike.
            itemEventoCusto.ShowDialog();
            LoadDadosGrid();
        }

        private void Excluir()
        {
            try
            {
                // With no row selected, the user gets a warning and nothing is deleted.
                if (gridDados.SelectedItem == null)
                {
                    ExibeAlerta("Selecione um evento de custo", EnumLevelException.Aviso);
                    return;
                }

                MainQuestion pergunta = new MainQuestion();
                pergunta.SetQuestion("Confirma exclusão do registro ?", "Pergunta", false);
                pergunta.ShowDialog();
                // Only a Yes answer deletes; any other result leaves the record in place.
                if (pergunta.GetQuestion() == System.Windows.Forms.DialogResult.Yes)
                {
                    _eventoCustoBLL = new EventoCustoBLL();
                    _eventoCustoBLL.Excluir(((EventoCustoWrapper)gridDados.SelectedItem));
                    LoadDadosGrid();
                }
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        public bool PageOnClosing()
        {
            // Always returns true; the page holds no pending edits to check before it closes.
            return true;
        }

        #endregion

        #region Events

        private void cmdAdicionar_Click(object sender, RoutedEventArgs e)
        {
            // No wrapper is passed, so the dialog's Salvar creates a new one and the save adds a
            // record.
            ItemEventoCusto itemEventoCusto = new ItemEventoCusto();
            itemEventoCusto.ShowDialog();
            LoadDadosGrid();
        }

        private void cmdEditar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (gridDados.SelectedItem == null)
                {
                    ExibeAlerta("Selecione um evento de custo", EnumLevelException.Aviso);
                    return;
                }
                Editar((EventoCustoWrapper)gridDados.SelectedItem);
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        private void cmdExcluir_Click(object sender, RoutedEventArgs e)
        {
            Excluir();
        }

        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            ((MainZenveVik)Application.Current.MainWindow)._mPages.FecharPagina(this);
        }

        private void gridDados_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // This local shadows the gridDados field and refers to the grid that raised
                    // the event.
                    DataGrid gridDados = sender as DataGrid;
                    // Only a single selected row opens the editor; a multi-row selection is
                    // ignored.
                    if (gridDados != null && gridDados.SelectedItems != null && gridDados.SelectedItems.Count == 1)
                    {
                        DataGridRow dgr = gridDados.ItemContainerGenerator.ContainerFromItem(gridDados.SelectedItem) as DataGridRow;
                        // The row's Item is the wrapper bound to it, which is passed to Editar
                        // just as cmdEditar_Click does.
                        Editar((EventoCustoWrapper)dgr.Item);
                    }
                }
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        #endregion

        #region Auxiliares

        private void ExibeAlerta(string critica, EnumLevelException value)
        {
            // Wraps the message and its level in a CustomExceptionHandler so it goes through the
            // same logging path as errors.
            CustomExceptionHandler cEx = new CustomExceptionHandler(value, critica);
            (Application.Current as App)._Log.SetException(cEx, true, false, false, false, true, "");
        }

        #endregion
    }
}
