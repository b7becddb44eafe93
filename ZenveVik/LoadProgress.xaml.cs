using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ZenveVik
{
    /// <summary>
    /// Interaction logic for LoadProgress.xaml
    /// </summary>
    public partial class LoadProgress : Window
    {
        /// <summary>
        /// The Storyboard declared in LoadProgress.xaml; a resource gets no field of its own.
        /// </summary>
        private Storyboard board
        {
            get { return (Storyboard)FindResource("board"); }
        }

        /// <summary>
        /// Detaches before closing so the handler runs only once per subscription.
        /// </summary>
        private void OnAnimationCompleted(object sender, System.EventArgs e)
        {
            board.Completed -= OnAnimationCompleted;
            Close();
        }

        public LoadProgress()
        {
            InitializeComponent();
        }

        public void Text(string value)
        {
            Info.Text = value;
        }
        public void Count(double value)
        {
            progressBar.Maximum = value;
        }

        /// <summary>
        /// WPF keeps the value between Minimum and the maximum set by Count.
        /// </summary>
        public void Progress(long value)
        {
            progressBar.Value = value;
        }
    }
}
