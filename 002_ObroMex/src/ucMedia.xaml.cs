using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ObroMex
{
    public partial class ucMedia : UserControl
    {
        MasterClass myMaster;
        public Window myWindow;
        public string instrumentName = "";
        public ucMedia()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Reloads only when becoming visible and the main window is not closing. It clears all
        /// three lists and refills them from instrumentName under a wait cursor. myWindow must be a
        /// Window1 set before the control is shown.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            myMaster = new MasterClass(myWindow);
            if (((UserControl)sender).Visibility == Visibility.Visible && !((Window1)myWindow).isClosing)
            {
                ImageListBox.Items.Clear();
                VideoListBox.Children.Clear();
                AudioListBox.Children.Clear();
                ((Window1)myWindow).ItemsList = null;

                ((Window1)myWindow).Cursor = Cursors.Wait;

                ((Window1)myWindow).ItemsList = myMaster.GetItemsAndSetPlayList(instrumentName, this.ImageListBox, this.AudioListBox, this.VideoListBox, this);

                ((Window1)myWindow).Cursor = Cursors.Arrow;

                
            }

        }
       

    }
}
