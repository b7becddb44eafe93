/*
 * Wraps the splash window so other code can drive it while it is open. Initialize starts a
 * background worker and then blocks in ShowDialog, and the worker's completion handler hides the
 * window and raises the public complete flag. Each setter sends its write through the window's
 * dispatcher, so it can be called from a thread other than the window's. ProgressNotice writes the
 * step text, the bar value and a step counter, then pauses and lets the dispatcher catch up.
 */
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using System.ComponentModel;
using System;
using ProgressChangedEventArgs = Business.Commom.ProgressChangedEventArgs;

namespace AutomatedDeploy.SystemZenveVik
{
    class LoadSplashScreen
    {
        private SplashScreen splashScreen;
        public BackgroundWorker bw = new BackgroundWorker();
        public bool complete = false;

        public LoadSplashScreen()
        {
            splashScreen = new SplashScreen();
        }
        /// <summary>
        /// The completion handler is attached before RunWorkerAsync so it is in place when the
        /// worker finishes; ShowDialog keeps this call blocked while the window is shown modally.
        /// </summary>
        public void Initialize()
        {
            bw.WorkerReportsProgress = true;
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.RunWorkerAsync();
            splashScreen.ShowDialog();
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            splashScreen.Hide();
            complete = true;
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        public void Cancel()
        {
            bw.CancelAsync();
        }

        /// <summary>
        /// Dispatcher.Invoke runs the assignment synchronously on the window's thread, so the
        /// caller waits until the label holds the new value.
        /// </summary>
        public void SetTextToInfo(string value)
        {
            splashScreen.Dispatcher.Invoke(new Action(() =>
            {
                splashScreen.lblInfo.Content = value;
            }));
        } 

        public void SetVelocidadeDownload(string value)
        {
            splashScreen.Dispatcher.Invoke(new Action(() =>
            {
                splashScreen.lblVelocidadeDownload.Content = value;
            }));
        }

        public void SetStatusDownload(string value)
        {
            splashScreen.Dispatcher.Invoke(new Action(() =>
            {
                splashScreen.lblStatusDownload.Content = value;
            }));
        }

        public void SetProgressBarGlobal(int value)
        {
            splashScreen.Dispatcher.Invoke(new Action(() =>
            {
                splashScreen.progressGlobal.Value = value;
            }));
        }

        /// <summary>
        /// The step number is used both as the bar value and in the "Etapa n de 6" text, so the
        /// bar's range has to fit steps 0 to 6; each notice then holds the calling thread for one
        /// second.
        /// </summary>
        public void ProgressNotice(object sender, ProgressChangedEventArgs e)
        {
            SetStatusDownload(e.ProgressText);
            SetProgressBarGlobal(e.ProgressPercentage);
            SetTextToInfo(string.Format("Etapa {0} de {1}", e.ProgressPercentage.ToString(), "6"));
            Thread.Sleep(1000);
            DoEvents();
        }
        /// <summary>
        /// Invoking an empty delegate at Background priority returns only after higher-priority
        /// dispatcher work, such as rendering the new values, has run.
        /// </summary>
        private void DoEvents()
        {
            Application.Current.Dispatcher.Invoke((DispatcherPriority.Background), new Action(delegate { }));
        }
 
    }
}
