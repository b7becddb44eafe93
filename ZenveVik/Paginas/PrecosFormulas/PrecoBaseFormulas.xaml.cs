/*
 * Lists formula base prices, filtered by paint line and by text, and saves each committed grid
 * edit through the BLL. Loading runs from Bw_DoWork, which is attached to the loading screen's
 * DoWork event. Control access there goes through the Dispatcher, and the BeginInvoke calls queue
 * their delegates in order: the fetch into _dadosGrid and _dados runs before the bind in
 * LoadDadosGrid. The Reajuste dialog receives the rows currently held in _dados.
 */
using Business.BLL;
using Exceptions;
using Model.Wrappers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZenveVik.SystemZenveVik;

namespace ZenveVik.Paginas.PrecosFormulas
{
    /// <summary>
    /// Interaction logic for PrecoBaseFormulas.xaml
    /// </summary>
    public partial class PrecoBaseFormulas : Page, IPage
    {
        LoadScreen aguarde;
        PrecoBaseFormulaBLL _precoBaseFormula;
        List<PrecoBaseFormulaWrapper> _dados;
        List<PrecoBaseFormulaWrapper> _dadosGrid;

        public PrecoBaseFormulas()
        {
            InitializeComponent();

            this.Width = Double.NaN;
            this.Height = Double.NaN;

            aguarde = new LoadScreen();
            aguarde.Title("Aguarde...");
            // Bw_DoWork performs the page's initial loading; it is hooked up before Initialize is
            // called.
            aguarde.bw.DoWork += new DoWorkEventHandler(Bw_DoWork);
            aguarde.Initialize();
        }

        void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            _precoBaseFormula = new PrecoBaseFormulaBLL();

            // Each of the calls below queues UI work with BeginInvoke, so the delegates run on the
            // UI thread in this order.
            LoadBasesPrecoFormula();
            LoadLinhasTintas();
            LoadDadosGrid();
            this.Dispatcher.Invoke(new Action(delegate
            {
                UpperCase();
            }));
        }

        #region Load

        private void LoadBasesPrecoFormula()
        {
            gridDados.Dispatcher.BeginInvoke(new Action(delegate
            {
                PrecoBaseFormulaWrapper precoBase = new PrecoBaseFormulaWrapper();
                if (cboLinhasTintas.SelectedItem != null)
                {
                    // SelectedValue follows SelectedValuePath, so the "all lines" entry gives
                    // IDLINHATINTA 0. With no selection the wrapper keeps its default value.
                    precoBase.IDLINHATINTA = Convert.ToInt32(cboLinhasTintas.SelectedValue);
                }
                // _dadosGrid keeps the full result that Pesquisar filters from; _dados holds what the
                // grid shows and what Reajuste receives. Both hold the same rows, so an edit in the
                // grid is seen by a later search and by Reajuste.
                _dadosGrid = _precoBaseFormula.ObterDados(precoBase);
                _dados = _dadosGrid.ToList();

            }));
        }

        private void LoadLinhasTintas()
        {
            aguarde.Process("Carregando linhas tintas... Aguarde...", 100);
            // The list is fetched before the dispatcher call; only the assignment to the combo is
            // queued.
            List<LinhasTintasWrapper> lstLinhasTintas = _precoBaseFormula.ObterLinhasTintas();
            lstLinhasTintas.Add(new LinhasTintasWrapper() { IDLINHATINTA = 0, DESCRICAO = "- TODAS AS LINHAS -" });
            cboLinhasTintas.Dispatcher.BeginInvoke(new Action(delegate
            {
                // The sorted order is materialised with ToList, so the combo holds a fixed list.
                cboLinhasTintas.ItemsSource = lstLinhasTintas.OrderBy(x => x.DESCRICAO).ToList();
                cboLinhasTintas.DisplayMemberPath = "DESCRICAO";
                cboLinhasTintas.SelectedValuePath = "IDLINHATINTA";
                cboLinhasTintas.SelectedValue = 0;
            }));
        }

        private void LoadDadosGrid()
        {
            gridDados.Dispatcher.BeginInvoke(new Action(delegate
            {
                // Binds whatever _dados holds when the delegate runs, not when it was queued, so a
                // fetch queued earlier is already in place.
                gridDados.ItemsSource = _dados;

            }));
        }

        public bool PageOnClosing()
        {
            return true;
        }

        private void Pesquisar()
        {
            try
            {
                string pesquisa = txtFiltro.Text;
                // Only the fields are upper-cased; pesquisa is used as typed, so a lower-case
                // letter in it matches nothing. An empty filter keeps every row, and "BR" matches
                // a DESCRICAO of "Branco". A null field throws and is logged.
                _dados = _dadosGrid.Where(x => x.CODIGOINTERNO.ToUpper().Contains(pesquisa) ||
                                               x.DESCRICAO.ToUpper().Contains(pesquisa) ||
                                               x.EMBALAGEM.ToUpper().Contains(pesquisa)).ToList();
                // Rebinding the grid shows the filtered rows immediately; _dadosGrid is left
                // unchanged for the next search.
                gridDados.ItemsSource = _dados;
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }
        #endregion

        #region Events

        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            ((MainZenveVik)Application.Current.MainWindow)._mPages.FecharPagina(this);
        }
        #endregion

        private void cmdReajuste_Click(object sender, RoutedEventArgs e)
        {
            Reajuste reajuste = new Reajuste();
            // The dialog gets the rows currently shown, which are filtered if a search is active.
            reajuste._dados = _dados;
            reajuste.ShowDialog();

            // This call only queues its fetch, so the assignment below runs first. The queued
            // fetch then replaces _dados before the queued LoadDadosGrid binds it.
            LoadBasesPrecoFormula();
            _dados = reajuste._dados;
            LoadDadosGrid();
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                Pesquisar();
            }
        }

        private void cmdPesquisar_Click(object sender, RoutedEventArgs e)
        {
            Pesquisar();
        }

        private void UpperCase()
        {
            (Application.Current as App)._controls.ControlsToUpperCase(gFiltro);
        }

        private void gridDados_RowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
            try
            {
                // Only a committed row edit is saved; a cancelled edit does not reach the BLL.
                if (e.EditAction == DataGridEditAction.Commit)
                {
                    PrecoBaseFormulaWrapper dados = (PrecoBaseFormulaWrapper)e.Row.DataContext;
                    _precoBaseFormula.Salvar(dados);
                }
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        private void cboEmbalagens_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Requires both a removed and an added item, so the first selection of a
                // packaging, where nothing is removed, does not trigger a save.
                if (e.RemovedItems.Count > 0 && e.AddedItems.Count > 0)
                {
                    PrecoBaseFormulaWrapper dados = (PrecoBaseFormulaWrapper)gridDados.SelectedItem;
                    if (dados != null)
                    {
                        // The new packaging id is written to the grid's selected row, which is
                        // then saved at once.
                        dados.IDEMBALAGEM = ((EmbalagensWrapper)e.AddedItems[0]).IDEMBALAGEM;
                        _precoBaseFormula.Salvar(dados);
                    }
                }
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }

        private void cboLinhasTintas_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A change of line refetches and rebinds, but the text filter is not applied again
            // afterwards.
            LoadBasesPrecoFormula();
            LoadDadosGrid();
        }

        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBox txt = sender as TextBox;
                if (txt == null) return;
                // The box's text is selected and it receives focus as soon as it loads, so typing
                // replaces the old value.
                txt.SelectAll();
                FocusManager.SetFocusedElement(this, txt);
            }
            catch (Exception ex)
            {
                (Application.Current as App)._Log.SetException(ex, true, true);
            }
        }
    }
}
