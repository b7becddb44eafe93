/*
 * Window that closes itself as soon as it has loaded, so it never stays on screen.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace AutomatedDeploy
{
    public partial class MainWindow : Window
    {

        public MainWindow()
        {
            InitializeComponent();
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
