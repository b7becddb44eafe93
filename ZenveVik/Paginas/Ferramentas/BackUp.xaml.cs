/*
 * Page that writes a database backup to a chosen folder through SistemaBLL.BackUpDataBase. The
 * folder starts as a fixed default path, can be replaced from a folder browser, and is read back
 * from txtCaminhoBackup when exporting. Before exporting, the main window's page manager is asked
 * whether other pages are open. If any are, the user must confirm and those pages are closed
 * first. Both success notices and exceptions are reported through the application's log object.
 */
using Business.BLL;
using Exceptions;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ZenveVik.Paginas.Ferramentas
{
    /// <summary>
    /// Interaction logic for BackUp.xaml
    /// </summary>
    public partial class BackUp : Page, SystemZenveVik.IPage
    {
        public BackUp()
        {
            InitializeComponent();
            // NaN width and height are WPF's Auto value, so the page sizes itself to its host
            // instead of using a fixed size.
            Width = System.Double.NaN;
            Height = System.Double.NaN;
            txtCaminhoBackup.Text = "C:\\ZenveVik\\backup\\";
        }

        /// <summary>
        /// Always returns true, whatever the page's state.
        /// </summary>
        public bool PageOnClosing() { return true; }

        #region Métodos de Fechar e Alterar o local

        private void FecharPagina()
        {
            MainZenveVik main = (MainZenveVik)Application.Current.MainWindow;
            main._mPages.FecharPagina(this);
        }

        private void AlterarLocal()
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                // The dialog result is ignored. Only a non-empty SelectedPath replaces the text,
                // so cancelling without picking a folder keeps the current path.
                dialog.ShowDialog();

                if (!string.IsNullOrEmpty(dialog.SelectedPath))
                    txtCaminhoBackup.Text = dialog.SelectedPath;
            }
        }

        #endregion

        #region Realizar o backup

        private void Exportar()
        {
            try
            {
                // An empty path box makes the export do nothing at all, and no message is shown.
                if (!string.IsNullOrEmpty(txtCaminhoBackup.Text))
                {
                    MainZenveVik main = (MainZenveVik)Application.Current.MainWindow;

                    if (main._mPages.ExisteOutrasPaginasAbertas())
                    {
                        MainQuestion _mQuestion = new MainQuestion();

                        _mQuestion.SetQuestion("Para realizar o backup, as demais telas deverão ser fechadas.\r\nTem certeza que deseja fechar as outras telas?", "Pergunta", false);
                        _mQuestion.ShowDialog();

                        // Any answer other than Yes skips both closing the pages and the backup.
                        if (_mQuestion.GetQuestion() == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The other pages close before the backup below.
                            main._mPages.FecharPaginaPaginasExcetoEsta(this);

                            new SistemaBLL().BackUpDataBase(txtCaminhoBackup.Text);

                            ExibeAlerta("Backup do banco de dados realizado com sucesso", EnumLevelException.Alerta);
                        }
                    }
                    else
                    {
                        new SistemaBLL().BackUpDataBase(txtCaminhoBackup.Text);

                        ExibeAlerta("BackUp do banco de dados realizado com sucesso", EnumLevelException.Alerta);
                    }
                }
            }
            catch (Exception ex)
            {
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }

        #endregion

        #region Eventos dos botões

        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            FecharPagina();
        }

        private void cmdAlterarLocal_Click(object sender, RoutedEventArgs e)
        {
            AlterarLocal();
        }

        private void cmdExportar_Click(object sender, RoutedEventArgs e)
        {
            Exportar();
        }

        #endregion

        #region Métodos auxiliares

        void ExibeAlerta(string critica, EnumLevelException value)
        {
            // The alert is wrapped in a CustomExceptionHandler at the given level and passed to
            // the log with the same flags DadosEmpresa uses for its handled errors. This means
            // success notices go through the same call as handled errors.
            CustomExceptionHandler erro = new CustomExceptionHandler(value, critica);
            ((App)Application.Current)._Log.SetException(erro, true, false, false, false, true, "");
        }

        #endregion
    }
}
