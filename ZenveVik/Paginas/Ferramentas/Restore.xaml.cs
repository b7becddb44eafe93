/*
 * Page that restores the database from a .zenvevik file and then restarts the program. The chosen
 * path is kept in caminhoArquivo, which only SelecionarArquivo sets, and ImportarDados reads that
 * field rather than the text box. As on the backup page, any open pages must be confirmed and
 * closed first. After SistemaBLL.RestaurarDataBase returns, an alert is logged, DeployZenveVik.exe
 * is started from the application's base directory, and FindAndKillProcess ends a process named
 * ZenveVik. Any exception along the way is logged and stops the remaining steps.
 */
using Business.BLL;
using Exceptions;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ZenveVik.Paginas.Ferramentas
{
    /// <summary>
    /// Interaction logic for Restore.xaml
    /// </summary>
    public partial class Restore : Page, SystemZenveVik.IPage
    {
        /// <summary>
        /// Empty until a file is picked. Only SelecionarArquivo assigns it, so text entered in
        /// txtCaminhoBackup has no effect on what is restored.
        /// </summary>
        private string caminhoArquivo { get; set; }

        public Restore()
        {
            InitializeComponent();
            Width = System.Double.NaN;
            Height = System.Double.NaN;
        }

        public bool PageOnClosing() { return true; }

        #region Método de fechar e Selecionar o arquivo

        private void FecharPagina()
        {
            MainZenveVik main = (MainZenveVik)Application.Current.MainWindow;
            main._mPages.FecharPagina(this);
        }

        private void SelecionarArquivo()
        {
            using (var dialog = new System.Windows.Forms.OpenFileDialog())
            {
                // Only files with the .zenvevik extension are offered.
                dialog.Filter = "Backup ZenveVik (*.zenvevik)|*.zenvevik";
                dialog.ShowDialog();

                // On a cancelled dialog FileName stays empty, so cancelling keeps the previously
                // chosen file.
                if (!string.IsNullOrEmpty(dialog.FileName))
                {
                    caminhoArquivo = dialog.FileName;
                    txtCaminhoBackup.Text = dialog.FileName;
                }
            }
        }

        #endregion

        #region Realizar a restauração do banco de dados backup

        private void ImportarDados()
        {
            try
            {
                // With no file chosen, the restore does nothing and shows no message.
                if (!string.IsNullOrEmpty(caminhoArquivo))
                {
                    MainZenveVik main = (MainZenveVik)Application.Current.MainWindow;

                    if (main._mPages.ExisteOutrasPaginasAbertas())
                    {
                        MainQuestion _mQuestion = new MainQuestion();

                        _mQuestion.SetQuestion("Para restaurar o backup, as demais telas deverão ser fechadas.\r\nTem certeza que deseja fechar as outras telas?", "Pergunta", false);
                        _mQuestion.ShowDialog();

                        // Declining leaves the database untouched, and no restart happens.
                        if (_mQuestion.GetQuestion() == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The other pages close before the restore below.
                            main._mPages.FecharPaginaPaginasExcetoEsta(this);

                            new SistemaBLL().RestaurarDataBase(caminhoArquivo);

                            ExibeAlerta("Restauração do banco de dados realizado com sucesso\r\nO sistema será reiniciado agora.", EnumLevelException.Alerta);

                            // The launcher is started before the kill below, so it is already
                            // running when the ZenveVik process ends. If DeployZenveVik.exe cannot
                            // be started, Process.Start throws here and the catch logs it, after
                            // the restore has already completed.
                            Process process = new Process();
                            process.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "DeployZenveVik.exe";
                            process.Start();

                            // If the process found is this one, Kill ends it and no code after
                            // this line runs.
                            FindAndKillProcess("ZenveVik");
                        }
                    }
                    else
                    {
                        // With no other pages open, the restore runs straight away, followed by
                        // the same restart sequence as the confirmed branch.
                        new SistemaBLL().RestaurarDataBase(caminhoArquivo);

                        ExibeAlerta("Restauração do banco de dados realizado com sucesso\r\nO sistema será reiniciado agora.", EnumLevelException.Alerta);

                        Process process = new Process();
                        process.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "DeployZenveVik.exe";
                        process.Start();

                        FindAndKillProcess("ZenveVik");
                    }
                }
            }
            catch (Exception ex)
            {
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }

        #endregion

        #region Métodos auxiliares

        void ExibeAlerta(string critica, EnumLevelException value)
        {
            CustomExceptionHandler erro = new CustomExceptionHandler(value, critica);
            ((App)Application.Current)._Log.SetException(erro, true, false, false, false, true, "");
        }

        #endregion

        #region Eventos dos botões

        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            FecharPagina();
        }

        private void cmdAlterarLocal_Click(object sender, RoutedEventArgs e)
        {
            SelecionarArquivo();
        }

        private void cmdImportarDados_Click(object sender, RoutedEventArgs e)
        {
            ImportarDados();
        }

        #endregion

        #region FindKillProcess

        public bool FindAndKillProcess(string name)
        {

            // Names are compared after ToUpper, so "zenvevik" matches a process named ZenveVik.
            // With several matches, FirstOrDefault takes only the first one in GetProcesses order.
            Process proc = Process.GetProcesses().Where(x => x.ProcessName.ToUpper() == name.ToUpper()).FirstOrDefault();
            if (proc != null)
            {
                proc.Kill();
                // WaitForExit blocks until the killed process has actually terminated, so true is
                // returned only after it is gone.
                proc.WaitForExit();
                return true;
            }

            // False means no running process had that name and nothing was killed.
            return false;
        }

        #endregion
    }
}
