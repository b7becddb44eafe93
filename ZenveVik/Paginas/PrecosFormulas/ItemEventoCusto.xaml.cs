/*
 * Dialog that creates or edits a single cost event. The constructor fills three combo boxes: paint
 * lines plus an "all lines" entry with id 0, the two operations, and yes/no for packaging. A
 * caller that edits first sets _eventoCusto and then calls Carregar to copy the record into the
 * controls. cmdSalvar_Click checks that every field has a value. It then calls Salvar, which
 * copies the controls back into the wrapper (creating a new one when none was given), hands it to
 * the BLL, and closes the window only if the save succeeds.
 */
using Business.BLL;
using Exceptions;
using Model.Wrappers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZenveVik.SystemZenveVik;

namespace ZenveVik.Paginas.PrecosFormulas
{
    /// <summary>
    /// Interaction logic for ItemEventoCusto.xaml
    /// </summary>
    public partial class ItemEventoCusto : Window
    {
        /// <summary>
        /// A null value means a new record. When set, it must be set before Carregar is called.
        /// </summary>
        public EventoCustoWrapper _eventoCusto { get; set; }
        EventoCustoBLL _eventoCustoBLL;
        /// <summary>
        /// Used here only to fetch the paint-line list.
        /// </summary>
        PrecoBaseFormulaBLL _precoBaseFormula;
        List<ClassAux> _lstAuxOperacoes;
        List<ClassAux> _lstAuxEmbalagens;

        public ItemEventoCusto()
        {
            InitializeComponent();

            _eventoCustoBLL = new EventoCustoBLL();
            _precoBaseFormula = new PrecoBaseFormulaBLL();

            LoadLinhasTintas();
            LoadOperacoes();
            LoadEmbalagens();

            UpperCase();

            // The description box gets keyboard focus when the dialog opens.
            FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this.txtDescricao), this.txtDescricao);
        }

        #region Loads

        private void LoadLinhasTintas()
        {
            List<LinhasTintasWrapper> listaLinhas = _precoBaseFormula.ObterLinhasTintas();
            // The id 0 entry is added before sorting, so it is ordered by its description along
            // with the real lines.
            listaLinhas.Add(new LinhasTintasWrapper() { IDLINHATINTA = 0, DESCRICAO = "- TODAS AS LINHAS -" });
            // ItemsSource is assigned through Invoke, so the list and its value path are in place
            // before the default and the stored line are selected.
            cboLinha.Dispatcher.Invoke(new Action(delegate
            {
                cboLinha.ItemsSource = listaLinhas.OrderBy(x => x.DESCRICAO);
                cboLinha.DisplayMemberPath = "DESCRICAO";
                cboLinha.SelectedValuePath = "IDLINHATINTA";
            }));

            // Selects the "all lines" entry by default; Carregar overrides this with the stored
            // line.
            cboLinha.SelectedValue = 0;
        }

        private void LoadOperacoes()
        {
            _lstAuxOperacoes = new List<ClassAux>();
            // Salvar stores the Descricao text, not the Codigo, and Carregar matches on Descricao,
            // so "Acréscimo" or "Desconto" is the persisted value.
            _lstAuxOperacoes.Add(new ClassAux { Codigo = "1", Descricao = "Acréscimo" });
            _lstAuxOperacoes.Add(new ClassAux { Codigo = "2", Descricao = "Desconto" });
            cboOperacao.ItemsSource = _lstAuxOperacoes;
            cboOperacao.DisplayMemberPath = "Descricao";
            cboOperacao.SelectedValuePath = "Codigo";
        }

        private void LoadEmbalagens()
        {
            _lstAuxEmbalagens = new List<ClassAux>();
            // These map to the EMBALAGEM flag: "Sim" is saved as true and "Não" as false.
            _lstAuxEmbalagens.Add(new ClassAux { Codigo = "1", Descricao = "Sim" });
            _lstAuxEmbalagens.Add(new ClassAux { Codigo = "2", Descricao = "Não" });
            cboEmbalagens.ItemsSource = _lstAuxEmbalagens;
            cboEmbalagens.DisplayMemberPath = "Descricao";
            cboEmbalagens.SelectedValuePath = "Codigo";
        }

        #endregion

        #region Salvar

        private void Salvar()
        {
            try
            {
                if (_eventoCusto == null)
                {
                    _eventoCusto = new EventoCustoWrapper();
                }

                _eventoCusto.DESCRICAO = txtDescricao.Text;
                // Convert.ToInt32 throws on text that is not a number or does not fit an Int32,
                // for example "99999999999". The general catch below logs it and the window stays
                // open.
                _eventoCusto.PRIORIDADE = Convert.ToInt32(txtPrioridade.Text);
                // Parsed with the current culture, so a typed comma is read as the decimal point
                // only under a culture that uses a comma.
                _eventoCusto.PERCENTUAL = Convert.ToDouble(txtPercentual.Text);
                // SelectionBoxItem is the item shown in the closed combo; cmdSalvar_Click has
                // already confirmed that a selection exists.
                _eventoCusto.OPERACAO = ((ClassAux)cboOperacao.SelectionBoxItem).Descricao;
                _eventoCusto.IDLINHATINTA = ((LinhasTintasWrapper)cboLinha.SelectedItem).IDLINHATINTA;
                // True only when the selected text is exactly "Sim".
                _eventoCusto.EMBALAGEM = ((((ClassAux)cboEmbalagens.SelectionBoxItem).Descricao == "Sim") ? true : false);

                _eventoCustoBLL.Salvar(_eventoCusto);

                // Reached only when the save did not throw; on any exception the dialog stays open
                // with the user's input.
                Close();
            }
            catch (CustomExceptionHandler ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, false, false, false, true, "");
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        #endregion

        #region Carregar

        public void Carregar()
        {
            // Requires _eventoCusto to be set; it is dereferenced here outside any try block.
            txtDescricao.Text = _eventoCusto.DESCRICAO;
            txtPercentual.Text = _eventoCusto.PERCENTUAL.ToString();
            txtPrioridade.Text = _eventoCusto.PRIORIDADE.ToString();
            // Selects by IDLINHATINTA, so a stored 0 picks the "all lines" entry.
            cboLinha.SelectedValue = _eventoCusto.IDLINHATINTA;
            // "Não" is selected first and is replaced by "Sim" only when EMBALAGEM equals true.
            cboEmbalagens.SelectedItem = _lstAuxEmbalagens.FirstOrDefault(x => x.Descricao == "Não");
            if (_eventoCusto.EMBALAGEM == true)
            {
                cboEmbalagens.SelectedItem = _lstAuxEmbalagens.FirstOrDefault(x => x.Descricao == "Sim");
            }
            // An OPERACAO text that matches neither entry gives null and leaves no selection,
            // which cmdSalvar_Click then reports.
            cboOperacao.SelectedItem = _lstAuxOperacoes.FirstOrDefault(x => x.Descricao == _eventoCusto.OPERACAO);
        }

        #endregion

        #region Auxiliares

        private void ExibeAlerta(string critica, EnumLevelException value)
        {
            CustomExceptionHandler cEx = new CustomExceptionHandler(value, critica);
            (Application.Current as App)._Log.SetException(cEx, true, false, false, false, true, "");
        }

        private void ExibeAlerta(List<string> criticas, EnumLevelException value)
        {
            string criticasAux = string.Empty;
            foreach (string item in criticas)
            {
                // Each message is followed by a CRLF, so the alert shows one message per line.
                criticasAux += item + "\r\n";
            }
            CustomExceptionHandler cEx = new CustomExceptionHandler(value, criticasAux);
            (Application.Current as App)._Log.SetException(cEx, true, false, false, false, true, "");
        }

        #endregion

        #region Events

        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            // The pattern matches any non-digit character. Setting Handled to true drops the typed
            // text, so "a" is rejected and "5" is accepted.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        private void txtPercentual_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            bool isSeparador = false;
            // A comma is accepted only while the box holds none; with "12," already typed, a
            // second "," is rejected.
            if (e.Text == "," && !((TextBox)sender).Text.Contains(","))
            {
                isSeparador = true;
            }
            // Input goes through if its last character is a digit or it is the single comma
            // allowed above.
            if (!(char.IsDigit(e.Text, e.Text.Length - 1) | isSeparador))
            {
                e.Handled = true;
            }
        }

        private void cmdSalvar_Click(object sender, RoutedEventArgs e)
        {
            List<string> criticas = new List<string>();
            // Stays true only while every check passes. Each failed check sets it to false and
            // adds its message, and all checks run, so the user sees every missing field at once.
            bool temErros = true;
            if (string.IsNullOrEmpty(txtDescricao.Text))
            {
                criticas.Add("Insira uma descrição");
                temErros = false;
            }
            if (string.IsNullOrEmpty(txtPrioridade.Text))
            {
                criticas.Add("Informe a prioridade");
                temErros = false;
            }
            if (string.IsNullOrEmpty(txtPercentual.Text))
            {
                criticas.Add("Informe o percentual");
                temErros = false;
            }
            if (cboOperacao.SelectedItem == null)
            {
                criticas.Add("Informe a operação");
                temErros = false;
            }
            if (cboLinha.SelectedItem == null)
            {
                criticas.Add("Informe a linha de tinta a qual será aplicada");
                temErros = false;
            }
            if (cboEmbalagens.SelectedItem == null)
            {
                criticas.Add("Informe se deverá ser aplicado nas embalagens");
                temErros = false;
            }

            if (temErros)
            {
                // Salvar runs only when all six fields were filled in; otherwise the collected
                // messages are shown together.
                Salvar();
            }
            else
            {
                ExibeAlerta(criticas, EnumLevelException.Aviso);
            }
        }

        private void UpperCase()
        {
            (Application.Current as App)._controls.ControlsToUpperCase(gControls);
        }

        #endregion
    }
}
