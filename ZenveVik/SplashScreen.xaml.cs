/*
 * Splash window that shows the product version read from the ZenveVik manifest and lets the caller
 * set its progress bar. A failure reading the version is logged, not thrown, so the window still
 * opens.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZenveVik.SystemZenveVik;

namespace ZenveVik
{
    /// <summary>
    /// Interaction logic for SplashScreen.xaml
    /// </summary>
    public partial class SplashScreen : Window
    {
        public SplashScreen()
        {
            InitializeComponent();
            try
            {
                this.lblVersao.Content = "Versão: " + new SystemZenveVik.SystemZenveVik().GetProductVersionManifest("ZenveVik.exe.manifest");
            }
            catch (Exception ex)
            {
                ZenveVikLog log = new ZenveVikLog();
                log.SetException(ex, false, true);
            }
        }

        /// <summary>
        /// Sets the bar directly, so it must be called on the window's UI thread.
        /// </summary>
        public void Progress(double value)
        {
            progressBar.Value = value;
        }

        /// <summary>
        /// This has no effect; the isIndeterminate argument is ignored.
        /// </summary>
        public void SetProgressState(bool isIndeterminate)
        {
        }
    }
}
