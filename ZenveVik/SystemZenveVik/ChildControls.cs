using System.Windows;
using System.Windows.Controls;

namespace ZenveVik.SystemZenveVik
{
    public class ChildControls
    {
        #region Métodos

        /// <summary>
        /// Faz as caixas de texto do painel, e dos painéis dentro dele, escreverem em maiúsculas.
        /// </summary>
        public void ControlsToUpperCase(DependencyObject painel)
        {
            foreach (object filho in LogicalTreeHelper.GetChildren(painel))
            {
                TextBox texto = filho as TextBox;
                if (texto != null)
                {
                    texto.CharacterCasing = CharacterCasing.Upper;
                }
                else if (filho is DependencyObject)
                {
                    ControlsToUpperCase((DependencyObject)filho);
                }
            }
        }

        #endregion
    }
}
