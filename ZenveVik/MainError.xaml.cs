/*
 * Shows a dialog for an exception or a leveled message, with a short text on top and a details box
 * below. SetException fills the title label, the short message and the details; the
 * CustomExceptionHandler overload also picks icons, buttons and window title by level through
 * DefinirIcone. The window toggles between a collapsed and an expanded height to reveal the
 * details, and the copy button puts the message and details on the clipboard.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Exceptions;

namespace ZenveVik
{
    /// <summary>
    /// Interaction logic for MainError.xaml
    /// </summary>
    public partial class MainError : Window
    {
        public MainError()
        {
            InitializeComponent();
        }

        #region metodos auxiliares

        /// <summary>
        /// Starts collapsed at 300 so only the short message area shows until the user expands it.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Height = 300;
        }

        /// <summary>
        /// Only an exact height of 300 expands to 550; any other height, such as 550 or a
        /// user-resized 400, falls back to 300.
        /// </summary>
        private void cmdMaisInformacoes_Click(object sender, RoutedEventArgs e)
        {
            if (this.Height == 300)
            {
                this.Height = 550;
            }
            else
            {
                this.Height = 300;
            }
        }

        private void cmdCopiarMensagem_Click(object sender, RoutedEventArgs e)
        {
            // Clipboard text is the current time, the short message, a separator line, then the
            // full details from txtInner.
            System.Windows.Clipboard.SetText(string.Format("Data: {0}\r\n\r\nMensagem:\r\n{1}\r\n\r\n***************************************************\r\n\r\n{2}", DateTime.Now, txtMensagem.Text, txtInner.Text));
        }

        private void cmdHiddeExit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Define um representante de uma exception que será exibida na tela.
        /// </summary>
        public void SetException(CustomExceptionHandler ex, bool OverrideDefaultMessage = false, string Title = "")
        {
            // Set before DefinirIcone, which hides this icon again for every level except
            // Exception.
            this.imgIcoException.Visibility = Visibility.Visible;

            this.DefinirIcone(ex._levelException);

            // This runs after DefinirIcone, so lblTitulo ends as "ZenveVik" or "ZenveVik - " plus Title.
            // Only the window Title keeps the level text.
            try
            {
                if (!string.IsNullOrEmpty(Title))
                {
                    this.lblTitulo.Content = "ZenveVik - " + Title;
                }
                else
                {
                    this.lblTitulo.Content = "ZenveVik";
                }
            }
            catch { }

            // When false, the real message is kept out of the short text and only appears in the
            // details box.
            if (OverrideDefaultMessage)
            {
                this.txtMensagem.Text = ex.Message;
            }
            else
            {
                this.txtMensagem.Text = "Erro interno ao processar a sua solicitação\r\nClique em Avançado para visualizar maiores informações.";
            }

            // Appends rather than replaces, so calling SetException twice on one window stacks
            // both details. A null InnerException adds nothing, since concatenating null yields an
            // empty string.
            this.txtInner.Text += ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine + ex.Source + Environment.NewLine + ex.InnerException;
        }

        /// <summary>
        /// Define um representante de uma exception que será exibida na tela.
        /// </summary>
        public void SetException(Exception ex, bool OverrideDefaultMessage = false, string Title = "")
        {
            // Unlike the other overload, no level is applied here, so the window title, the other
            // icons and the buttons keep whatever the XAML set.
            this.imgIcoException.Visibility = Visibility.Visible;

            try
            {
                if (!string.IsNullOrEmpty(Title))
                {
                    this.lblTitulo.Content = "ZenveVik - " + Title;
                }
                else
                {
                    this.lblTitulo.Content = "ZenveVik";
                }
            }
            catch { }

            if (OverrideDefaultMessage)
            {
                this.txtMensagem.Text = ex.Message;
            }
            else
            {
                this.txtMensagem.Text = "Erro interno ao processar a sua solicitação\r\nClique em Avançado para visualizar maiores informações.";
            }

            this.txtInner.Text += ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine + ex.Source + Environment.NewLine + ex.InnerException;
        }

        /// <summary>
        /// Only the Exception level shows the copy and more-information buttons; Hidden still
        /// reserves their layout space.
        /// </summary>
        private void DefinirIcone(EnumLevelException level)
        {
            if (level == EnumLevelException.Exception)
            {
                this.cmdCopiarMensagem.Visibility = Visibility.Visible;
                this.cmdMaisInformacoes.Visibility = Visibility.Visible;
            }
            else
            {
                this.cmdCopiarMensagem.Visibility = Visibility.Hidden;
                this.cmdMaisInformacoes.Visibility = Visibility.Hidden;
            }

            // Each branch sets the window Title and lblTitulo. SetException overwrites lblTitulo
            // right after this, so only the window Title keeps the level text.
            if (level == EnumLevelException.Exception)
            {
                this.Title = "ZenveVik - Erro";
                this.imgIcoException.Visibility = Visibility.Visible;
                lblTitulo.Content = "ZenveVik - Erro";
            }
            else if (level == EnumLevelException.Warning)
            {
                this.Title = "ZenveVik - Alerta";
                this.imgIcoException.Visibility = Visibility.Hidden;
                this.imgIcoSuccess.Visibility = Visibility.Hidden;
                this.imgIcoInformation.Visibility = Visibility.Hidden;
                this.imgIcoWarning.Visibility = Visibility.Visible;
                lblTitulo.Content = "ZenveVik - Alerta";
            }
            else if (level == EnumLevelException.OK)
            {
                this.Title = "ZenveVik - Sucesso";
                this.imgIcoException.Visibility = Visibility.Hidden;
                this.imgIcoSuccess.Visibility = Visibility.Visible;
                lblTitulo.Content = "ZenveVik - Sucesso";
            }
            else
            {
                this.Title = "ZenveVik - Informação";
                this.imgIcoException.Visibility = Visibility.Hidden;
                this.imgIcoInformation.Visibility = Visibility.Visible;
                lblTitulo.Content = "ZenveVik - Sucesso";
            }
        }
    }
}
