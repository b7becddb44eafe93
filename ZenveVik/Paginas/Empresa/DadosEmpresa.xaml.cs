/*
 * Collects company details from the window's text boxes, hands them to the business layer and
 * closes the window when that succeeds. Saving copies CNPJ, corporate name, e-mail, its
 * confirmation and phone into a new EmpresaWrapper and passes it to EmpresaBLL.Salvar. Cancelling
 * ends the whole process rather than just this window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Model.Wrappers;
using Business.BLL;
using Exceptions;
using System.Windows.Threading;

namespace ZenveVik.Paginas.Empresa
{
    /// <summary>
    /// Interaction logic for DadosEmpresa.xaml
    /// </summary>
    public partial class DadosEmpresa : Window
    {
        public DadosEmpresa()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the controls inside gDadosEmpresa must
            // already exist before they can be converted.
            UpperCase();
        }

        #region Métodos Salvar e Fechar

        private void Salvar()
        {
            try
            {
                // A fresh wrapper is built on each save, so no values carry over from an earlier
                // failed attempt.
                EmpresaWrapper _mEmpresa = new EmpresaWrapper();
                _mEmpresa.CNPJ = txtCNPJ.Text;
                _mEmpresa.RazaoSocial = txtRazaoSocial.Text;
                _mEmpresa.Email = txtEMail.Text;
                _mEmpresa.ConfirmacaoEmail = txtConfirmacaoEmail.Text;
                _mEmpresa.Telefone = txtTelefone.Text;

                new EmpresaBLL().Salvar(_mEmpresa);

                // Reached only when Salvar returns without throwing. A CustomExceptionHandler goes
                // to the log with one set of flags and any other exception with another, and in
                // both cases the window stays open.
                Close();
            }
            catch (CustomExceptionHandler ex)
            {
                ((App)Application.Current)._Log.SetException(ex, true, false, false, false, true, "");
            }
            catch (Exception ex)
            {
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }

        private void Fechar()
        {
            // Environment.Exit ends the entire process with exit code 0, not only this window.
            Environment.Exit(0);
        }

        #endregion

        #region Eventos dos Botões

        private void cmdSalvar_Click(object sender, RoutedEventArgs e)
        {
            Salvar();
        }

        private void cmdCancelar_Click(object sender, RoutedEventArgs e)
        {
            Fechar();
        }

        #endregion

        #region Métodos auxiliares

        private void UpperCase()
        {
            var _mControls = new SystemZenveVik.ChildControls();
            _mControls.ControlsToUpperCase(gDadosEmpresa);
        }

        #endregion
    }
}
