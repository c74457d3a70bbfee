using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ObroMex
{
    public partial class ucStyle : UserControl
    {
        /// <summary>
        /// Host window. Each new InstrumentsClass receives it, and MediaClose casts it to Window1
        /// to reach its myMedia, so it must be a Window1 before a page is loaded.
        /// </summary>
        public Window myWindow;
        Button lastButtonClicked = new Button();
        /// <summary>
        /// Key of the selected top tab: "Iran", "West", or whatever btName justFunction received.
        /// It starts empty, so neither tab counts as selected and both react to hover.
        /// </summary>
        string btClick = "";

        /// <summary>
        /// Tab borders in the order their Loaded events fire. The hover handlers treat index 0 as
        /// the Iranian tab and index 1 as the Western tab, and the array has room for exactly two.
        /// </summary>
        Border[] myBtBorder = new Border[2];
        int borderCounter;
        MasterClass myMaster = new MasterClass();

        /// <summary>
        /// Key of the page on screen, taken from FirstPageShow's return. Each page button compares
        /// its own key with it, so the current page is not reloaded and its border is not
        /// re-animated on hover.
        /// </summary>
        public string pageStr = "";

        int pageBorderCounter;
        /// <summary>
        /// Page borders in Loaded order. The switches assume index 0 Barok, 1 Classic, 2 Middle, 3
        /// Renaissance, 4 Romantic, 5 Century, 6 Qajar, 7 Pahlavi, 8 Radio, 9 Return, 10
        /// Contemporary, so the markup order must match.
        /// </summary>
        public Border[] myPageBorder = new Border[11];
        /// <summary>
        /// Clicked sets this to true just before its switch, so FirstPageShow receives true on
        /// every call. The tab click handlers reset it to false after their Clicked call returns.
        /// </summary>
        public bool firstButtonClick;
        /// <summary>
        /// Passed by ref into FirstPageShow, which may replace it. The tab click handlers set it to
        /// the border of their default page: index 6 for Qajar, index 2 for Middle.
        /// </summary>
        public Border myBorder = new Border();
        /// <summary>
        /// Rebuilt on every page load. Being non-null means a page has been loaded, and MediaClose
        /// and UserControl_IsVisibleChanged use that as their guard.
        /// </summary>
        InstrumentsClass myStyle;

        public ucStyle()
        {
            InitializeComponent();
        }

        #region intialization of borders
        private void border_Loaded(object sender, RoutedEventArgs e)
        {
            // borderCounter is the next free slot. A third Loaded call would index past the
            // two-element array.
            myBtBorder[borderCounter++] = (Border)sender;
        }
        #endregion;

        #region btIranianStyle
        /// <summary>
        /// Shows the Iranian grid and opens its default Qajar page. Clicked(btQajar) loads that
        /// page only when pageStr is not already "Qajar". The tab animation runs only when the tab
        /// was not already selected.
        /// </summary>
        private void btIranianStyle_Click(object sender, RoutedEventArgs e)
        {
            MediaClose();
            if (btClick != "Iran")
            {
                // Index 0 picks the Iranian tab border for the pressed storyboard. The other tab
                // border gets the unselected storyboard.
                PressedAndUnpressed(0, btWesternStyle);
            }
            btClick = "Iran";
            IranianGrid.Visibility = Visibility.Visible;
            westGrid.Visibility = Visibility.Hidden;
            Clicked(btQajar);
            firstButtonClick = false;
            myBorder = myPageBorder[6];
        }

        private void btIranianStyle_MouseEnter(object sender, MouseEventArgs e)
        {
            // A selected tab keeps its pressed look, so the hover animation is skipped for it.
            if (btClick != "Iran")
            {
                // Passes the tab's index together with the tab array and its length 2.
                myMaster.MouseOver(0, btIranianStyle, 2, myBtBorder);
            }
        }

        private void btIranianStyle_MouseLeave(object sender, MouseEventArgs e)
        {
            if (btClick != "Iran")
            {
                myMaster.PlayStoryboard("MouseLeave", myBtBorder[0], "Border");
            }
        }
        #endregion

        #region btWesternStyle
        private void btWesternStyle_Click(object sender, RoutedEventArgs e)
        {
            // Mirrors the Iranian handler. The default page here is btMiddle, whose page key is
            // "Medival" and whose border sits at index 2.
            MediaClose();
            if (btClick != "West")
            {
                PressedAndUnpressed(1, btWesternStyle);
            }
            btClick = "West";
            westGrid.Visibility = Visibility.Visible;
            IranianGrid.Visibility = Visibility.Hidden;
            Clicked(btMiddle);
            firstButtonClick = false;
            myBorder = myPageBorder[2];
        }

        private void btWesternStyle_MouseEnter(object sender, MouseEventArgs e)
        {
            if (btClick != "West")
            {
                myMaster.MouseOver(1, btWesternStyle, 2, myBtBorder);
            }
        }

        private void btWesternStyle_MouseLeave(object sender, MouseEventArgs e)
        {
            if (btClick != "West")
            {
                myMaster.PlayStoryboard("MouseLeave", myBtBorder[1], "Border");
            }
        }
        #endregion

        /// <summary>
        /// Loops over both tab borders. Index gridNumber gets "Ispressed" and the other gets
        /// "Unselected"; for example, gridNumber 1 leaves border 0 unselected and border 1 pressed.
        /// A 200 ms WinForms timer is started only for the pressed index, and its tick handler
        /// switches it off. A gridNumber outside 0..1 marks both unselected and never starts the
        /// timer.
        /// </summary>
        public void PressedAndUnpressed(int gridNumber, Button bt)
        {
            System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
            myTimer.Interval = 200;
            myTimer.Tick += new EventHandler(myTimer_Tick);
            lastButtonClicked = bt;

            for (int i = 0; i < 2; i++)
                if (i == gridNumber)
                {
                    myMaster.PlayStoryboard("Ispressed", myBtBorder[i], "Border");
                    myTimer.Enabled = true;
                }
                else
                    myMaster.PlayStoryboard("Unselected", myBtBorder[i], "Border");
        }

        /// <summary>
        /// Disables whichever timer raised the tick, so each timer from PressedAndUnpressed fires
        /// once.
        /// </summary>
        private void myTimer_Tick(Object sender, EventArgs e)
        {
            ((System.Windows.Forms.Timer)sender).Enabled = false;
        }



        private void PageBorder_Loaded(object sender, RoutedEventArgs e)
        {
            // pageBorderCounter is the next free slot. The array holds eleven, one per page
            // button.
            myPageBorder[pageBorderCounter++] = (Border)sender;
        }

        /// <summary>
        /// One MouseEnter handler shared by all page buttons, which dispatches on the button's
        /// Name. Names not listed do nothing. Each case animates the border at its fixed index
        /// unless that button's page is the one in pageStr.
        /// </summary>
        private void btBarok_MouseEnter(object sender, MouseEventArgs e)
        {
            Button btMyButton = (Button)sender;
            switch (btMyButton.Name)
            {
                case "btBarok":
                    if (pageStr != "Barok")
                        myMaster.MouseOver(0, btBarok, 11, myPageBorder);
                    break;
                case "btClassic":
                    if (pageStr != "Classic")
                        myMaster.MouseOver(1, btClassic, 11, myPageBorder);
                    break;
                case "btMiddle":
                    if (pageStr != "Medival")
                        myMaster.MouseOver(2, btMiddle, 11, myPageBorder);
                    break;
                case "btRenaissance":
                    if (pageStr != "Renaisance")
                        myMaster.MouseOver(3, btRenaissance, 11, myPageBorder);
                    break;
                case "btRomantic":
                    if (pageStr != "Romantic")
                        myMaster.MouseOver(4, btRomantic, 11, myPageBorder);
                    break;
                case "btCentury":
                    if (pageStr != "Century")
                        myMaster.MouseOver(5, btRomantic, 11, myPageBorder);
                    break;
                case "btQajar":
                    if (pageStr != "Qajar")
                        myMaster.MouseOver(6, btQajar, 11, myPageBorder);
                    break;
                case "btPahlavi":
                    if (pageStr != "Pahlavi")
                        myMaster.MouseOver(7, btPahlavi, 11, myPageBorder);
                    break;
                case "btRadio":
                    if (pageStr != "Radio")
                        myMaster.MouseOver(8, btRadio, 11, myPageBorder);
                    break;
                case "btReturn":
                    if (pageStr != "Return")
                        myMaster.MouseOver(9, btReturn, 11, myPageBorder);
                    break;
                case "btContemporary":
                    if (pageStr != "Contemporary")
                        myMaster.MouseOver(10, btContemporary, 11, myPageBorder);
                    break;
            }
        }

        /// <summary>
        /// Undoes the hover with the "MouseLeave" storyboard on the same border index the enter
        /// handler used. The current page is skipped, as on enter, so its selected look stays.
        /// </summary>
        private void btBarok_MouseLeave(object sender, MouseEventArgs e)
        {
            Button btMyButton = (Button)sender;
            switch (btMyButton.Name)
            {
                case "btBarok":
                    if (pageStr != "Barok")
                        myMaster.PlayStoryboard("MouseLeave", myPageBorder[0], "Border");
                    break;
                case "btClassic":
                    if (pageStr != "Classic")
                        myMaster.PlayStoryboard("MouseLeave", myPageBorder[1], "Border");
                    break;
                case "btMiddle":
                    if (pageStr != "Medival")
                        myMaster.PlayStoryboard("MouseLeave", myPageBorder[2], "Border");
                    break;
                case "btRenaissance":
                    if (pageStr != "Renaisance")
                        myMaster.PlayStoryboard("MouseLeave", myPageBorder[3], "Border");
                    break;
                case "btRomantic":
                    if (pageStr != "Romantic")
                        myMaster.PlayStoryboard("MouseLeave", myPageBorder[4], "Border");
                    break;
                case "btCentury":
                    if (pageStr != "Century")
                        myMaster.PlayStoryboard("MouseLeave", myPageBorder[5], "Border");
                    break;
                case "btQajar":
                    if (pageStr != "Qajar")
                        myMaster.PlayStoryboard("MouseLeave", myPageBorder[6], "Border");
                    break;
                case "btPahlavi":
                    if (pageStr != "Pahlavi")
                        myMaster.PlayStoryboard("MouseLeave", myPageBorder[7], "Border");
                    break;
                case "btRadio":
                    if (pageStr != "Radio")
                        myMaster.PlayStoryboard("MouseLeave", myPageBorder[8], "Border");
                    break;
                case "btReturn":
                    if (pageStr != "Return")
                        myMaster.PlayStoryboard("MouseLeave", myPageBorder[9], "Border");
                    break;
                case "btContemporary":
                    if (pageStr != "Contemporary")
                        myMaster.PlayStoryboard("MouseLeave", myPageBorder[10], "Border");
                    break;
            }
        }

        /// <summary>
        /// Shared click handler for all page buttons. The tab handlers call Clicked directly with a
        /// default button instead.
        /// </summary>
        private void btBarok_Click(object sender, RoutedEventArgs e)
        {
            Button btMyButton = (Button)sender;
            Clicked(btMyButton);
        }

        /// <summary>
        /// Resets scrolling and focus, then replaces myStyle and closes any open media window
        /// before anything else. After that the switch maps the button name to a page key. If that
        /// page is not already shown, it clears both panels, records the key returned by
        /// FirstPageShow in pageStr, and fills the panels with page "1" of that key from
        /// "Data2.xml". A click on the current page still replaces myStyle but reloads nothing.
        /// </summary>
        private void Clicked(Button myBt)
        {
            // Both viewers start at the top for the new content. Focus goes to the text viewer so
            // keyboard scrolling acts on it.
            mySViewer.ScrollToTop();
            mySViewerMedia.ScrollToTop();
            mySViewer.Focus();

            // Creating myStyle before MediaClose makes MediaClose's null guard pass even on the
            // very first click. This lets an open media window be closed.
            myStyle = new InstrumentsClass(myWindow);
            firstButtonClick = true;
            
            MediaClose();

            switch (myBt.Name)
            {
                case "btBarok":
                    if (pageStr != "Barok")
                    {
                        // Panels are emptied before loading, otherwise the new page's elements
                        // would be appended after the old ones.
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        // The first argument is empty, and the border at the page's index is
                        // handed over together with myBorder.
                        pageStr = myMaster.FirstPageShow("", "Barok", firstButtonClick, myPageBorder[0], ref myBorder);
                        myStyle.GetForDynamicSet("Barok", "Page", "1", stMedia, stText, this, "Style", "Data2.xml");
                    }
                    break;
                case "btClassic":
                    if (pageStr != "Classic")
                    {
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        pageStr = myMaster.FirstPageShow("", "Classic", firstButtonClick, myPageBorder[1], ref myBorder);
                        myStyle.GetForDynamicSet("Classic", "Page", "1", stMedia, stText, this, "Style", "Data2.xml");
                    }
                    break;
                case "btMiddle":
                    if (pageStr != "Medival")
                    {
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        pageStr = myMaster.FirstPageShow("", "Medival", firstButtonClick, myPageBorder[2], ref myBorder);
                        myStyle.GetForDynamicSet("Medival", "Page", "1", stMedia, stText, this, "Style", "Data2.xml");
                    }
                    break;
                case "btRenaissance":
                    if (pageStr != "Renaisance")
                    {
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        pageStr = myMaster.FirstPageShow("", "Renaisance", firstButtonClick, myPageBorder[3], ref myBorder);
                        myStyle.GetForDynamicSet("Renaisance", "Page", "1", stMedia, stText, this, "Style", "Data2.xml");
                    }
                    break;
                case "btRomantic":
                    if (pageStr != "Romantic")
                    {
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        pageStr = myMaster.FirstPageShow("", "Romantic", firstButtonClick, myPageBorder[4], ref myBorder);
                        myStyle.GetForDynamicSet("Romantic", "Page", "1", stMedia, stText, this, "Style", "Data2.xml");
                    }
                    break;
                case "btCentury":
                    if (pageStr != "Century")
                    {
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        pageStr = myMaster.FirstPageShow("", "Century", firstButtonClick, myPageBorder[5], ref myBorder);
                        myStyle.GetForDynamicSet("Century", "Page", "1", stMedia, stText, this, "Style", "Data2.xml");
                    }
                    break;
                case "btQajar":
                    if (pageStr != "Qajar")
                    {
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        pageStr = myMaster.FirstPageShow("", "Qajar", firstButtonClick, myPageBorder[6], ref myBorder);
                        myStyle.GetForDynamicSet("Qajar", "Page", "1", stMedia, stText, this, "Style", "Data2.xml");
                    }
                    break;
                case "btPahlavi":
                    if (pageStr != "Pahlavi")
                    {
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        pageStr = myMaster.FirstPageShow("", "Pahlavi", firstButtonClick, myPageBorder[7], ref myBorder);
                        myStyle.GetForDynamicSet("Pahlavi", "Page", "1", stMedia, stText, this, "Style", "Data2.xml");
                    }
                    break;
                case "btRadio":
                    if (pageStr != "Radio")
                    {
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        pageStr = myMaster.FirstPageShow("", "Radio", firstButtonClick, myPageBorder[8], ref myBorder);
                        myStyle.GetForDynamicSet("Radio", "Page", "1", stMedia, stText, this, "Style", "Data2.xml");
                    }
                    break;
                case "btReturn":
                    if (pageStr != "Return")
                    {
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        pageStr = myMaster.FirstPageShow("", "Return", firstButtonClick, myPageBorder[9], ref myBorder);
                        myStyle.GetForDynamicSet("Return", "Page", "1", stMedia, stText, this, "Style", "Data2.xml");
                    }
                    break;
                case "btContemporary":
                    if (pageStr != "Contemporary")
                    {
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        pageStr = myMaster.FirstPageShow("", "Contemporary", firstButtonClick, myPageBorder[10], ref myBorder);
                        myStyle.GetForDynamicSet("Contemporary", "Page", "1", stMedia, stText, this, "Style", "Data2.xml");
                    }
                    break;
            }
        }

        #region commonUse

        /// <summary>
        /// Loads Qajar page 1 straight into the panels without FirstPageShow, so pageStr and the
        /// page borders stay as they were. Setting btClick to "Iran" suppresses hover animation on
        /// the Iranian tab. Unlike the overload, it does not close a media window left by the
        /// previous myStyle.
        /// </summary>
        public void justFunction()
        {
            stMedia.Children.Clear();
            stText.Children.Clear();

            myStyle = new InstrumentsClass(myWindow);
            myStyle.GetForDynamicSet("Qajar", "Page", "1", stMedia, stText, this, "Style", "Data2.xml");
            btClick = "Iran";

            mySViewer.ScrollToTop();
            mySViewerMedia.ScrollToTop();
            mySViewer.Focus();
        }

        /// <summary>
        /// Loads the given page of styleName into the panels and bypasses FirstPageShow as well.
        /// The previous InstrumentsClass's media window is closed before the object is replaced.
        /// btName becomes btClick, so "Iran" or "West" marks that tab as selected for hover
        /// purposes, and any other value leaves both tabs hoverable.
        /// </summary>
        public void justFunction(string styleName, string pageNumber, string btName)
        {
            stMedia.Children.Clear();
            stText.Children.Clear();

            if (myStyle != null)
                myStyle.CloseMediaWindow();
            myStyle = new InstrumentsClass(myWindow);
            myStyle.GetForDynamicSet(styleName, "Page", pageNumber, stMedia, stText, this, "Style", "Data2.xml");
            btClick = btName;

            mySViewer.ScrollToTop();
            mySViewerMedia.ScrollToTop();
            mySViewer.Focus();
        }

        #endregion;

        /// <summary>
        /// Keeps focus on the text viewer while the pointer is over the text panel, so keyboard
        /// scrolling reaches it without a click.
        /// </summary>
        private void stText_MouseEnter(object sender, MouseEventArgs e)
        {
            mySViewer.Focus();
        }

        /// <summary>
        /// Also runs on movement, which restores focus if something else took it while the pointer
        /// stayed inside.
        /// </summary>
        private void stText_MouseMove(object sender, MouseEventArgs e)
        {
            mySViewer.Focus();
        }

        /// <summary>
        /// Closes the host window's myMedia only after a page has been loaded, that is, once
        /// myStyle is set. myWindow must be a Window1 for the cast.
        /// </summary>
        private void MediaClose()
        { 
            if(myStyle != null && ((Window1)myWindow).myMedia != null)
                ((Window1)myWindow).myMedia.Close();
        }

        /// <summary>
        /// Runs on both hiding and showing because e.NewValue is not checked. Either change closes
        /// the current media window.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (myStyle != null)
                myStyle.CloseMediaWindow();
        }

        /// <summary>
        /// The viewers receive focus from code on every load and hover, so their focus rectangles
        /// are removed to keep them from appearing.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            mySViewer.FocusVisualStyle = null;
            mySViewerMedia.FocusVisualStyle = null;
        }

    }
}
