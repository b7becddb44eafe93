/*
 * Company summary window. On construction it reads configuration key/value entries and copies the
 * values for four fixed keys into the text boxes, then fills the grid with the available paint
 * lines. Any failure is rethrown, so it surfaces from the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Business.BLL;
using Model.Wrappers;

namespace ZenveVik.Paginas.Sistema
{
    /// <summary>
    /// Interaction logic for ResumoEmpresa.xaml
    /// </summary>
    public partial class ResumoEmpresa : Window
    {
        #region CTOR
        public ResumoEmpresa()
        {
            InitializeComponent();
            LoadDadosEmpresa();
        }
        #endregion

        #region Funções
        private void LoadDadosEmpresa()
        {
            try
            {
                ConfiguracoesBLL cBll = new ConfiguracoesBLL();
                List<ConfiguracoesWrapper> dados = cBll.ObterDadosEmpresa();

                // FirstOrDefault yields null for a missing key, so reading VALOR then throws and
                // the window is never built.
                txtRazaoSocial.Text = dados.FirstOrDefault(x => x.CHAVE == "RazaoSocialCliente").VALOR;
                txtCNPJ.Text = dados.FirstOrDefault(x => x.CHAVE == "CNPJCliente").VALOR;
                txtTelefone.Text = dados.FirstOrDefault(x => x.CHAVE == "TelefoneCliente").VALOR;
                txtEmail.Text = dados.FirstOrDefault(x => x.CHAVE == "EmailCliente").VALOR;

                // Loaded after the text boxes, so a missing key stops the grid from being filled
                // too.
                LinhasTintasBLL lBll = new LinhasTintasBLL();
                gridDados.ItemsSource = lBll.ObterLinhasTintasDisponiveis();

            }
            catch (Exception ex)
            {
                throw ex;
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
