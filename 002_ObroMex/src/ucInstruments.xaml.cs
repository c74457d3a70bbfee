/*
 * Lets the user pick one of eleven main instruments or an entry from an "Others" list. It
 * highlights the chosen button by playing named storyboards on borders collected as they load,
 * then fills the text and media panels through InstrumentsClass and Data2.xml. An instrument click
 * sets instrumentName, resets the page tabs through MasterClass.FirstPageShow and starts a 200 ms
 * timer whose tick loads page 1. A page tab click loads its page straight away. instrumentName,
 * lastBtClick, pageStr, myBorder and the two border arrays are shared by every handler. myWindow
 * must be set to a Window1, and myInstruments must exist (for example via justFunction), before
 * the instrument buttons are used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using SoftLockHelper;
using System.Xml;
using System.Threading;
using ObroMex;

namespace ObroMex
{
    public partial class ucInstruments : UserControl
    {

        /// <summary>
        /// Owning window. MeidaText, btSorena_Click and MediaClose cast it to Window1, and each new
        /// InstrumentsClass receives it, so it must be assigned before any of those run.
        /// </summary>
        public System.Windows.Window myWindow;

        /// <summary>
        /// Borders of the thirteen instrument buttons, stored in Loaded order by border_Loaded. The
        /// handlers treat indices 0 to 10 as Santoor, Tar, Setar, Tonbak, Kamanche, Ney, Ud, Qanun,
        /// Qichak, Robab and Harp, and index 12 as Others, so the XAML load order must match.
        /// </summary>
        public Border[] myBtBorder = new Border[13];
        /// <summary>
        /// Next free slot in myBtBorder. When it passes 12, all thirteen borders are present and
        /// the initial selection is applied.
        /// </summary>
        private int borderCounter;
        private MessageWindow myMessage;

        /// <summary>
        /// Helper that runs the hover animation (MouseOver) and the first-page tab reset
        /// (FirstPageShow) for this control.
        /// </summary>
        MasterClass myMaster = new MasterClass();
        /// <summary>
        /// Both fields are recorded by PressedAndUnpressed. The default of 6 is the Ud index that
        /// border_Loaded selects at start-up.
        /// </summary>
        public Button lastButtonClicked = new Button();
        public int publicGridNumber = 6;

        /// <summary>
        /// Set by btSorena_Click when an Others list entry is on screen, and cleared by every main
        /// instrument click. btOthers_Click reads it to decide whether closing the list brings back
        /// the earlier instrument.
        /// </summary>
        public bool btOthersClicked=false;

        private Thickness th = new Thickness(0, 0, 0, -5);

        /// <summary>
        /// Key of the instrument on screen. It reads "Others" while the list is open and "Sorena"
        /// after any list entry has been shown. The timer tick, the page tabs and every hover guard
        /// read it.
        /// </summary>
        public string instrumentName = "";

        /// <summary>
        /// Reader for instrument pages. FillStackPanel, justFunction and btSettar_Click each
        /// replace it. SetButtonsName reads pageCount from whichever instance is current.
        /// </summary>
        InstrumentsClass myInstruments;
        private XmlNodeList strPath;
        private XmlNodeList strPathNext;
        /// <summary>
        /// Name of the selected page tab (History, Body, Play, Relation or Iran). Hover and leave
        /// handlers skip the tab it names, so the selected tab keeps its clicked look.
        /// </summary>
        public string pageStr = "";
        /// <summary>
        /// Borders of the five page tabs, in Loaded order. Index 0 is Iran, 1 Relation, 2 Play, 3
        /// Body and 4 History, and each tab loads page 5 minus its index. For example, Body at
        /// index 3 loads page "2".
        /// </summary>
        public Border[] myPageBorder = new Border[5];
        private int pageBorderCounter;
        
        

        /// <summary>
        /// Border of the selected page tab. The next tab click plays MouseUnClick on it before
        /// replacing it. Instrument clicks pass it by ref to FirstPageShow, which may change it.
        /// </summary>
        public Border myBorder = new Border();

        /// <summary>
        /// Starts as a detached placeholder, so the many visibility changes below have an object to
        /// act on. lbOther_Loaded then swaps in the real list.
        /// </summary>
        public ListBox myListBox =new ListBox();
        /// <summary>
        /// Instrument shown before the Others list was opened. Closing the list restores it into
        /// instrumentName. Hover guards also treat it as selected. btSorena_Click clears it to "".
        /// </summary>
        public string lastBtClick = "";

        /// <summary>
        /// Set by every page tab click and consumed by the next instrument click, which passes it
        /// to FirstPageShow and then resets it to false.
        /// </summary>
        public bool firstButtonClick = false;

        /// <summary>
        /// Armed by a mouse press on the Others border. btOthers_Click acts only when it is set and
        /// always clears it afterwards.
        /// </summary>
        public bool otherBtClick = false;
        

        public ucInstruments()
        {
            InitializeComponent();
          


        }

        #region Border Loaded For Storyboard

        /// <summary>
        /// Collects each instrument border as it loads. On the thirteenth (borderCounter becomes
        /// 13), Ud is shown pressed and FirstPageShow is run with the History tab border
        /// (myPageBorder[4]).
        /// </summary>
        private void border_Loaded(object sender, RoutedEventArgs e)
        {
            myBtBorder[borderCounter++] = (Border)sender;
            if (borderCounter > 12)
            {
                PressedAndUnpressed(6, btUd);
                pageStr = myMaster.FirstPageShow("", "History", firstButtonClick, myPageBorder[4], ref myBorder);
            }
        }
        #endregion

        #region Button function
        /// <summary>
        /// Common view reset for the main instruments: closes any open media, scrolls both viewers
        /// to the top, and shows the page tab row. The grid is pushed down 29 px to make room for
        /// that row. btSorena_Click undoes these three layout changes.
        /// </summary>
        private void MianBtClicked()
        {
            MediaClose();
            mySViewer.ScrollToTop();
            mySViewer.Focus();
            mySViewerMedia.ScrollToTop();
            PageGrid.Visibility = Visibility.Visible;
            rect.Visibility = Visibility.Visible;
            grid.Margin = new Thickness(0, 29, 0, 0);
        }


        /// <summary>
        /// Each main instrument handler follows the same order: reset the view, close the Others
        /// list, highlight the button, arm the timer, set instrumentName, reset the page tabs,
        /// switch to text view, then show only the tabs this instrument has.
        /// </summary>
        private void btSantoor_Click(object sender, RoutedEventArgs e)
        {
            MianBtClicked();
            myListBox.Visibility = Visibility.Collapsed;
            // Highlighting runs only on a change of instrument, so clicking the selected button
            // again replays no storyboards but still reloads the page.
            if (instrumentName != "Santoor")
            {
                PressedAndUnpressed(0, btSantoor);
            }
            // The timer is armed before instrumentName changes. This is harmless because the tick
            // reads the name 200 ms later, not now.
            Clicked();
            instrumentName = "Santoor";
            // FirstPageShow returns the new pageStr. firstButtonClick is consumed here and then
            // reset.
            pageStr = myMaster.FirstPageShow(pageStr, "History", firstButtonClick, myPageBorder[4], ref myBorder);
            firstButtonClick = false;
            MeidaText();

            // SetButtonsName reads pageCount from the current myInstruments, so an instance must
            // already exist when this runs.
            SetButtonsName(myInstruments.GetPagesName("Santoor"));
            btOthersClicked = false;
        }

        private void btTaar_Click(object sender, RoutedEventArgs e)
        {
            MianBtClicked();
            myListBox.Visibility = Visibility.Collapsed;
            if (instrumentName != "Tar")
            {
                PressedAndUnpressed(1, btTaar);
            }
            Clicked();
            instrumentName = "Tar";
            pageStr = myMaster.FirstPageShow(instrumentName, "History", firstButtonClick, myPageBorder[4], ref myBorder);
            firstButtonClick = false;
            MeidaText();
            SetButtonsName(myInstruments.GetPagesName("Tar"));
            btOthersClicked = false;
        }

        private void btTonbak_Click(object sender, RoutedEventArgs e)
        {
            MianBtClicked();
            myListBox.Visibility = Visibility.Collapsed;
            if (instrumentName != "Tonbak")
            {
                PressedAndUnpressed(3, btTonbak);
            }
            Clicked();
            instrumentName = "Tonbak";

            pageStr = myMaster.FirstPageShow(instrumentName, "History", firstButtonClick, myPageBorder[4], ref myBorder);
            firstButtonClick = false;
            MeidaText();

            SetButtonsName(myInstruments.GetPagesName("Tonbak"));
            btOthersClicked = false;
        }

        private void btNey_Click(object sender, RoutedEventArgs e)
        {
            MianBtClicked();
            myListBox.Visibility = Visibility.Collapsed;
            if (instrumentName != "Ney")
            {
                PressedAndUnpressed(5, btNey);
            }
            Clicked();

            instrumentName = "Ney";

            pageStr = myMaster.FirstPageShow(instrumentName, "History", firstButtonClick, myPageBorder[4], ref myBorder);
            firstButtonClick = false;
            MeidaText();

            SetButtonsName(myInstruments.GetPagesName("Ney"));
            btOthersClicked = false;
        }

        private void btUd_Click(object sender, RoutedEventArgs e)
        {
            MianBtClicked();
            myListBox.Visibility = Visibility.Collapsed;
            if (instrumentName != "Ud")
            {
                PressedAndUnpressed(6, btUd);
            }
            Clicked();

            instrumentName = "Ud";

            pageStr = myMaster.FirstPageShow(instrumentName, "History", firstButtonClick, myPageBorder[4], ref myBorder);
            firstButtonClick = false;
            MeidaText();

            SetButtonsName(myInstruments.GetPagesName("Ud"));
            btOthersClicked = false;
        }

        private void btKamanche_Click(object sender, RoutedEventArgs e)
        {
            MianBtClicked();
            myListBox.Visibility = Visibility.Collapsed;
            if (instrumentName != "Kamanche")
            {
                PressedAndUnpressed(4, btKamanche);
            }

            Clicked();
            instrumentName = "Kamanche";

            pageStr = myMaster.FirstPageShow(instrumentName, "History", firstButtonClick, myPageBorder[4], ref myBorder);
            firstButtonClick = false;
            MeidaText();

            SetButtonsName(myInstruments.GetPagesName("Kamanche"));
            btOthersClicked = false;
        }

        private void btSettar_Click(object sender, RoutedEventArgs e)
        {
            MianBtClicked();
            myListBox.Visibility = Visibility.Collapsed;
            if (instrumentName != "Setar")
            {
                PressedAndUnpressed(2, btSettar);
            }
            Clicked();
            instrumentName = "Setar";



            pageStr = myMaster.FirstPageShow(instrumentName, "History", firstButtonClick, myPageBorder[4], ref myBorder);
            firstButtonClick = false;
            // Unlike the other handlers, this one builds a fresh InstrumentsClass before
            // SetButtonsName, so it works even when no instance exists yet.
            myInstruments = new InstrumentsClass(myWindow);
            SetButtonsName(myInstruments.GetPagesName("Setar"));
            btOthersClicked = false;
            MeidaText();


        }

        private void btGhanoon_Click(object sender, RoutedEventArgs e)
        {
            MianBtClicked();
            myListBox.Visibility = Visibility.Collapsed;
            if (instrumentName != "Qanun")
            {
                PressedAndUnpressed(7, btGhanoon);
            }
            Clicked();
            instrumentName = "Qanun";

            pageStr = myMaster.FirstPageShow(instrumentName, "History", firstButtonClick, myPageBorder[4], ref myBorder);
            firstButtonClick = false;
            MeidaText();

            SetButtonsName(myInstruments.GetPagesName("Qanun"));
            btOthersClicked = false;
        }

        private void btGheichak_Click(object sender, RoutedEventArgs e)
        {
            MianBtClicked();
            myListBox.Visibility = Visibility.Collapsed;
            if (instrumentName != "Qichak")
            {
                PressedAndUnpressed(8, btGheichak);
            }
            Clicked();

            instrumentName = "Qichak";

            pageStr = myMaster.FirstPageShow(instrumentName, "History", firstButtonClick, myPageBorder[4], ref myBorder);
            firstButtonClick = false;
            MeidaText();

            SetButtonsName(myInstruments.GetPagesName("Qichak"));
            btOthersClicked = false;
        }

        private void btRobab_Click(object sender, RoutedEventArgs e)
        {
            MianBtClicked();
            myListBox.Visibility = Visibility.Collapsed;
            if (instrumentName != "Robab")
            {
                PressedAndUnpressed(9, btRobab);
            }
            Clicked();

            instrumentName = "Robab";

            pageStr = myMaster.FirstPageShow(instrumentName, "History", firstButtonClick, myPageBorder[4], ref myBorder);
            firstButtonClick = false;
            MeidaText();

            SetButtonsName(myInstruments.GetPagesName("Robab"));
            btOthersClicked = false;
        }

        private void btChang_Click(object sender, RoutedEventArgs e)
        {
            MianBtClicked();
            myListBox.Visibility = Visibility.Collapsed;
            if (instrumentName != "Harp")
            {
                PressedAndUnpressed(10, btChang);
            }
            // Here the timer is armed last. The order makes no difference, because the tick reads
            // instrumentName when it fires.
            instrumentName = "Harp";


            pageStr = myMaster.FirstPageShow(instrumentName, "History", firstButtonClick, myPageBorder[4], ref myBorder);
            firstButtonClick = false;
            MeidaText();

            SetButtonsName(myInstruments.GetPagesName("Harp"));
            btOthersClicked = false;
            Clicked();
        }
        #endregion

        #region Pressed,Unpressed functions


        /// <summary>
        /// Creates a new one-shot WinForms timer for each click, with a 200 ms interval. Two quick
        /// clicks therefore create two timers, and each one fills the panels with whatever
        /// instrumentName holds when it fires.
        /// </summary>
        private void Clicked()
        {
            System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
            myTimer.Interval = 200;
            myTimer.Tick += new EventHandler(myTimer_Tick);
            myTimer.Enabled = true;
        }

        /// <summary>
        /// After Pressing each button
        /// </summary>
        public void PressedAndUnpressed(int gridNumber, Button bt)
        {
            lastButtonClicked = bt;
            publicGridNumber = gridNumber;
            for (int i = 0; i < 13; i++)
            {

                if (i == gridNumber)
                {
                    PlayStoryboard("Ispressed", myBtBorder[i], "Border");
                }

                else if (bt.Name != "btOthers")
                {
                    PlayStoryboard("Unselected", myBtBorder[i], "Border");
                }

            }

        }

        #region Mouse Enter Functions

        /// <summary>
        /// Hover effect for Santoor. It is skipped while Santoor is shown or saved in lastBtClick,
        /// so a selected border keeps its pressed look. The other MouseEnter handlers follow the
        /// same pattern with their own index.
        /// </summary>
        private void btSantoor_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Santoor" && lastBtClick !="Santoor")
            {
                myMaster.MouseOver(0, btSantoor, 13, myBtBorder);
            }
        }

        private void btTaar_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Tar" && lastBtClick != "Tar")
            {
                myMaster.MouseOver(1, btTaar, 13, myBtBorder);
            }
        }

        private void btSettar_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Setar" && lastBtClick != "Setar")
            {
                myMaster.MouseOver(2, btSettar, 13, myBtBorder);
            }
        }

        private void btTonbak_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Tonbak" && lastBtClick != "Tonbak")
            {
                myMaster.MouseOver(3, btTonbak, 13, myBtBorder);
            }
        }

        private void btKamanche_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Kamanche" && lastBtClick != "Kamanche")
            {
                myMaster.MouseOver(4, btKamanche, 13, myBtBorder);
            }
        }

        private void btNey_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Ney" && lastBtClick != "Ney")
            {
                myMaster.MouseOver(5, btNey, 13, myBtBorder);
            }
        }

        private void btUd_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Ud" && lastBtClick != "Ud")
            {
                myMaster.MouseOver(6, btUd, 13, myBtBorder);
            }
        }
        #endregion

        #region Mouse Leave Functions

        /// <summary>
        /// Plays MouseLeave under the same guard as the matching MouseEnter, so the selected border
        /// is never returned to its idle look.
        /// </summary>
        private void btSantoor_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Santoor" && lastBtClick != "Santoor")
            {
                PlayStoryboard("MouseLeave", myBtBorder[0], "Border");
            }
        }

        private void btTaar_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Tar" && lastBtClick != "Tar")
            {
                PlayStoryboard("MouseLeave", myBtBorder[1], "Border");
            }
        }

        private void btSettar_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Setar" && lastBtClick != "Setar")
            {
                PlayStoryboard("MouseLeave", myBtBorder[2], "Border");
            }
        }

        private void btTonbak_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Tonbak" && lastBtClick != "Tonbak")
            {
                PlayStoryboard("MouseLeave", myBtBorder[3], "Border");
            }
        }

        private void btKamanche_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Kamanche" && lastBtClick != "Kamanche")
            {
                PlayStoryboard("MouseLeave", myBtBorder[4], "Border");
            }
        }

        private void btNey_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Ney" && lastBtClick != "Ney")
            {
                PlayStoryboard("MouseLeave", myBtBorder[5], "Border");
            }
        }

        private void btUd_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Ud" && lastBtClick != "Ud")
            {
                PlayStoryboard("MouseLeave", myBtBorder[6], "Border");
            }
        }

        #endregion

        #region Mouse Enter2

        private void btGhanoon_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Qanun" && lastBtClick != "Qanun")
            {
                myMaster.MouseOver(7, btGhanoon, 12, myBtBorder);
            }
        }
        #endregion

        #region Mouse Leave2

        private void btGhanoon_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Qanun" && lastBtClick != "Qanun")
            {
                PlayStoryboard("MouseLeave", myBtBorder[7], "Border");
            }
        }

        #endregion

        #region Mouse Enter3

        private void btGheichak_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Qichak" && lastBtClick != "Qichak")
            {
                myMaster.MouseOver(8, btGheichak, 13, myBtBorder);
            }
        }

        #endregion

        #region Mouse Leave3
        private void btGheichak_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Qichak" && lastBtClick != "Qichak")
            {
                PlayStoryboard("MouseLeave", myBtBorder[8], "Border");
            }
        }

        #endregion

        #region Mouse Enter4
        private void btRobab_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Robab" && lastBtClick != "Robab")
            {
                myMaster.MouseOver(9, btRobab, 13, myBtBorder);
            }
        }

        #endregion

        #region Mouse Leave4
        private void btRobab_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Robab" && lastBtClick != "Robab")
            {
                PlayStoryboard("MouseLeave", myBtBorder[9], "Border");
            }
        }

        #endregion

        #region Mouse Enter5
        private void btChang_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Harp" && lastBtClick != "Harp")
            {
                myMaster.MouseOver(10, btChang, 13, myBtBorder);
            }
        }

        #endregion

        #region Mouse Leave5
        private void btChang_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Harp" && lastBtClick != "Harp")
            {
                PlayStoryboard("MouseLeave", myBtBorder[10], "Border");
            }
        }

        /// <summary>
        /// The Others button is guarded by "Others" and "Sorena" rather than lastBtClick, because
        /// either value means the list or one of its entries is active.
        /// </summary>
        private void btOthers_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Others" && instrumentName !="Sorena")
            {
                myMaster.MouseOver(12, btOthers, 13, myBtBorder);
            }
        }

        private void btOthers_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (instrumentName != "Others" && instrumentName !="Sorena")
            {
                PlayStoryboard("MouseLeave", myBtBorder[12], "Border");
            }
        }

        #endregion

        #endregion



        #region Fill StackPanel
        /// <summary>
        /// Builds a new InstrumentsClass and empties both panels. It then hands the panels, this
        /// control, the instrument and page keys, the "Instrument" key and Data2.xml to
        /// GetForDynamicSet.
        /// </summary>
        public void FillStackPanel(string InstrumentName, string pageNumber)
        {
            myInstruments = new InstrumentsClass(myWindow);
            stText.Children.Clear();
            stMedia.Children.Clear();

            myInstruments.GetForDynamicSet(InstrumentName, "Page", pageNumber, stMedia, stText, this, "Instrument", "Data2.xml");




        }

        /// <summary>
        /// The pageName argument is not read. Tab visibility comes only from
        /// myInstruments.pageCount. The first loop shows tabs 0 to pageCount-1 and the second hides
        /// the rest up to index 5. For example, a pageCount of 3 shows History, Body and Play and
        /// hides Relation and Iran. A pageCount of 0 hides all five tabs.
        /// </summary>
        public void SetButtonsName(string[] pageName)
        {
            mySViewer.Focus();
            int count;
            for (int i = 0; i < myInstruments.pageCount; i++)
            {
                switch (i)
                {
                    case 0: btInstrumentHistory.Visibility = Visibility.Visible;
                        break;
                    case 1: btInstrumentBody.Visibility = Visibility.Visible;
                        break;
                    case 2: BtInsrumentPlay.Visibility = Visibility.Visible;
                        break;
                    case 3: btInstrumentRelation.Visibility = Visibility.Visible;
                        break;
                    case 4: btInstrumentIran.Visibility = Visibility.Visible;
                        break;
                    default:
                        break;
                }
            }


            for (count = myInstruments.pageCount; count < 6; count++)
            {
                switch (count)
                {
                    case 0: btInstrumentHistory.Visibility = Visibility.Hidden;
                        break;
                    case 1: btInstrumentBody.Visibility = Visibility.Hidden;
                        break;
                    case 2: BtInsrumentPlay.Visibility = Visibility.Hidden;
                        break;
                    case 3: btInstrumentRelation.Visibility = Visibility.Hidden;
                        break;
                    case 4: btInstrumentIran.Visibility = Visibility.Hidden;
                        break;
                    default:
                        break;

                }
            }
        }

        #endregion

        #region PlayStoryboard
        /// <summary>
        /// When type is "Grid", the target is cast to Grid; otherwise it is cast to Border.
        /// FindResource searches the element and its ancestors, and throws when no resource has
        /// that name. btName must be a non-null element of the stated type, and the storyboard is
        /// begun on that element.
        /// </summary>
        public void PlayStoryboard(string storyboardName, object btName, string type)
        {
            Storyboard myStoryboard;
            if (type == "Grid")
            {
                myStoryboard = ((Grid)btName).FindResource(storyboardName) as Storyboard;
                myStoryboard.Begin((Grid)btName);
            }
            else
            {
                myStoryboard = ((Border)btName).FindResource(storyboardName) as Storyboard;
                myStoryboard.Begin((Border)btName);
            }
        }

        #endregion

        #region Time Handeler




        /// <summary>
        /// Reads instrumentName at tick time, not at click time, so if the user picks another instrument
        /// within 200 ms the newer choice is loaded; any name not listed here, such as Sorena or
        /// Others, loads nothing.
        /// </summary>
        void myTimer_Tick(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Timer)sender).Enabled = false;
            // The sender timer has just been disabled, so each timer fires only once. Every listed
            // instrument loads page "1", the page the History tab also loads.
            switch (instrumentName)
            {
                case "Tar":
                    this.FillStackPanel("Tar", "1"); break;
                case "Setar":
                    this.FillStackPanel("Setar", "1"); break;
                case "Ud":
                    this.FillStackPanel("Ud", "1");
                    break;
                case "Santoor":
                    this.FillStackPanel("Santoor", "1"); break;
                case "Tonbak": this.FillStackPanel("Tonbak", "1"); break;
                case "Ney": this.FillStackPanel("Ney", "1"); break;
                case "Kamanche": this.FillStackPanel("Kamanche", "1"); break;
                case "Qanun": this.FillStackPanel("Qanun", "1"); break;
                case "Qichak": this.FillStackPanel("Qichak", "1"); break;
                case "Robab": this.FillStackPanel("Robab", "1"); break;
                case "Harp": this.FillStackPanel("Harp", "1"); break;
                default:
                    break;
            }


        }

        #endregion

        #region PageButtons

        /// <summary>
        /// Stores each page tab border in Loaded order. The array holds exactly five, so a sixth
        /// tab border would overflow it.
        /// </summary>
        private void PageBorder_Loaded(object sender, RoutedEventArgs e)
        {
            myPageBorder[pageBorderCounter++] = (Border)sender;
        }

        /// <summary>
        /// Hover effect for the History tab (index 4 of five), skipped while History is the
        /// selected tab. The other tab hover handlers use indices 3 down to 0.
        /// </summary>
        private void btInstrumentHistory_MouseEnter(object sender, MouseEventArgs e)
        {
            if (pageStr != "History")
            {
                myMaster.MouseOver(4, btInstrumentHistory, 5, myPageBorder);
            }
        }

        private void btInstrumentBody_MouseEnter(object sender, MouseEventArgs e)
        {
            if (pageStr != "Body")
            {
                myMaster.MouseOver(3, btInstrumentBody, 5, myPageBorder);
            }
        }

        private void btInstrumentBody_MouseLeave(object sender, MouseEventArgs e)
        {
            if (pageStr != "Body")
            {
                PlayStoryboard("MouseLeave", myPageBorder[3], "Border");
            }
        }

        private void btInstrumentHistory_MouseLeave(object sender, MouseEventArgs e)
        {
            if (pageStr != "History")
            {
                PlayStoryboard("MouseLeave", myPageBorder[4], "Border");
            }
        }

        private void BtInsrumentPlay_MouseEnter(object sender, MouseEventArgs e)
        {
            if (pageStr != "Play")
            {
                myMaster.MouseOver(2, BtInsrumentPlay, 5, myPageBorder);
            }
        }

        private void BtInsrumentPlay_MouseLeave(object sender, MouseEventArgs e)
        {
            if (pageStr != "Play")
            {
                PlayStoryboard("MouseLeave", myPageBorder[2], "Border");
            }
        }

        private void btInstrumentRelation_MouseEnter(object sender, MouseEventArgs e)
        {
            if (pageStr != "Relation")
            {
                myMaster.MouseOver(1, btInstrumentRelation, 5, myPageBorder);
            }
        }

        private void btInstrumentRelation_MouseLeave(object sender, MouseEventArgs e)
        {
            if (pageStr != "Relation")
            {
                PlayStoryboard("MouseLeave", myPageBorder[1], "Border");
            }
        }

        private void btInsrumentIran_MouseEnter(object sender, MouseEventArgs e)
        {
            if (pageStr != "Iran")
            {
                myMaster.MouseOver(0, btInstrumentIran, 5, myPageBorder);
            }
        }

        private void btInsrumentIran_MouseLeave(object sender, MouseEventArgs e)
        {
            if (pageStr != "Iran")
            {
                PlayStoryboard("MouseLeave", myPageBorder[0], "Border");
            }
        }

        /// <summary>
        /// Each tab click closes media and resets scrolling. If the tab changes, it animates the
        /// new tab as clicked and the previous myBorder as unclicked. It then records the tab and
        /// loads its page.
        /// </summary>
        private void btInstrumentIran_Click(object sender, RoutedEventArgs e)
        {
            MediaClose();
            mySViewer.ScrollToTop();
            mySViewer.Focus();
            mySViewerMedia.ScrollToTop();
            // firstButtonClick is set true before the check below, so the unclick animation runs
            // whenever the tab changes. The flag then waits for the next instrument click.
            firstButtonClick = true;
            // Clicking the tab that is already selected skips both animations but still reloads
            // its page.
            if (pageStr != "Iran")
            {
                this.PlayStoryboard("MouseClick", myPageBorder[0], "Border");

                if (firstButtonClick)
                {
                    PlayStoryboard("MouseUnClick", myBorder, "Border");
                }
            }
            pageStr = "Iran";
            myBorder = myPageBorder[0];
            // If the Others list is open, the earlier instrument is restored and the list and its
            // highlight are closed first. This keeps FillStackPanel from being given "Others".
            if (instrumentName == "Others")
            {
                instrumentName = lastBtClick;
                myListBox.Visibility = Visibility.Collapsed;
                PlayStoryboard("Unselected", myBtBorder[12], "Border");
            }
            // Page "5" for the Iran tab (index 0).
            this.FillStackPanel(instrumentName, "5");
        }

        private void btInstrumentRelation_Click(object sender, RoutedEventArgs e)
        {
            MediaClose();
            mySViewer.ScrollToTop();
            mySViewer.Focus();
            mySViewerMedia.ScrollToTop();
            firstButtonClick = true;
            if (pageStr != "Relation")
            {
                this.PlayStoryboard("MouseClick", myPageBorder[1], "Border");

                if (firstButtonClick)
                {
                    PlayStoryboard("MouseUnClick", myBorder, "Border");
                }
            }
            pageStr = "Relation";
            myBorder = myPageBorder[1];
            if (instrumentName == "Others")
            {
                instrumentName = lastBtClick;
                myListBox.Visibility = Visibility.Collapsed;
                PlayStoryboard("Unselected", myBtBorder[12], "Border");
            }
            // Page "4" for the Relation tab (index 1).
            this.FillStackPanel(instrumentName, "4");


        }

        private void BtInsrumentPlay_Click(object sender, RoutedEventArgs e)
        {
            MediaClose();
            mySViewer.ScrollToTop();
            mySViewer.Focus();
            mySViewerMedia.ScrollToTop();
            firstButtonClick = true;
            if (pageStr != "Play")
            {
                this.PlayStoryboard("MouseClick", myPageBorder[2], "Border");

                if (firstButtonClick)
                {
                    PlayStoryboard("MouseUnClick", myBorder, "Border");
                }
            }
            pageStr = "Play";
            myBorder = myPageBorder[2];
            if (instrumentName == "Others")
            {
                instrumentName = lastBtClick;
                myListBox.Visibility = Visibility.Collapsed;
                PlayStoryboard("Unselected", myBtBorder[12], "Border");
            }
            // Page "3" for the Play tab (index 2).
            this.FillStackPanel(instrumentName, "3");
        }

        private void btInstrumentBody_Click(object sender, RoutedEventArgs e)
        {
            MediaClose();
            mySViewer.ScrollToTop();
            mySViewer.Focus();
            mySViewerMedia.ScrollToTop();
            firstButtonClick = true;
            if (pageStr != "Body")
            {
                this.PlayStoryboard("MouseClick", myPageBorder[3], "Border");

                if (firstButtonClick)
                {
                    PlayStoryboard("MouseUnClick", myBorder, "Border");
                }
            }
            pageStr = "Body";
            myBorder = myPageBorder[3];
            if (instrumentName == "Others")
            {
                instrumentName = lastBtClick;
                myListBox.Visibility = Visibility.Collapsed;
                PlayStoryboard("Unselected", myBtBorder[12], "Border");
            }
            // Page "2" for the Body tab (index 3).
            this.FillStackPanel(instrumentName, "2");
            
        }

        private void btInstrumentHistory_Click(object sender, RoutedEventArgs e)
        {
            MediaClose();
            mySViewer.ScrollToTop();
            mySViewer.Focus();
            mySViewerMedia.ScrollToTop();
            firstButtonClick = true;
            if (pageStr != "History")
            {
                PlayStoryboard("MouseClick", myPageBorder[4], "Border");
                if (firstButtonClick)
                {
                    PlayStoryboard("MouseUnClick", myBorder, "Border");

                }
            }
            pageStr = "History";
            myBorder = myPageBorder[4];
            if (instrumentName == "Others")
            {
                instrumentName = lastBtClick;
                myListBox.Visibility = Visibility.Collapsed;
                PlayStoryboard("Unselected", myBtBorder[12], "Border");
            }
            // Page "1" for the History tab (index 4), the same page the timer loads after an
            // instrument click.
            this.FillStackPanel(instrumentName, "1");
        }
        #endregion

        /// <summary>
        /// Passes the current instrument to MediaUserControl, shows the text border and hides the
        /// media control. It then asks the owning Window1 to select its text view, so every
        /// instrument change returns to text.
        /// </summary>
        public void MeidaText()
        {
            MediaUserControl.instrumentName = instrumentName;
            MainBorder.Visibility = Visibility.Visible;
            MediaUserControl.Visibility = Visibility.Hidden;
            ((Window1)myWindow).textSelect();
        }

        #region Other instruments

        /// <summary>
        /// Replaces the myListBox placeholder with the loaded list. It sorts the items ascending by
        /// their Content property, so the on-screen order does not depend on the XAML order.
        /// </summary>
        private void lbOther_Loaded(object sender, RoutedEventArgs e)
        {
            myListBox = (ListBox)sender;
            ((ListBox)sender).Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Content", System.ComponentModel.ListSortDirection.Ascending));
        }



        /// <summary>
        /// Acts only if a mouse press on the Others border armed otherBtClick. If the list is
        /// closed, it opens it, presses border 12, saves the current instrument and sets "Others".
        /// For example, with Ud shown, lastBtClick becomes "Ud" and instrumentName becomes
        /// "Others". A second click with no entry chosen closes the list, dims border 12 and
        /// restores "Ud".
        /// </summary>
        private void btOthers_Click(object sender, RoutedEventArgs e)
        {
            if (otherBtClick)
            {
                if (myListBox.Visibility == Visibility.Collapsed)
                {
                    myListBox.Visibility = Visibility.Visible;
                    if (instrumentName != "Others" && instrumentName != "Sorena")
                    {
                        PressedAndUnpressed(12, btOthers);
                    }
                    lastBtClick = instrumentName;
                    instrumentName = "Others";
                }
                else
                {
                    myListBox.Visibility = Visibility.Collapsed;
                    // When an item from the list is already showing, Others stays lit and instrumentName
                    // stays as it is; otherwise the button is dimmed again and the earlier
                    // instrument returns.
                    if (!btOthersClicked)
                    {
                        PlayStoryboard("Unselected", myBtBorder[12], "Border");
                        // Replays the hover effect right after dimming, because the pointer is
                        // still over the Others button.
                        myMaster.MouseOver(12, btOthers, 13, myBtBorder);
                        instrumentName = lastBtClick;
                    }
                }

            }
            // Cleared in every case, so the next click needs a fresh press on the border.
            otherBtClick = false;
        }

        /// <summary>
        /// Arms the Others button for the click that follows this press.
        /// </summary>
        private void border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            otherBtClick = true;
        }
        /// <summary>
        /// Shared handler for every entry in the Others list, dispatched on the sender's Name.
        /// instrumentName becomes "Sorena" for any entry, which keeps the timer tick and the Others
        /// guards from treating it as a main instrument.
        /// </summary>
        private void btSorena_Click(object sender, RoutedEventArgs e)
        {
            instrumentName = "Sorena";
            lastBtClick = "";
            MediaClose();
            btOthersClicked = true;
            MainBorder.Visibility = Visibility.Visible;
            MediaUserControl.Visibility = Visibility.Hidden;
            // Switches the window's media selector to text only when it is not already there. It
            // plays btMediaSelect on myGrid[1] and btMediaDisSelect on myGrid[0], then records
            // "Text".
            if(((Window1)myWindow).strMedia!="Text")
            {
                myMaster.PlayStoryboard("btMediaSelect", ((Window1)myWindow).myGrid[1], "Grid");
                myMaster.PlayStoryboard("btMediaDisSelect", ((Window1)myWindow).myGrid[0], "Grid");
            }
            ((Window1)myWindow).strMedia = "Text";
            mySViewer.ScrollToTop();
            mySViewerMedia.ScrollToTop();
       
            // List entries are shown without the page tab row. These three lines undo the layout
            // changes made by MianBtClicked, including the 29 px offset.
            PageGrid.Visibility = Visibility.Collapsed;
            rect.Visibility = Visibility.Collapsed;
            grid.Margin = new Thickness(0, 0, 0, 0);
            myListBox.Visibility = Visibility.Collapsed;
            // Dims borders 0 to 11. Border 12 keeps the pressed look it got when the list opened.
            for (int i = 0; i < 12; i++)
            {
                PlayStoryboard("Unselected", myBtBorder[i], "Border");
            }

            // Each case passes a fixed page key for the "Other" entry. The keys do not follow the
            // case order, for example btNeyTaki passes "6" like btLahlah, and btQarneh passes
            // "22". Read the mapping case by case. A name with no case leaves both panels as they
            // were.
            switch (((Button)sender).Name)
            {
                case "btSorena":
                    this.FillStackPanel("Other", "1"); break;
                case "btKornaFars":
                    this.FillStackPanel("Other", "2"); break;
                case "btKornaLahigan":
                    this.FillStackPanel("Other", "3"); break;
                case "btShamshal":
                    this.FillStackPanel("Other", "4"); break;
                case "btBalaban":
                    this.FillStackPanel("Other", "5"); break;
                case "btLahlah":
                    this.FillStackPanel("Other", "6"); break;
                case "btLalehva":
                    this.FillStackPanel("Other", "7"); break;
                case "btNal":
                    this.FillStackPanel("Other", "8"); break;
                case "btDozleh":
                    this.FillStackPanel("Other", "9"); break;
                case "btGhoshmeh":
                    this.FillStackPanel("Other", "10"); break;
                case "btDaf":
                    this.FillStackPanel("Other", "11"); break;
                case "btDaiere":
                    this.FillStackPanel("Other", "12"); break;
                case "btTanboor":
                    this.FillStackPanel("Other", "13"); break;
                case "btKamanche":
                    this.FillStackPanel("Other", "14"); break;
                case "btSorood":
                    this.FillStackPanel("Other", "15"); break;
                case "btRobabBalooch":
                    this.FillStackPanel("Other", "16"); break;
                case "btNeyJofti":
                    this.FillStackPanel("Other", "17"); break;
                case "btNeyTaki":
                    this.FillStackPanel("Other", "6"); break;
                case "btNeyAnban":
                    this.FillStackPanel("Other", "18"); break;
                case "btDohol":
                    this.FillStackPanel("Other", "19"); break;
                case "btDamam":
                    this.FillStackPanel("Other", "20"); break;
                case "btSeng":
                    this.FillStackPanel("Other", "21"); break;
                case "btRobabKhozestan":
                    this.FillStackPanel("Other", "23"); break;
                case "btTambire":
                    this.FillStackPanel("Other", "24"); break;
                case "btTempo":
                    this.FillStackPanel("Other", "25"); break;
                case "btNeyTorkaman":
                    this.FillStackPanel("Other", "26"); break;
                case "btNeyChoopan":
                    this.FillStackPanel("Other", "27"); break;
                case "btGhopoz":
                    this.FillStackPanel("Other", "28"); break;
                case "btTarAzari":
                    this.FillStackPanel("Other", "29"); break;
                case "btGhaval":
                    this.FillStackPanel("Other", "30"); break;
                case "btGhoosha":
                    this.FillStackPanel("Other", "31"); break;
                case "btNaghare":
                    this.FillStackPanel("Other", "32"); break;
                case "btNaghareGhashgha":
                    this.FillStackPanel("Other", "33"); break;
                case "btTas":
                    this.FillStackPanel("Other", "34"); break;
                case "btKornaRazavi":
                    this.FillStackPanel("Other", "35"); break;
                case "btKuzeh":
                    this.FillStackPanel("Other", "36"); break;
                case "btBuq":
                    this.FillStackPanel("Other", "37"); break;
                case "btQarneh":
                    this.FillStackPanel("Other", "22"); break;

            }
        }

        #endregion

        /// <summary>
        /// Shows Ud's page tabs and applies the main view reset. Like the instrument handlers, it
        /// needs an existing myInstruments.
        /// </summary>
        public void JustFunction()
        {
            SetButtonsName(myInstruments.GetPagesName("Ud"));
            this.MianBtClicked();
        }

        /// <summary>
        /// Hands keyboard focus to mySViewer whenever the pointer enters or moves over the text
        /// panel.
        /// </summary>
        private void stText_MouseEnter(object sender, MouseEventArgs e)
        {
            mySViewer.Focus();
        }

        private void stText_MouseMove(object sender, MouseEventArgs e)
        {
            mySViewer.Focus();
        }

        /// <summary>
        /// A click anywhere on the control closes the Others list and, while the list is open,
        /// restores the instrument shown before it was opened, as the page tabs do.
        /// </summary>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Unlike the Others button, this path always collapses the list. It restores
            // lastBtClick only while instrumentName is still "Others", so an entry that is already
            // showing stays.
            myListBox.Visibility = Visibility.Collapsed;
            if (instrumentName == "Others")
            {
                PlayStoryboard("Unselected", myBtBorder[12], "Border");
                instrumentName = lastBtClick;
            }
            otherBtClick = false;
        }

        /// <summary>
        /// Hiding the control also collapses the Others list. Media is closed on every visibility
        /// change, whether the control is shown or hidden.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.Visibility != Visibility.Visible)
            {
                myListBox.Visibility = Visibility.Collapsed;
                
            }
            MediaClose();
        }

        /// <summary>
        /// Nothing is closed until an InstrumentsClass instance exists. After that, myWindow must
        /// be a Window1, and its myMedia is closed when present.
        /// </summary>
        private void MediaClose()
        {
            if (myInstruments != null && ((Window1)myWindow).myMedia!=null)
            {
                ((Window1)myWindow).myMedia.Close();
            }
        }

        /// <summary>
        /// Creates the InstrumentsClass that SetButtonsName relies on, before any instrument button
        /// (other than Setar) is clicked.
        /// </summary>
        public void justFunction()
        {
            myInstruments = new InstrumentsClass(myWindow);
          
        }

        /// <summary>
        /// Removes the focus rectangle from both viewers, since the handlers above keep moving
        /// focus to mySViewer.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            mySViewer.FocusVisualStyle = null;
            mySViewerMedia.FocusVisualStyle = null;
        }
    }
}
