/*
 * Dialog that edits one label layout held in the public _etiqueta field: its description, size,
 * column and row counts, gaps and page margins. A caller either uses the fresh wrapper the
 * constructor creates, or assigns an existing one and then calls LoadDados to copy its values into
 * the boxes. Save and preview both parse every box back onto that same wrapper. Save passes it to
 * EtiquetaBLL and closes, while preview hands it to VisualizarEtiqueta. All the numeric boxes
 * share one keystroke filter, TrataCampo.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Exceptions;
using Business.BLL;
using Model.Wrappers;

namespace ZenveVik.Paginas.Sistema
{
    /// <summary>
    /// Interaction logic for Etiqueta.xaml
    /// </summary>
    public partial class Etiqueta : Window
    {
        private EtiquetaBLL _etiquetaBLL;
        /// <summary>
        /// Public so the list page can hand in the grid's own item; edits are written straight onto
        /// that object.
        /// </summary>
        public EtiquetaWrapper _etiqueta;

        public Etiqueta()
        {
            InitializeComponent();
            _etiquetaBLL = new EtiquetaBLL();
            // This new, empty wrapper is what the add path edits and saves; LoadDados is not
            // called for it.
            _etiqueta = new EtiquetaWrapper();
        }

        /// <summary>
        /// Must run after _etiqueta is assigned. Numbers are shown with ToString in the current
        /// culture, and the save path parses them with that same culture.
        /// </summary>
        public void LoadDados()
        {
            txtDescricao.Text = _etiqueta.DESCRICAO;

            txtAltura.Text = _etiqueta.ALTURA.ToString();

            txtLargura.Text = _etiqueta.LARGURA.ToString();

            txtColunas.Text = _etiqueta.COLUNAS.ToString();

            txtLinhas.Text = _etiqueta.LINHAS.ToString();

            txtDistanciaHorizontal.Text = _etiqueta.DISTANCIAHORIZONTAL.ToString();

            txtDistanciaVertical.Text = _etiqueta.DISTANCIAVERTICAL.ToString();

            txtMargemDocSuperior.Text = _etiqueta.MARGEMDOCSUPERIOR.ToString();

            txtMargemDocEsquerda.Text = _etiqueta.MARGEMDOCESQUERDA.ToString();
        }

        private void cmdSalvar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Fields are assigned one by one, so if a later parse throws, the fields before it
                // are already changed on _etiqueta even though nothing is saved.
                _etiqueta.DESCRICAO = txtDescricao.Text;

                // float.Parse and Convert.ToInt32 throw FormatException on an empty box. The
                // integer fields also reject a comma that TrataCampo lets through, for example
                // "1,5" typed in Colunas.
                _etiqueta.ALTURA = float.Parse(txtAltura.Text);

                _etiqueta.LARGURA = float.Parse(txtLargura.Text);

                _etiqueta.COLUNAS = Convert.ToInt32(txtColunas.Text);

                _etiqueta.LINHAS = Convert.ToInt32(txtLinhas.Text);

                _etiqueta.DISTANCIAHORIZONTAL = float.Parse(txtDistanciaHorizontal.Text);

                _etiqueta.DISTANCIAVERTICAL = float.Parse(txtDistanciaVertical.Text);

                _etiqueta.MARGEMDOCESQUERDA = Convert.ToInt32(txtMargemDocEsquerda.Text);

                _etiqueta.MARGEMDOCSUPERIOR = Convert.ToInt32(txtMargemDocSuperior.Text);

                // Reached only when every box parsed; Close follows only if this save does not
                // throw.
                _etiquetaBLL.Salvar(_etiqueta);

                this.Close();
            }
            catch (Exception ex)
            {
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }

        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Parses the boxes exactly as save does but stores nothing. The parsed values still stay
        /// on _etiqueta, which the preview window receives as the same instance.
        /// </summary>
        private void cmdVisualizar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _etiqueta.DESCRICAO = txtDescricao.Text;

                _etiqueta.ALTURA = float.Parse(txtAltura.Text);

                _etiqueta.LARGURA = float.Parse(txtLargura.Text);

                _etiqueta.COLUNAS = Convert.ToInt32(txtColunas.Text);

                _etiqueta.LINHAS = Convert.ToInt32(txtLinhas.Text);

                _etiqueta.DISTANCIAHORIZONTAL = float.Parse(txtDistanciaHorizontal.Text);

                _etiqueta.DISTANCIAVERTICAL = float.Parse(txtDistanciaVertical.Text);

                _etiqueta.MARGEMDOCESQUERDA = Convert.ToInt32(txtMargemDocEsquerda.Text);

                _etiqueta.MARGEMDOCSUPERIOR = Convert.ToInt32(txtMargemDocSuperior.Text);

                VisualizarEtiqueta visualizarEtiqueta = new VisualizarEtiqueta();

                visualizarEtiqueta._etiqueta = _etiqueta;

                // The preview is generated before the window is shown; an exception here goes to
                // the outer catch and is logged.
                visualizarEtiqueta.GerarPreview();

                // Any exception raised while showing the preview is swallowed without logging.
                try
                {
                    visualizarEtiqueta.ShowDialog();
                }
                catch { }
            }
            catch (Exception ex)
            {
                ((App)Application.Current)._Log.SetException(ex, true, true);
            }
        }

        /// <summary>
        /// Shared filter for every numeric box: a keystroke passes only when its last character is
        /// a digit, or when it is the box's first comma; otherwise Handled = true blocks it.
        /// </summary>
        private void TrataCampo(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            bool TestPoint = false;

            if (e.Text == "," && !((System.Windows.Controls.TextBox)sender).Text.Contains(","))
            {
                TestPoint = true;
            }
            if (char.IsDigit(e.Text, e.Text.Length - 1) | TestPoint)
            {

            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each numeric box's handler only forwards to TrataCampo, so changing the filter there
        /// changes all eight boxes.
        /// </summary>
        private void txtMargemDocSuperior_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            TrataCampo(sender, e);
        }

        private void txtMargemDocEsquerda_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            TrataCampo(sender, e);
        }

        private void txtDistanciaHorizontal_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            TrataCampo(sender, e);
        }

        private void txtAltura_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            TrataCampo(sender, e);
        }

        private void txtLargura_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            TrataCampo(sender, e);
        }

        private void txtDistanciaVertical_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            TrataCampo(sender, e);
        }

        private void txtColunas_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            TrataCampo(sender, e);
        }

        private void txtLinhas_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            TrataCampo(sender, e);
        }
    }
}
