/*
 * Runs a database update when the Start button is pressed, then restarts the system.
 * WebServiceMobileBLL progress events drive the progress bar and the message text. The work is
 * queued on the window's own dispatcher, so it runs on the UI thread. DoEvents goes through App's
 * _SysZenveVik to pump the UI while that work blocks. After success, it launches
 * DeployZenveVik.exe from the application folder and kills the first process named ZenveVik.
 * Errors are appended to the message text, and the button is enabled again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Business.BLL;
using ZenveVik.SystemZenveVik;
using Business.Commom;
using System.Diagnostics;
using System.Windows.Threading;
using System.Threading;

namespace ZenveVik
{
    /// <summary>
    /// Lógica interna para MainUpDateDataBase.xaml
    /// </summary>
    public partial class MainUpDateDataBase : Window
    {
        public MainUpDateDataBase()
        {
            InitializeComponent();
            this.lblTitulo.Content = "Atualização de dados.";
        }

        private void DoEvents()
        {
            ((App)System.Windows.Application.Current)._SysZenveVik.DoEvents();
        }

        private void cmdIniciar_Click(object sender, RoutedEventArgs e)
        {
            IniciarAtualizacao();
        }

        private void IniciarAtualizacao()
        {
            try
            {
                lblTitulo.Content = "Atualização - Aguarde...";
                this.cmdIniciar.IsEnabled = false;
                this.txtMensagem.Text = "Processando atualização do banco de dados";


                // Queuing at Input priority lets the new title, the disabled button and the
                // message render before Atualizar blocks the UI thread. IniciarAtualizacao returns
                // before this work starts.
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Input, new ThreadStart(() =>
                {
                    try
                    {

                        var inicio = DateTime.Now.ToString();
                        System.Windows.Input.Mouse.OverrideCursor = Cursors.Wait;
                        WebServiceMobileBLL ws = new WebServiceMobileBLL();
                        // The handler must be attached before Atualizar so that its progress
                        // reaches the bar.
                        ws.ProgressoMudou += AvisoDoProgresso;
                        ws.Atualizar();


                        DoEvents();
                        System.Windows.Input.Mouse.OverrideCursor = null;
                        var termino = DateTime.Now.ToString();

                        // The duration is shown as two timestamps, "start <=> end", with no
                        // difference computed.
                        txtMensagem.Text += string.Format("{0} Duração: {1}", Environment.NewLine, string.Format("{0} <=> {1}", inicio, termino));


                        lblTitulo.Content = "Atualização Concluída. Reiniciando o Sistema ...";
                        DoEvents();
                        // This blocks the UI thread for 3 seconds so the completion title stays
                        // visible before the restart.
                        System.Threading.Thread.Sleep(3000);

                        //Restart do sistema para atualização
                        Process proc = new Process();
                        // The updater is started before the kill, so it is already running when
                        // the ZenveVik process ends.
                        proc.StartInfo.FileName = this.GetStartProgram();
                        proc.Start();
                        // Process names have no .exe extension, so this matches a process started
                        // from ZenveVik.exe.
                        FindAndKillProcess("ZenveVik");
                    }
                    catch (Exception ex)
                    {
                        // Failures inside the queued work are only reported in the window and are
                        // not rethrown.
                        lblTitulo.Content = "Atualização - Erro.";
                        this.txtMensagem.Text += String.Format("{0}Erro: {1}{0}{0}{2}{0}{0}{3}", Environment.NewLine, ex.Message, ex.Source, ex.StackTrace);
                    }
                    finally
                    {
                        Mouse.OverrideCursor = null;
                        this.cmdIniciar.IsEnabled = true;
                    }
                }));


            }
            catch (Exception ex)
            {
                // This catch only covers the setup above, because the queued work runs after this
                // method returns.
                throw ex;
            }
            // This runs right after queuing, before any progress event arrives.
            this.pBar.IsIndeterminate = false;
        }


        public string GetStartProgram()
        {
            return AppDomain.CurrentDomain.BaseDirectory + @"DeployZenveVik.exe";
        }

        /// <summary>
        /// Evento que avisa sobre o andamento do download dos dados.
        /// </summary>
        public void AvisoDoProgresso(object sender, ProgressChangedEventArgs e)
        {
            // When raised off the UI thread, the handler re-invokes itself synchronously on the
            // dispatcher and returns, so the body runs only on the UI thread.
            if (!this.pBar.Dispatcher.CheckAccess())
            {
                this.Dispatcher.Invoke(
                    new EventHandler<ProgressChangedEventArgs>(AvisoDoProgresso), sender, e);
                return;
            }

            pBar.Value = e.ProgressPercentage;
            pBar.Maximum = e.ProgressMax;

            // A count past the maximum shows only "Aguarde..." and the text; 12 of 10 gives that,
            // and 3 of 10 gives "Atualizando... 3 de 10".
            if (e.ProgressPercentage > e.ProgressMax)
            {
                txtMensagem.Text = String.Format("Aguarde... {0} {1}", Environment.NewLine,e.ProgressText);
            }
            else
            {
                txtMensagem.Text = String.Format("Atualizando... {0} de {1} {2} {3}", e.ProgressPercentage, e.ProgressMax, Environment.NewLine, e.ProgressText);
            }

            DoEvents();
        }

        /// <summary>
        /// Método para finalizar ZenveVik
        /// </summary>
        public bool FindAndKillProcess(string name)
        {
            //here we're going to get a list of all running processes on
            //the computer
            var p = Process.GetProcesses().Where(x => x.ProcessName == name).FirstOrDefault();

            if (p != null)
            {

                // Only the first match is killed, and WaitForExit blocks until it has ended; true
                // means a match was found.
                p.Kill();
                p.WaitForExit();
                return true;
            }
            return false;
        }
    }
}
