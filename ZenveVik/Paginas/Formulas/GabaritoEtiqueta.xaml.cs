#region Diretivas de Using

using System.Windows.Controls;
using System.Windows;

#endregion

namespace ZenveVik.Paginas.Formulas
{
    /// <summary>
    /// Interaction logic for GabaritoEtiqueta.xaml
    /// </summary>
    public partial class GabaritoEtiqueta : Window
    {
        #region Construtores

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public GabaritoEtiqueta()
        {
            // Loads the XAML and wires cmdFechar_Click; image and cmdFechar stay null until this
            // runs, so set the image source only afterwards.
            InitializeComponent();
        }  

        #endregion

        #region Botões

        /// <summary>
        /// Fechar janela
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">Argumentos do evento</param>
        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            // If the window was opened with ShowDialog, closing it makes that call return.
            this.Close();
        }
        #endregion

    }
}
