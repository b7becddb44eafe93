/*
 * About window. It shows the product version read from the application manifest and fills a grid
 * with the system summary. A failure while loading the summary is logged through the application's
 * logger and does not stop the window from opening.
 */
using System;
using System.Windows;
using Business.BLL;

namespace ZenveVik.Paginas.Sistema
{
    /// <summary>
    /// Interaction logic for ResumoZenveVik.xaml
    /// </summary>
    public partial class ResumoZenveVik : Window
    {
        #region CTOR
        public ResumoZenveVik()
        {
            InitializeComponent();
            lblVersao.Content = string.Format("Versão {0}",((App)App.Current)._SysZenveVik.GetProductVersionManifest("ZenveVik.exe.manifest"));
            ObterResumo();
        }
        #endregion

        #region Funções
        private void ObterResumo()
        {
            try
            {
                SistemaBLL sBll = new SistemaBLL();
                // On error the catch below logs it and the grid simply stays empty.
                dataGrid.ItemsSource = sBll.ObterResumo();
            }
            catch (Exception ex)
            {
                ((App)App.Current)._Log.SetException(ex, true, true);
            }
        }
        #endregion

        #region Click
        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
