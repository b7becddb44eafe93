/*
 * Page that lists the stored label layouts in gridDados and opens the Etiqueta dialog to add or
 * edit them. Add, edit and delete each reload the grid from EtiquetaBLL afterwards. Edit and
 * double-click share one path that needs a selected row, and delete first asks for confirmation
 * through MainQuestion. Errors from edit and delete are sent to the application log, which also
 * receives the page's own alerts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Business.BLL;
using Exceptions;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Model.Wrappers;

namespace ZenveVik.Paginas.Sistema
{
    /// <summary>
    /// Interaction logic for ListaEtiquetas.xaml
    /// </summary>
    public partial class ListaEtiquetas : SystemZenveVik.IPage
    {
        public ListaEtiquetas()
        {
            InitializeComponent();
            //Define tamanho de tela
            this.Width = Double.NaN;
            // NaN is WPF's Auto, so the page takes its size from its content and container instead
            // of from fixed values.
            this.Height = Double.NaN;
            LoadEtiquetas();
        }

        /// <summary>
        /// Returns true in every case, without checking any state of the page.
        /// </summary>
        public bool PageOnClosing()
        {
            return true;
        }

        /// <summary>
        /// Creates a new EtiquetaBLL on each call and replaces ItemsSource with a fresh result, so
        /// the current selection is lost.
        /// </summary>
        private void LoadEtiquetas()
        {
            EtiquetaBLL _etiquetaBLL = new EtiquetaBLL();
            gridDados.ItemsSource = _etiquetaBLL.ObterTodos();
        }

        private void ExcluirEtiqueta()
        {
            try
            {
                if (gridDados.SelectedItem == null)
                {
                    ExibeAlerta("Selecione uma etiqueta", EnumLevelException.Erro);
                    return;
                }

                MainQuestion pergunta = new MainQuestion();
                pergunta.SetQuestion("Confirma exclusão do registro ?", "Pergunta", false);
                pergunta.ShowDialog();

                // Any answer other than Yes leaves the record in place. The answer is compared
                // with the Windows Forms DialogResult that MainQuestion returns.
                if (pergunta.GetQuestion() == System.Windows.Forms.DialogResult.Yes)
                {
                    EtiquetaBLL _etiquetaBLL = new EtiquetaBLL();
                    // Passes the selected grid item itself, then reloads the grid so the removed
                    // row disappears.
                    _etiquetaBLL.Excluir((EtiquetaWrapper)gridDados.SelectedItem);
                    LoadEtiquetas();
                }
            }
            catch (Exception ex)
            {
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }

        /// <summary>
        /// Hands the grid's own wrapper to the dialog and calls LoadDados only after setting it,
        /// since LoadDados reads _etiqueta. The grid is reloaded when the dialog closes, whether or
        /// not the user saved, so values changed by an unsaved preview are replaced by the stored
        /// ones.
        /// </summary>
        private void EditarEtiqueta(EtiquetaWrapper etiqueta)
        {
            Etiqueta etiquetaEditar = new Etiqueta();

            etiquetaEditar._etiqueta = etiqueta;

            etiquetaEditar.LoadDados();

            etiquetaEditar.ShowDialog();

            LoadEtiquetas();
        }

        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            ((MainZenveVik)Application.Current.MainWindow)._mPages.FecharPagina(this);
        }

        /// <summary>
        /// The dialog starts with its own empty wrapper; the reload shows the new row if it was
        /// saved.
        /// </summary>
        private void cmdAdicionar_Click(object sender, RoutedEventArgs e)
        {
            Etiqueta etiqueta = new Etiqueta();
            etiqueta.ShowDialog();
            LoadEtiquetas();
        }

        private void cmdEditar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (gridDados.SelectedItem == null)
                {
                    ExibeAlerta("Selecione um modelo de etiqueta", EnumLevelException.Erro);
                    return;
                }

                EditarEtiqueta((EtiquetaWrapper)gridDados.SelectedItem);
            }
            catch (Exception ex)
            {
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }

        private void cmdExcluir_Click(object sender, RoutedEventArgs e)
        {

            ExcluirEtiqueta();
        }

        /// <summary>
        /// Follows the same checks and editing path as cmdEditar_Click.
        /// </summary>
        private void gridDados_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (gridDados.SelectedItem == null)
                {
                    ExibeAlerta("Selecione um modelo de etiqueta", EnumLevelException.Erro);
                    return;
                }

                EditarEtiqueta((EtiquetaWrapper)gridDados.SelectedItem);
            }
            catch (Exception ex)
            {
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }

        /// <summary>
        /// Wraps the message and its level in a CustomExceptionHandler and passes it to the
        /// application log.
        /// </summary>
        private void ExibeAlerta(string critica, EnumLevelException value)
        {
            CustomExceptionHandler exceptionMessage = new CustomExceptionHandler(value, critica);
            ((App)Application.Current)._Log.SetException(exceptionMessage, true, false, false, false, true, "");
        }
    }
}
