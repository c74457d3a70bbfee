using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace ObroMex
{
    /// <summary>
    /// The main window: the menu, the text / media toggle of the instrument pages, and the pages
    /// themselves, one of which is visible at a time.
    /// </summary>
    public partial class Window1 : Window
    {
        public Window myWindowMessage;
        public PlayerWindow myMedia;
        public SearchWindow mySearch;
        /// <summary>
        /// "Instruments", "MusicStyle" or "MusicTheory" while one of those pages is shown.
        /// </summary>
        public string btClick = "";
        /// <summary>
        /// "Text" or "Media": which half of the instrument page is shown.
        /// </summary>
        public string strMedia = "";
        /// <summary>
        /// The grids of the toggle: 0 holds btMedia, 1 holds btText.
        /// </summary>
        public Grid[] myGrid;
        public bool isError;
        public bool isClosing;
        public string[,,] ItemsList;
        MasterClass myMaster = new MasterClass();

        public Window1()
        {
            InitializeComponent();
            myGrid = new Grid[] { grMedia, grText };
            InstrumetsUserControl.myWindow = this;
            InstrumetsUserControl.MediaUserControl.myWindow = this;
            StyleUserControl.myWindow = this;
            MusicTheoryUserControl.myWindow = this;
            ToolsUseControl.myWindow = this;
            statesHost.Children.Add(new ucWindowsStates(this));
        }

        /// <summary>
        /// Runs once every page's borders and lesson buttons have loaded: each page gets its first
        /// content, so that its first click finds what it needs.
        /// </summary>
        private void Window_ContentRendered(object sender, System.EventArgs e)
        {
            InstrumetsUserControl.justFunction();
            InstrumetsUserControl.instrumentName = "Ud";
            InstrumetsUserControl.JustFunction();
            InstrumetsUserControl.MeidaText();
            InstrumetsUserControl.FillStackPanel("Ud", "1");
            StyleUserControl.justFunction();
            StyleUserControl.pageStr = "Qajar";
            StyleUserControl.myBorder = StyleUserControl.myPageBorder[6];
            MusicTheoryUserControl.btClick = "PrimaryConceptions";
            MusicTheoryUserControl.GetSubMenu("PrimaryConceptions");
            MusicTheoryUserControl.JustFunction();
            MusicTheoryUserControl.lastBorder = MusicTheoryUserControl.myBorder[0];
            btClick = "Instruments";
            PressedAndUnpressed(0, btInstruments);
        }

        /// <summary>
        /// Highlights bt among the menu buttons.
        /// </summary>
        public void PressedAndUnpressed(int gridNumber, Button bt)
        {
            foreach (Button menuButton in new Button[] { btInstruments, btMusicStyle, btMusicTheory, btInfo, btTools })
            {
                ((Storyboard)FindResource(menuButton == bt ? "Ispressed" : "Unselected")).Begin(menuButton);
            }
        }

        /// <summary>
        /// Highlights bt and shows the given page of the instrument.
        /// </summary>
        public void PressedAndUnpressed(int gridNumber, Button bt, string instrument, string page)
        {
            PressedAndUnpressed(gridNumber, bt);
            InstrumetsUserControl.instrumentName = instrument;
            InstrumetsUserControl.MeidaText();
            InstrumetsUserControl.FillStackPanel(instrument, page);
        }

        /// <summary>
        /// Marks the text half of the toggle as chosen.
        /// </summary>
        public void textSelect()
        {
            if (strMedia != "Text")
            {
                myMaster.PlayStoryboard("btMediaSelect", myGrid[1], "Grid");
                myMaster.PlayStoryboard("btMediaDisSelect", myGrid[0], "Grid");
            }
            strMedia = "Text";
        }

        private void ShowPage(UserControl page, Button bt)
        {
            PressedAndUnpressed(0, bt);
            foreach (UserControl control in new UserControl[] { InstrumetsUserControl, StyleUserControl, MusicTheoryUserControl, SettingsUserControl, ToolsUseControl })
            {
                control.Visibility = control == page ? Visibility.Visible : Visibility.Hidden;
            }
            btText.Visibility = page == InstrumetsUserControl ? Visibility.Visible : Visibility.Hidden;
            btMedia.Visibility = btText.Visibility;
        }

        private void btInstruments_Click(object sender, RoutedEventArgs e)
        {
            btClick = "Instruments";
            ShowPage(InstrumetsUserControl, btInstruments);
        }

        private void btMusicStyle_Click(object sender, RoutedEventArgs e)
        {
            btClick = "MusicStyle";
            ShowPage(StyleUserControl, btMusicStyle);
        }

        private void btMusicTheory_Click(object sender, RoutedEventArgs e)
        {
            btClick = "MusicTheory";
            ShowPage(MusicTheoryUserControl, btMusicTheory);
        }

        private void btInfo_Click(object sender, RoutedEventArgs e)
        {
            btClick = "";
            ShowPage(SettingsUserControl, btInfo);
        }

        private void btTools_Click(object sender, RoutedEventArgs e)
        {
            btClick = "";
            ShowPage(ToolsUseControl, btTools);
        }

        private void btText_Click(object sender, RoutedEventArgs e)
        {
            textSelect();
            InstrumetsUserControl.MainBorder.Visibility = Visibility.Visible;
            InstrumetsUserControl.MediaUserControl.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Shows the gallery of the instrument on the page; ucMedia fills it when it becomes
        /// visible.
        /// </summary>
        private void btMedia_Click(object sender, RoutedEventArgs e)
        {
            if (strMedia != "Media")
            {
                myMaster.PlayStoryboard("btMediaSelect", myGrid[0], "Grid");
                myMaster.PlayStoryboard("btMediaDisSelect", myGrid[1], "Grid");
            }
            strMedia = "Media";
            InstrumetsUserControl.MainBorder.Visibility = Visibility.Hidden;
            InstrumetsUserControl.MediaUserControl.Visibility = Visibility.Visible;
        }

        private void TopBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            isClosing = true;
            if (myMedia != null)
                myMedia.Close();
            if (mySearch != null)
                mySearch.Close();
        }
    }
}
