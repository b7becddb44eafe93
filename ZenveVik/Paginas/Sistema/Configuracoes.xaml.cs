/*
 * Edits application settings stored as key/value pairs: five yes/no settings shown in combo boxes
 * and three free-text settings. The constructor fills every combo from one shared code list, then
 * reads the stored pairs and puts each known key onto its control, so LoadCombo has to run first.
 * Saving reads the controls back into eight pairs and passes them to ConfiguracoesBLL in one call.
 * The window closes only when that call returns without throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Exceptions;
using Business.BLL;
using Model.Wrappers;

namespace ZenveVik.Paginas.Sistema
{
    /// <summary>
    /// Interaction logic for Configuracoes.xaml
    /// </summary>
    public partial class Configuracoes : Window
    {
        /// <summary>
        /// Business layer used both to read the stored pairs when the window opens and to write
        /// them on save.
        /// </summary>
        private ConfiguracoesBLL _configuracoesBLL;
        /// <summary>
        /// Holds codes "0" and "1" with their captions. This one list instance is the ItemsSource
        /// of all five combos, and loading searches it by code to pick the item to select.
        /// </summary>
        private List<ZenveVik.SystemZenveVik.ClassAux> _lstAux;
        
        public Configuracoes()
        {
            InitializeComponent();
            _configuracoesBLL = new ConfiguracoesBLL();
            LoadCombo();
            // Needs _lstAux from LoadCombo. It is called with no try/catch, so an exception while
            // reading settings leaves the constructor and the window is not created.
            ObterDadosConfiguracoes();
        }

        private void LoadCombo()
        {
            // Codigo is the value that gets stored and compared; Descricao is only shown to the
            // user.
            _lstAux = new List<SystemZenveVik.ClassAux>();
            _lstAux.Add(new SystemZenveVik.ClassAux() { Codigo = "0", Descricao = "Não" });
            _lstAux.Add(new SystemZenveVik.ClassAux() { Codigo = "1", Descricao = "Sim" });

            cboImprimirBasesEtiquetas.ItemsSource = _lstAux;
            cboImprimirBasesEtiquetas.DisplayMemberPath = "Descricao";
            cboImprimirBasesEtiquetas.SelectedValuePath = "Codigo";
            cboImprimirBasesEtiquetas.SelectedValue = 0;

            cboImprimirEtiquetaReduzida.ItemsSource = _lstAux;
            cboImprimirEtiquetaReduzida.DisplayMemberPath = "Descricao";
            cboImprimirEtiquetaReduzida.SelectedValuePath = "Codigo";
            cboImprimirEtiquetaReduzida.SelectedValue = 0;

            cboImprimirValidadeEtiqueta.ItemsSource = _lstAux;
            cboImprimirValidadeEtiqueta.DisplayMemberPath = "Descricao";
            cboImprimirValidadeEtiqueta.SelectedValuePath = "Codigo";
            cboImprimirValidadeEtiqueta.SelectedValue = 0;

            cboPermitirConcentradas.ItemsSource = _lstAux;
            cboPermitirConcentradas.DisplayMemberPath = "Descricao";
            cboPermitirConcentradas.SelectedValuePath = "Codigo";
            cboPermitirConcentradas.SelectedValue = 0;

            cboPermitirRetirarResinda.ItemsSource = _lstAux;
            cboPermitirRetirarResinda.DisplayMemberPath = "Descricao";
            cboPermitirRetirarResinda.SelectedValuePath = "Codigo";
            cboPermitirRetirarResinda.SelectedValue = 0;
        }

        /// <summary>
        /// Builds eight pairs whose key names must match the cases in ObterDadosConfiguracoes. For
        /// a combo the stored value is the selected item's Codigo; for a text box it is the raw
        /// text, which is not checked here.
        /// </summary>
        private void Salvar()
        {
            try
            {
                List<ConfiguracoesWrapper> configuracoes = new List<ConfiguracoesWrapper>();
                // If a combo has no selected item, the cast gives null and reading Codigo throws
                // NullReferenceException. The catch below logs it, and the window stays open with
                // nothing saved.
                configuracoes.Add(new ConfiguracoesWrapper() { CHAVE = "ImprimirBasesEtiquetas", VALOR = ((SystemZenveVik.ClassAux)(cboImprimirBasesEtiquetas.SelectedItem)).Codigo });
                configuracoes.Add(new ConfiguracoesWrapper() { CHAVE = "ImprimirEtiquetaReduzida", VALOR = ((SystemZenveVik.ClassAux)(cboImprimirEtiquetaReduzida.SelectedItem)).Codigo });
                configuracoes.Add(new ConfiguracoesWrapper() { CHAVE = "ImprimirValidadeEtiqueta", VALOR = ((SystemZenveVik.ClassAux)(cboImprimirValidadeEtiqueta.SelectedItem)).Codigo });
                configuracoes.Add(new ConfiguracoesWrapper() { CHAVE = "ValidadeMeses", VALOR = txtValidadeMeses.Text });
                configuracoes.Add(new ConfiguracoesWrapper() { CHAVE = "TextoEtiqueta1", VALOR = txtTextoEtiqueta1.Text });
                configuracoes.Add(new ConfiguracoesWrapper() { CHAVE = "TextoEtiqueta2", VALOR = txtTextoEtiqueta2.Text });
                configuracoes.Add(new ConfiguracoesWrapper() { CHAVE = "PermitirConcentradas", VALOR = ((SystemZenveVik.ClassAux)(cboPermitirConcentradas.SelectedItem)).Codigo });
                // The key is spelled PermitirRetirarResina even though the combo's name differs;
                // the load switch uses the same key, so the two stay paired.
                configuracoes.Add(new ConfiguracoesWrapper() { CHAVE = "PermitirRetirarResina", VALOR = ((SystemZenveVik.ClassAux)(cboPermitirRetirarResinda.SelectedItem)).Codigo });
                _configuracoesBLL.Salvar(configuracoes);
                // Reached only if Salvar returns without throwing, so a failed save keeps the
                // window and the user's entries.
                this.Close();
            }
            catch (Exception ex)
            {
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }

        /// <summary>
        /// Puts each stored pair onto its control by key. Keys with no case are ignored, and if a
        /// key appears twice the later pair wins.
        /// </summary>
        private void ObterDadosConfiguracoes()
        {
            List<ConfiguracoesWrapper> configuracoes = _configuracoesBLL.ObterDados();

            foreach (ConfiguracoesWrapper item in configuracoes)
            {
                switch (item.CHAVE)
                {
                    case "ImprimirBasesEtiquetas":
                        // A "0" is skipped and the combo keeps what LoadCombo set. Any other value
                        // is looked up by Codigo: for example "1" selects the "Sim" item, while an
                        // unknown code makes FirstOrDefault return null and clears the selection.
                        if (item.VALOR != "0")
                        {
                            cboImprimirBasesEtiquetas.SelectedItem = _lstAux.Where(x => x.Codigo == item.VALOR).FirstOrDefault();
                        }
                        break;
                    case "ImprimirEtiquetaReduzida":
                        if (item.VALOR != "0")
                        {
                            cboImprimirEtiquetaReduzida.SelectedItem = _lstAux.Where(x => x.Codigo == item.VALOR).FirstOrDefault();
                        }
                        break;
                    case "ImprimirValidadeEtiqueta":
                        if (item.VALOR != "0")
                        {
                            cboImprimirValidadeEtiqueta.SelectedItem = _lstAux.Where(x => x.Codigo == item.VALOR).FirstOrDefault();
                        }
                        break;
                    case "ValidadeMeses":
                        // An empty stored value leaves the box's existing text in place rather
                        // than blanking it; the same rule holds for both label texts below.
                        if (item.VALOR != "")
                        {
                            txtValidadeMeses.Text = item.VALOR;
                        }
                        break;
                    case "TextoEtiqueta1":
                        if (item.VALOR != "")
                        {
                            txtTextoEtiqueta1.Text = item.VALOR;
                        }
                        break;
                    case "TextoEtiqueta2":
                        if (item.VALOR != "")
                        {
                            txtTextoEtiqueta2.Text = item.VALOR;
                        }
                        break;
                    case "PermitirConcentradas":
                        if (item.VALOR != "0")
                        {
                            cboPermitirConcentradas.SelectedItem = _lstAux.Where(x => x.Codigo == item.VALOR).FirstOrDefault();
                        }
                        break;
                    case "PermitirRetirarResina":
                        if (item.VALOR != "0")
                        {
                            cboPermitirRetirarResinda.SelectedItem = _lstAux.Where(x => x.Codigo == item.VALOR).FirstOrDefault();
                        }
                        break;
                }
            }
        }
        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void cmdSalvar_Click(object sender, RoutedEventArgs e)
        {
            Salvar();
        }

        /// <summary>
        /// TestPoint is false on both paths, so only input whose last character is a digit passes
        /// and a comma is blocked. For example, typing "12" is accepted, while in "1,5" the comma
        /// is rejected.
        /// </summary>
        private void txtValidadeMeses_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            bool TestPoint = false;

            if (e.Text == "," && !((TextBox)sender).Text.Contains(","))
            {
                TestPoint = false;
            }
            if (char.IsDigit(e.Text, e.Text.Length - 1) | TestPoint)
            {

            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
