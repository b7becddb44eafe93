/*
 * Runs a BackgroundWorker, whose DoWork a caller supplies, while a SplashScreen window is shown
 * modally. Text, maximum and progress values reach the window through its Dispatcher. When the
 * worker finishes, the splash is hidden, any error from the work is logged and the public complete
 * flag is set.
 */
using System;
using System.Windows;

namespace ZenveVik.SystemZenveVik
{
    class LoadSplashScreen
    {
        private SplashScreen splashScreen;
        public bool complete;
        
        public System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
        public LoadSplashScreen()
        {
            splashScreen = new SplashScreen();
        }

        public void Initialize()
        {
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.RunWorkerAsync();

            splashScreen.ShowDialog();           
        }

        void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            splashScreen.Hide();
            // A failure of the work is shown, not taken for a finished load.
            if (e.Error != null)
            {
                ((App)Application.Current)._Log.SetException(e.Error, true, true);
            }
            // This is set even when the work failed, so it only marks that the worker has stopped.
            complete = true;
        }
        void bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            splashScreen.Dispatcher.Invoke(new Action(() => { splashScreen.Progress(e.ProgressPercentage); }));
        }

        public void Cancel()
        {
            // CancelAsync only raises CancellationPending; the work has to check it.
            bw.CancelAsync();
        }

        public void Text(string value)
        {
            splashScreen.Dispatcher.Invoke(new Action(() => { splashScreen.lblInfo.Content = value; }));
        }

        public void Max(long value)
        {
            // The long is converted to the progress bar's double Maximum.
            splashScreen.Dispatcher.Invoke(new Action(() => { splashScreen.progressBar.Maximum = value; }));
        }

        public void Progress(long value)
        {
            splashScreen.Dispatcher.Invoke(new Action(() => {  splashScreen.Progress(value); }));
        }
    }
}
