/*
 * Shows a modal yes/no question, with an optional Cancel button, and records the user's choice as
 * a Windows Forms DialogResult. The caller calls SetQuestion before showing the window and reads
 * GetQuestion after it closes. The buttons and the key handler write the shared result field and
 * close the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Forms;

namespace ZenveVik
{
    /// <summary>
    /// Lógica interna para MainQuestion.xaml
    /// </summary>
    public partial class MainQuestion : Window
    {
        /// <summary>
        /// Cancel is what GetQuestion returns if the window closes with no button or key choice
        /// while Cancel is shown.
        /// </summary>
        DialogResult result = System.Windows.Forms.DialogResult.Cancel;
        public MainQuestion()
        {
            InitializeComponent();
        }

        public void SetQuestion(string Message, string Title, bool VisibleCancel = false)
        {
            if (VisibleCancel == false)
            {
                cmdCancelar.Visibility = Visibility.Hidden;
                // The left margins of No and Yes grow by 90 to take up the space left by the
                // hidden Cancel button.
                cmdNao.Margin = new Thickness(cmdNao.Margin.Left + 90, cmdNao.Margin.Top, cmdNao.Margin.Right, cmdNao.Margin.Bottom);
                cmdSim.Margin = new Thickness(cmdSim.Margin.Left + 90, cmdSim.Margin.Top, cmdSim.Margin.Right, cmdSim.Margin.Bottom);

                result = System.Windows.Forms.DialogResult.No; //se presionar alt+f4
            }

            
            this.Title = "ZenveVik - " + Title;
            lblTitulo.Content = Title;
            txtMensagem.Text = Message;
        }

        /// <summary>
        /// Read it after the window has closed; before that it holds the default set at
        /// construction or by SetQuestion.
        /// </summary>
        public DialogResult GetQuestion()
        {
            return result;
        }

        private void cmdSim_Click(object sender, RoutedEventArgs e)
        {
            result = System.Windows.Forms.DialogResult.Yes;
            Close();
        }

        private void cmdNao_Click(object sender, RoutedEventArgs e)
        {
            result = System.Windows.Forms.DialogResult.No;
            Close();
        }

        private void cmdCancelar_Click(object sender, RoutedEventArgs e)
        {
            result = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Every key closes the window. N gives No, and S, Y, Enter or Space give Yes. Any other
        /// key, Escape for example, keeps the current result: Cancel, or No when Cancel is hidden.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.N)
            {
                result = System.Windows.Forms.DialogResult.No;
            }
            else if (e.Key == System.Windows.Input.Key.S || e.Key == System.Windows.Input.Key.Y || e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Space)
            {
                result = System.Windows.Forms.DialogResult.Yes;
            }
            Close();
        }
    }
}
