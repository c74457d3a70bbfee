using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ObroMex
{
    public partial class ucWindowsStates : UserControl
    {
        /// <summary>
        /// The window given to the constructor, the one minimized, maximized and closed.
        /// </summary>
        System.Windows.Window tempWindow;
        public ucWindowsStates(System.Windows.Window myWindow)
        {
            InitializeComponent();
            tempWindow = myWindow;

        }
        /// <summary>
        /// Closes the window given to the constructor, the same one Max and Min act on.
        /// </summary>
        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            tempWindow.Close();
        }

        private void btMax_Click(object sender, RoutedEventArgs e)
        {
            // Any state other than Normal, including Minimized, goes back to Normal.
            if (tempWindow.WindowState == WindowState.Normal)
                tempWindow.WindowState = WindowState.Maximized;
            else
                tempWindow.WindowState = WindowState.Normal;
        }

        private void btMin_Click(object sender, RoutedEventArgs e)
        {
            tempWindow.WindowState = WindowState.Minimized;
        }
    }
}
