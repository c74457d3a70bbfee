using System;
using System.Windows;

namespace ObroMex
{
    /// <summary>
    /// The media viewer: plays the audio or video that its caller puts in MainMedia, or shows the
    /// picture put in ImageDisplay.
    /// </summary>
    public partial class PlayerWindow : Window
    {
        public Window myWindowMessage;

        /// <summary>
        /// For audio and video.
        /// </summary>
        public PlayerWindow(Window owner)
        {
            InitializeComponent();
            Owner = owner;
        }

        /// <summary>
        /// For a picture when isImage is true: the play controls are hidden.
        /// </summary>
        public PlayerWindow(bool isImage, Window owner)
            : this(owner)
        {
            if (isImage)
                spControls.Visibility = Visibility.Collapsed;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (MainMedia.Source != null)
                MainMedia.Play();
        }

        private void btPlay_Click(object sender, RoutedEventArgs e)
        {
            MainMedia.Play();
        }

        private void btPause_Click(object sender, RoutedEventArgs e)
        {
            MainMedia.Pause();
        }

        private void btStop_Click(object sender, RoutedEventArgs e)
        {
            MainMedia.Stop();
        }

        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            MainMedia.Close();
        }
    }
}
