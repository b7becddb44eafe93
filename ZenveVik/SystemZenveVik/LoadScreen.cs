/*
 * Shows a LoadProgress window while the public BackgroundWorker bw runs work a caller attaches to
 * it, and forwards text and progress values to that window. Initialize starts the worker and then
 * blocks in ShowDialog until the completed handler closes the window. Updates from other threads
 * go through the window's Dispatcher.
 */
using System;
using System.Linq;
using System.Windows;

namespace ZenveVik.SystemZenveVik
{
    class LoadScreen
    {
        private LoadProgress wait;

        public System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
        public LoadScreen()
        {
            wait = new LoadProgress();
        }

        public void Initialize()
        {
            try
            {
                bw.WorkerReportsProgress = true;
                bw.WorkerSupportsCancellation = true;
                // Removed first, so a second Initialize does not run them twice.
                bw.ProgressChanged -= bw_ProgressChanged;
                bw.RunWorkerCompleted -= bw_RunWorkerCompleted;
                bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bw_ProgressChanged);
                bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                // RunWorkerAsync throws InvalidOperationException while the worker is still busy;
                // the catch below then logs it.
                bw.RunWorkerAsync();

                if (!wait.IsVisible)
                { wait.ShowDialog(); }
            }
            catch (Exception ex)
            {
                ((App)System.Windows.Application.Current)._Log.SetException(ex, true, true);
            }
        }

        void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            wait.Close();
            // A closed WPF window cannot be shown again, so a fresh LoadProgress is made for the
            // next Initialize.
            wait = new LoadProgress();
        }
        void bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            wait.Dispatcher.Invoke(new Action(() => { wait.Progress(e.ProgressPercentage); }));
        }

        public void Cancel()
        {
            // This only sets CancellationPending; the DoWork code must check it and stop by
            // itself.
            bw.CancelAsync();
        }

        public void Text(string value)
        {
            wait.Dispatcher.Invoke(new Action(() => { wait.Text(value); }));
        }

        public void Process(string text, long value)
        {
            wait.Dispatcher.Invoke(new Action(() =>
            {
                if (!wait.IsVisible)
                {
                    wait.ShowDialog();
                }

                wait.Text(text);
                wait.Progress(value);

                Text(text);
                Progress(value);
            }));
        }

        public void Max(long value)
        {
            wait.Dispatcher.Invoke(new Action(() => { wait.Count(value); }));
        }

        public void Progress(long value)
        {
            wait.Dispatcher.Invoke(new Action(() => { wait.Progress(value); }));
        }

        public void Title(string value)
        {           
            // Unlike the other setters, this writes the label directly, so it must be called on
            // the window's own thread.
            wait.lblTitulo.Content = value; 
        }
    }
}
