/*
 * Shows a list of maker, model and year entries in a grid and filters them by text. The caller
 * supplies the list through CarregarDados after construction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace ZenveVik.Paginas.Formulas
{
    /// <summary>
    /// Interaction logic for MontadorasModelosAnos.xaml
    /// </summary>
    public partial class MontadorasModelosAnos : Window
    {
        List<Model.Wrappers.ModelosMontadorasWrapper> _listaMontadoras;

        public MontadorasModelosAnos()
        {
            InitializeComponent();
            UpperCase();
        }

        public void CarregarDados(List<Model.Wrappers.ModelosMontadorasWrapper> ListaMontadoras)
        {
            // Keeps the full list so every search filters from it, not from the current grid
            // contents.
            _listaMontadoras = ListaMontadoras;
            gridMontadoras.ItemsSource = _listaMontadoras;
        }

        private void Pesquisar()
        {
            // Trimmed and upper-cased input matches name, model or year. Empty input matches every
            // row, and the search needs CarregarDados to have run first.
            string valor = txtValorPesquisa.Text.Trim().ToUpper();
            gridMontadoras.ItemsSource = _listaMontadoras.Where(x => x.NOME.ToUpper().Contains(valor) || x.MODELO.ToUpper().Contains(valor) || x.ANO.ToString().Contains(valor));
        }

        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void cmdPesquisar_Click(object sender, RoutedEventArgs e)
        {
            Pesquisar();
        }

        private void txtValorPesquisa_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                Pesquisar();
            }
        }

        private void UpperCase()
        {
            (Application.Current as App)._controls.ControlsToUpperCase(gFiltro);
        }
    }
}
