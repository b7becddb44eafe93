using System.Windows;
using System.Windows.Controls;

namespace ZenveVik.SystemZenveVik
{
    /// <summary>
    /// Interaction logic for JanelasAtivas.xaml
    /// </summary>
    public partial class JanelasAtivas : Page
    {
        public JanelasAtivas()
        {
            // Builds the XAML tree, so grdJanelas stays null until this runs.
            this.InitializeComponent();
        }
    }
}
