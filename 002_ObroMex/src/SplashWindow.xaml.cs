using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace ObroMex
{
    /// <summary>
    /// Interaction logic for SplashWindow.xaml
    /// </summary>
    public partial class SplashWindow : Window
    {
        public SplashWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Plays the splash clip that lies beside the program.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			Player.Source = new System.Uri(MasterClass.GetRealPath("\\Splash.wav"));
		}

        /// <summary>
        /// Any mouse button pressed anywhere on the window skips the clip and closes the splash.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When the clip plays to its end, the splash closes on its own without user input.
        /// </summary>
        private void Player_MediaEnded(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
