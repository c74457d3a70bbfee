using System.Windows;

namespace ObroMex
{
    /// <summary>
    /// Starts the program: the splash clip first, then the main window, which ends the program
    /// when it closes.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Window1 main = new Window1();
            MainWindow = main;
            SplashWindow splash = new SplashWindow();
            splash.Closed += delegate { main.Show(); };
            splash.Show();
        }
    }
}
