/*
 * Reports exceptions by optionally showing a modal MainError window and then appending an entry to
 * a monthly text file in the application's Log folder. Both SetException overloads follow the same
 * steps. The second also passes message and title options to the window and can hide its two extra
 * buttons. GravarLog builds the file name, creates the folder if needed and swallows any error
 * while writing.
 */
using System;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows;
using System.IO;

namespace ZenveVik.SystemZenveVik
{
    public class ZenveVikLog
    {
        #region Construtors

        public ZenveVikLog()
        {
            
        }

        #endregion

        #region Public Methods

        public void SetException(Exception ex, bool ShowWindow = true, bool WriteLog = true)
        {
            if (ShowWindow)
            {
                MainError janela = new MainError();
                janela.SetException(ex, false, "");
                // ShowDialog blocks, so the log entry is written only after the user closes the
                // window.
                janela.ShowDialog();
            }

            // WriteLog decides whether the entry is written. Only the first inner exception's
            // message is recorded.
            if (WriteLog && ex.InnerException != null)
                GravarLog(ex.Message, ex.InnerException.Message, ex.StackTrace);
            else
            {
                if (WriteLog)
                    GravarLog(ex.Message, "", ex.StackTrace);
            }
        }

        public void SetException(Exceptions.CustomExceptionHandler ex, bool ShowWindow = true, bool WriteLog = true, bool ShowAdavancedButton = true, bool ShowCopyMessageButton = true, bool OverrideDefaultMessage = false, string Title = "")
        {
            if (ShowWindow)
            {
                MainError janela = new MainError();
                janela.SetException(ex, OverrideDefaultMessage, Title);
                // Hidden, not Collapsed, so the button keeps its space in the window layout.
                if(!ShowAdavancedButton)
                janela.cmdMaisInformacoes.Visibility = Visibility.Hidden;
                if (!ShowCopyMessageButton)
                janela.cmdCopiarMensagem.Visibility = Visibility.Hidden;
                janela.ShowDialog();
            }

            if (WriteLog && ex.InnerException != null)
                GravarLog(ex.Message, ex.InnerException.Message, ex.StackTrace);
            else
            {
                if (WriteLog)
                    GravarLog(ex.Message, "", ex.StackTrace);
            }
        }

        #endregion

        #region Private Methods

        private void GravarLog(string Message, string InnerException, string StackTrace)
        {
            // The file name is the month number without a leading zero followed by the year, so
            // each month gets its own file.
            string NomeArquivo = string.Format("{0}{1}_log.txt", DateTime.Now.Month, DateTime.Now.Year);
            NomeArquivo = NomeArquivo.Replace("/", "").Replace("-", "");
            string PastaEspecifica = AppDomain.CurrentDomain.BaseDirectory + "Log\\";

            DirectoryInfo dirEspecifica = new DirectoryInfo(PastaEspecifica);
            // Folder creation is outside the try below, so a failure here reaches the caller.
            if (!dirEspecifica.Exists)
            {
                dirEspecifica.Create();
            }


            //se não existir, ele cria automaticamente
            try
            {
                // The file is opened in append mode. Each entry is a separator line and the
                // timestamp, then the message, inner message and stack trace, each under a label.
                using (StreamWriter sw = new StreamWriter(System.IO.Path.Combine(PastaEspecifica, NomeArquivo), true))
                {
                    sw.WriteLine("***************************************************************************************");
                    sw.WriteLine(DateTime.Now);
                    sw.WriteLine("Mensagem:");
                    sw.WriteLine(Message);
                    sw.WriteLine("");
                    sw.WriteLine("InnerException:");
                    sw.WriteLine(InnerException);
                    sw.WriteLine("");
                    sw.WriteLine("StackTrace");
                    sw.WriteLine(StackTrace);
                    sw.WriteLine("");

                    sw.Close();
                }

            }
            catch
            {
            }
        }

        #endregion
    }
}
