/*
 * Code-behind for a window that adds no behaviour of its own beyond building its XAML-defined
 * contents.
 */
using System.Windows;
using System.Windows.Media.Animation;

namespace ObroMex
{
    /// <summary>
    /// Interaction logic for WaitWindow.xaml
    /// </summary>
    public partial class WaitWindow : Window
    {
        public WaitWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Left empty, so loading the window runs no extra code.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
		{
		}
    }
}
