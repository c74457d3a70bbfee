/*
 * Drives a WPF page that lists music theory lessons. Eight category buttons choose a section, up
 * to eighteen lesson buttons list that section's pages, and the stText and stMedia panels show the
 * chosen page. A category click animates the category borders through myMaster, fills the lesson
 * buttons from the matching node of Data2.xml in GetSubMenu, and then opens the first lesson
 * through MianbtClicked. A lesson click goes through Clicked, which replaces the InstrumentsClass
 * object and has it fill both panels. The border and button arrays are filled only by Loaded
 * events, so every handler that indexes them depends on the control having loaded. btClick and
 * pageStr hold the current category and lesson, and the hover handlers read them so the current
 * selection is not animated.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Xml;
using System.Windows.Controls.Primitives;

namespace ObroMex
{
    public partial class usMusicTheory : UserControl
    {
        /// <summary>
        /// Counts the category borders already stored by border_Loaded and stops the array at eight
        /// entries.
        /// </summary>
        int borderCounter = 0;
        int maxButton = 0;
        /// <summary>
        /// Stays false until the first lesson button is clicked and never resets. It is passed to
        /// every FirstPageShow call.
        /// </summary>
        public bool firstButtonClick = false;
        /// <summary>
        /// Holds the object that renders the current page into stText and stMedia. Clicked and both
        /// JustFunction overloads close its media window and replace it. MianbtClicked creates it
        /// only when it is null, and otherwise reuses it.
        /// </summary>
        InstrumentsClass myTheory;
        /// <summary>
        /// Next free slot in myBtArrary. bt1_Loaded stops storing buttons once it reaches 18.
        /// </summary>
        int loadbt = 0;
        /// <summary>
        /// Handed to every InstrumentsClass constructor. It must be set by the owner before any
        /// page is opened.
        /// </summary>
        public Window myWindow;
        /// <summary>
        /// Key of the current category. It names the XML node read by GetSubMenu and is passed as
        /// the first argument to GetForDynamicSet. While it matches a category, that category's
        /// click skips the border animation and its hover handlers do nothing.
        /// </summary>
        public string btClick = "";
        public bool mainbtClick = true;
        /// <summary>
        /// Shared helper for storyboards, hover effects, XML node lookup and first-page display. It
        /// is used by nearly every handler here.
        /// </summary>
        private MasterClass myMaster = new MasterClass();
        /// <summary>
        /// Set by PressedAndUnpressed to the category button it was given.
        /// </summary>
        private Button lastButtonClicked = new Button();
        /// <summary>
        /// Lesson borders indexed by button number minus one, so bt7 uses myBorder[6]. Each slot is
        /// set by its own Loaded handler, and it stays null until that border loads.
        /// </summary>
        public Border[] myBorder = new Border[18];
        /// <summary>
        /// Lesson buttons in the order their Loaded events arrive. GetSubMenu writes the i-th XML
        /// child into the i-th entry, so the visual order depends on the load order.
        /// </summary>
        private NewButton[] myBtArrary = new NewButton[18];
        /// <summary>
        /// The eight category borders. The indices used by the category handlers (0 to 7) must
        /// match the order in which border_Loaded stored them.
        /// </summary>
        private Border[] myBtBorder = new Border[8];
        /// <summary>
        /// Holds "" before anything is shown. A category click sets "first" only while it is empty,
        /// and after a page opens it holds "mybt" followed by the lesson number. Being public,
        /// other code may also set it.
        /// </summary>
        public string pageStr = "";
        string btCLick = "";
        /// <summary>
        /// Passed by ref to every FirstPageShow call, so myMaster can read and replace the border
        /// it last marked.
        /// </summary>
        public Border lastBorder = new Border();
        /// <summary>
        /// Only builds the XAML tree. Both arrays stay empty until the Loaded events fire, so the
        /// indexing handlers are not usable straight after construction.
        /// </summary>
        public usMusicTheory()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Collects the eight category borders in the order their Loaded events arrive. The click
        /// and hover handlers use indices 0 to 7 in the order the buttons appear in the XAML. The
        /// two agree while the borders load in that same order; the first eight loads are kept, so
        /// a later reload of the control leaves the array as it is.
        /// </summary>
        private void border_Loaded(object sender, RoutedEventArgs e)
        {
            if (borderCounter < 8)
                myBtBorder[borderCounter++] = (Border)sender;
        }
        /// <summary>
        /// Selects the category stored at border index 0 and then opens its first lesson.
        /// </summary>
        private void btConsept_Click(object sender, RoutedEventArgs e)
        {
            // The borders are redrawn only when the category changes. Clicking the current
            // category again skips the animation but still reloads the lesson list and the first
            // page.
            if (btClick != "PrimaryConceptions")
                PressedAndUnpressed(0, btConsept);
            btClick = "PrimaryConceptions";
            GetSubMenu("PrimaryConceptions");
            // Marks that a category has been chosen before any lesson was shown. MianbtClicked
            // replaces this with "mybt1" at once.
            if (pageStr == "") pageStr = "first";
            // Runs after GetSubMenu because it reads bt1.Title, which GetSubMenu rewrites when bt1
            // is the first entry in myBtArrary.
            MianbtClicked(bt1.Title.ToString());
        }
        /// <summary>
        /// Same select, refresh and open sequence as btConsept_Click, for the category at border
        /// index 1.
        /// </summary>
        private void btMusicEdit_Click(object sender, RoutedEventArgs e)
        {
            if (btClick != "MusicEdit")
                PressedAndUnpressed(1, btMusicEdit);
            btClick = "MusicEdit";
            GetSubMenu("MusicEdit");
            if (pageStr == "") pageStr = "first";
            MianbtClicked(bt1.Title.ToString());
        }
        /// <summary>
        /// Same sequence for the category at border index 2. Its key also names the XML node that
        /// GetSubMenu reads.
        /// </summary>
        private void btSpace_Click(object sender, RoutedEventArgs e)
        {
            if (btClick != "Distance")
                PressedAndUnpressed(2, btSpace);
            btClick = "Distance";
            GetSubMenu("Distance");
            if (pageStr == "") pageStr = "first";
            MianbtClicked(bt1.Title.ToString());
        }
        /// <summary>
        /// Same sequence for border index 3. The string compared against btClick is the one
        /// assigned on the next lines, so the two must stay spelled alike.
        /// </summary>
        private void btRythem_Click(object sender, RoutedEventArgs e)
        {
            if (btClick != "Rythem")
                PressedAndUnpressed(3, btRythem);
            btClick = "Rythem";
            GetSubMenu("Rythem");
            if (pageStr == "") pageStr = "first";
            MianbtClicked(bt1.Title.ToString());
        }
        /// <summary>
        /// Same sequence for border index 4, with the key "Modes".
        /// </summary>
        private void btStates_Click(object sender, RoutedEventArgs e)
        {
            if (btClick != "Modes")
                PressedAndUnpressed(4, btStates);
            btClick = "Modes";
            GetSubMenu("Modes");
            if (pageStr == "") pageStr = "first";
            MianbtClicked(bt1.Title.ToString());
        }
        /// <summary>
        /// Same sequence for border index 5.
        /// </summary>
        private void btAuxSigns_Click(object sender, RoutedEventArgs e)
        {
            if (btClick != "AuxiliarySigns")
                PressedAndUnpressed(5, btAuxSigns);
            btClick = "AuxiliarySigns";
            GetSubMenu("AuxiliarySigns");
            if (pageStr == "") pageStr = "first";
            MianbtClicked(bt1.Title.ToString());
        }
        /// <summary>
        /// Same sequence under the key "AdditionalDefinition", marking border index 7.
        /// </summary>
        private void btMusicDesc_Click(object sender, RoutedEventArgs e)
        {
            if (btClick != "AdditionalDefinition")
                PressedAndUnpressed(7, btAuxSigns);
            btClick = "AdditionalDefinition";
            GetSubMenu("AdditionalDefinition");
            if (pageStr == "") pageStr = "first";
            MianbtClicked(bt1.Title.ToString());
        }
        /// <summary>
        /// Same sequence under the key "IrainianMusicDefinition", marking border index 6.
        /// </summary>
        private void btIranianStyle_Click(object sender, RoutedEventArgs e)
        {
            if (btClick != "IrainianMusicDefinition")
                PressedAndUnpressed(6, btIranianStyle);
            btClick = "IrainianMusicDefinition";
            GetSubMenu("IrainianMusicDefinition");
            if (pageStr == "") pageStr = "first";
            MianbtClicked(bt1.Title.ToString());
        }
        /// <summary>
        /// Hover on a category that is not the selected one passes its index, a button, the count 8
        /// and the category border array to myMaster.MouseOver. The selected category is left as it
        /// is.
        /// </summary>
        private void btConsept_MouseEnter(object sender, MouseEventArgs e)
        {
            if (btClick != "PrimaryConceptions")
                myMaster.MouseOver(0, btIranianStyle, 8, myBtBorder);
        }
        /// <summary>
        /// Plays the "MouseLeave" storyboard on category border 0 unless that category is selected,
        /// matching the enter handler's condition.
        /// </summary>
        private void btConsept_MouseLeave(object sender, MouseEventArgs e)
        {
            if (btClick != "PrimaryConceptions")
                myMaster.PlayStoryboard("MouseLeave", myBtBorder[0], "Border");
        }
        /// <summary>
        /// Hover handlers for border index 1. They are guarded by the "MusicEdit" key in the same
        /// way.
        /// </summary>
        private void btMusicEdit_MouseEnter(object sender, MouseEventArgs e)
        {
            if (btClick != "MusicEdit")
                myMaster.MouseOver(1, btMusicEdit, 8, myBtBorder);
        }
        private void btMusicEdit_MouseLeave(object sender, MouseEventArgs e)
        {
            if (btClick != "MusicEdit")
                myMaster.PlayStoryboard("MouseLeave", myBtBorder[1], "Border");
        }
        /// <summary>
        /// Hover handlers for border index 2, guarded by "Distance".
        /// </summary>
        private void btSpace_MouseEnter(object sender, MouseEventArgs e)
        {
            if (btClick != "Distance")
                myMaster.MouseOver(2, btSpace, 8, myBtBorder);
        }
        private void btSpace_MouseLeave(object sender, MouseEventArgs e)
        {
            if (btClick != "Distance")
                myMaster.PlayStoryboard("MouseLeave", myBtBorder[2], "Border");
        }
        /// <summary>
        /// Hover handlers for border index 3, guarded by "Rythem".
        /// </summary>
        private void btRythem_MouseEnter(object sender, MouseEventArgs e)
        {
            if (btClick != "Rythem")
                myMaster.MouseOver(3, btRythem, 8, myBtBorder);
        }
        private void btRythem_MouseLeave(object sender, MouseEventArgs e)
        {
            if (btClick != "Rythem")
                myMaster.PlayStoryboard("MouseLeave", myBtBorder[3], "Border");
        }
        /// <summary>
        /// Hover handlers for border index 4, guarded by "Modes".
        /// </summary>
        private void btStates_MouseEnter(object sender, MouseEventArgs e)
        {
            if (btClick != "Modes")
                myMaster.MouseOver(4, btStates, 8, myBtBorder);
        }
        private void btStates_MouseLeave(object sender, MouseEventArgs e)
        {
            if (btClick != "Modes")
                myMaster.PlayStoryboard("MouseLeave", myBtBorder[4], "Border");
        }
        /// <summary>
        /// Hover handlers for border index 5, guarded by "AuxiliarySigns".
        /// </summary>
        private void btAuxSigns_MouseEnter(object sender, MouseEventArgs e)
        {
            if (btClick != "AuxiliarySigns")
                myMaster.MouseOver(5, btAuxSigns, 8, myBtBorder);
        }
        private void btAuxSigns_MouseLeave(object sender, MouseEventArgs e)
        {
            if (btClick != "AuxiliarySigns")
                myMaster.PlayStoryboard("MouseLeave", myBtBorder[5], "Border");
        }
        /// <summary>
        /// Hover handlers for border index 7, guarded by "AdditionalDefinition".
        /// </summary>
        private void btMusicDesc_MouseEnter(object sender, MouseEventArgs e)
        {
            if (btClick != "AdditionalDefinition")
                myMaster.MouseOver(7, btAuxSigns, 8, myBtBorder);
        }
        private void btMusicDesc_MouseLeave(object sender, MouseEventArgs e)
        {
            if (btClick != "AdditionalDefinition")
                myMaster.PlayStoryboard("MouseLeave", myBtBorder[7], "Border");
        }
        /// <summary>
        /// Hover handlers for border index 6, guarded by "IrainianMusicDefinition".
        /// </summary>
        private void btIranianStyle_MouseEnter(object sender, MouseEventArgs e)
        {
            if (btClick != "IrainianMusicDefinition")
                myMaster.MouseOver(6, btIranianStyle, 8, myBtBorder);
        }
        private void btIranianStyle_MouseLeave(object sender, MouseEventArgs e)
        {
            if (btClick != "IrainianMusicDefinition")
                myMaster.PlayStoryboard("MouseLeave", myBtBorder[6], "Border");
        }
        /// <summary>
        /// Sets the category borders to a single selection. Index gridNumber plays "Ispressed" and
        /// each of the other seven plays "Unselected"; for example, 3 marks border 3 and unselects
        /// 0 to 2 and 4 to 7. A value outside 0 to 7 unselects all eight, and then the timer is
        /// never started. All eight myBtBorder slots are passed on, so the borders should have
        /// loaded first.
        /// </summary>
        public void PressedAndUnpressed(int gridNumber, Button bt)
        {
            // A new timer is made on each call and is enabled only in the loop branch for the
            // pressed index.
            System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
            myTimer.Interval = 200;
            myTimer.Tick += new EventHandler(myTimer_Tick);
            lastButtonClicked = bt;
            for (int i = 0; i < 8; i++)
                if (i == gridNumber)
                {
                    myMaster.PlayStoryboard("Ispressed", myBtBorder[i], "Border");
                    myTimer.Enabled = true;
                }
                else
                    myMaster.PlayStoryboard("Unselected", myBtBorder[i], "Border");
        }
        /// <summary>
        /// Turns the timer off on its first tick, so each enabled timer ticks at most once, about
        /// 200 ms after it starts.
        /// </summary>
        void myTimer_Tick(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Timer)sender).Enabled = false;
        }
        /// <summary>
        /// Only the PageTemplate border (bt1) uses this handler, and it fills myBorder[0] on every
        /// load. The other seventeen borders are placed at fixed indices by their own numbered
        /// handlers below.
        /// </summary>
        private void PageBorder_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[0] = (Border)sender;
        }
        /// <summary>
        /// Fills the eighteen lesson buttons from the children of the XML node named subMenuName.
        /// It also scrolls both viewers to the top so the new list and page start at their
        /// beginning.
        /// </summary>
        public void GetSubMenu(string subMenuName)
        {
            mySViewer.ScrollToTop();
            mySViewerMedia.ScrollToTop();
            // The file is reloaded on every call from the relative path "Data2.xml", which
            // resolves against the process's current directory.
            XmlDocument myData = new XmlDocument();
            // With no resolver set, XmlDocument does not fetch external DTDs or entities while
            // loading.
            myData.XmlResolver = null;
            myData.Load("Data2.xml");
            // Only the first node returned by GetNode is used, and its child elements become the
            // lesson list in document order. This line is outside the try, so a failure here
            // reaches the caller.
            XmlNodeList myXMLnl = myMaster.GetNode(myData.DocumentElement, subMenuName)[0].ChildNodes;
            try
            {
                // Example: with 5 children, buttons 0 to 4 get FaTitle as their content and Title
                // as their Title and are shown, while 5 to 17 are hidden. Children past the
                // eighteenth are ignored.
                for (int i = 0; i < 18; i++)
                {
                    if (i < myXMLnl.Count)
                    {
                        myBtArrary[i].Content = myXMLnl[i].Attributes["FaTitle"].Value;
                        myBtArrary[i].Title = myXMLnl[i].Attributes["Title"].Value;
                        myBtArrary[i].Visibility = Visibility.Visible;
                    }
                    else
                        myBtArrary[i].Visibility = Visibility.Hidden;
                }
            }
            catch (Exception) { }
        }
        private void myBt_Click(object sender, RoutedEventArgs e)
        {
        }
        private void myBt_MouseLeave(object sender, MouseEventArgs e)
        {
        }
        private void myBt_MouseEnter(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// One hover handler serves all lesson buttons. The name btN maps to border index N-1, and
        /// nothing happens when pageStr is "mybtN"; for example, bt7 uses myBorder[6] unless
        /// "mybt7" is open. Names outside bt1 to bt18 fall through the switch, and the sender must
        /// be a NewButton.
        /// </summary>
        private void bt1_MouseEnter(object sender, MouseEventArgs e)
        {
            switch (((NewButton)sender).Name)
            {
                case "bt1":
                    if (pageStr != "mybt1")
                        myMaster.MouseOver(0, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt2":
                    if (pageStr != "mybt2")
                        myMaster.MouseOver(1, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt3":
                    if (pageStr != "mybt3")
                        myMaster.MouseOver(2, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt4":
                    if (pageStr != "mybt4")
                        myMaster.MouseOver(3, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt5":
                    if (pageStr != "mybt5")
                        myMaster.MouseOver(4, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt6":
                    if (pageStr != "mybt6")
                        myMaster.MouseOver(5, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt7":
                    if (pageStr != "mybt7")
                        myMaster.MouseOver(6, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt8":
                    if (pageStr != "mybt8")
                        myMaster.MouseOver(7, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt9":
                    if (pageStr != "mybt9")
                        myMaster.MouseOver(8, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt10":
                    if (pageStr != "mybt10")
                        myMaster.MouseOver(9, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt11":
                    if (pageStr != "mybt11")
                        myMaster.MouseOver(10, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt12":
                    if (pageStr != "mybt12")
                        myMaster.MouseOver(11, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt13":
                    if (pageStr != "mybt13")
                        myMaster.MouseOver(12, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt14":
                    if (pageStr != "mybt14")
                        myMaster.MouseOver(13, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt15":
                    if (pageStr != "mybt15")
                        myMaster.MouseOver(14, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt16":
                    if (pageStr != "mybt16")
                        myMaster.MouseOver(15, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt17":
                    if (pageStr != "mybt17")
                        myMaster.MouseOver(16, ((NewButton)sender), 18, myBorder);
                    break;
                case "bt18":
                    if (pageStr != "mybt18")
                        myMaster.MouseOver(17, ((NewButton)sender), 18, myBorder);
                    break;
            }
        }
        /// <summary>
        /// Mirrors bt1_MouseEnter. It plays "MouseLeave" on myBorder[N-1] for btN unless that
        /// lesson is the one open, so the open lesson keeps its selected look.
        /// </summary>
        private void bt1_MouseLeave(object sender, MouseEventArgs e)
        {
            switch (((Button)sender).Name)
            {
                case "bt1":
                    if (pageStr != "mybt1")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[0], "Border");
                    break;
                case "bt2":
                    if (pageStr != "mybt2")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[1], "Border");
                    break;
                case "bt3":
                    if (pageStr != "mybt3")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[2], "Border");
                    break;
                case "bt4":
                    if (pageStr != "mybt4")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[3], "Border");
                    break;
                case "bt5":
                    if (pageStr != "mybt5")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[4], "Border");
                    break;
                case "bt6":
                    if (pageStr != "mybt6")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[5], "Border");
                    break;
                case "bt7":
                    if (pageStr != "mybt7")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[6], "Border");
                    break;
                case "bt8":
                    if (pageStr != "mybt8")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[7], "Border");
                    break;
                case "bt9":
                    if (pageStr != "mybt9")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[8], "Border");
                    break;
                case "bt10":
                    if (pageStr != "mybt10")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[9], "Border");
                    break;
                case "bt11":
                    if (pageStr != "mybt11")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[10], "Border");
                    break;
                case "bt12":
                    if (pageStr != "mybt12")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[11], "Border");
                    break;
                case "bt13":
                    if (pageStr != "mybt13")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[12], "Border");
                    break;
                case "bt14":
                    if (pageStr != "mybt14")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[13], "Border");
                    break;
                case "bt15":
                    if (pageStr != "mybt15")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[14], "Border");
                    break;
                case "bt16":
                    if (pageStr != "mybt16")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[15], "Border");
                    break;
                case "bt17":
                    if (pageStr != "mybt17")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[16], "Border");
                    break;
                case "bt18":
                    if (pageStr != "mybt18")
                        myMaster.PlayStoryboard("MouseLeave", myBorder[17], "Border");
                    break;
            }
        }
        /// <summary>
        /// Shared click handler for the lesson buttons. It passes the button and its Title, which
        /// GetSubMenu set from the XML, to Clicked.
        /// </summary>
        private void bt1_Click(object sender, RoutedEventArgs e)
        {
            Clicked(((NewButton)sender), ((NewButton)sender).Title.ToString());
        }
        /// <summary>
        /// Opens a page of the current category as lesson 1. It clears both panels, scrolls the
        /// list back to bt1, and marks myBorder[0] through FirstPageShow unless lesson 1 is already
        /// open. It then renders theoryString and sets pageStr to "mybt1".
        /// </summary>
        private void MianbtClicked(string theoryString)
        {
            stMedia.Children.Clear();
            stText.Children.Clear();
            TheoryListBox.ScrollIntoView(bt1);
            if (pageStr != "mybt1")
                myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[0], ref lastBorder);
            // myTheory is made here when no lesson has been opened yet by Clicked or JustFunction.
            if (myTheory == null)
                myTheory = new InstrumentsClass(myWindow);
            myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
            pageStr = "mybt1";
        }
        /// <summary>
        /// Opens the lesson for the clicked button. Focus and scrolling are reset, the previous
        /// renderer's media window is closed, and a new InstrumentsClass is made before the switch.
        /// Because of this, even a click on the lesson already open replaces the object, although
        /// nothing is redrawn.
        /// </summary>
        private void Clicked(NewButton myBt, string theoryString)
        {
            mySViewer.ScrollToTop();
            mySViewerMedia.ScrollToTop();
            mySViewer.Focus();
            if (myTheory != null)
                myTheory.CloseMediaWindow();
            myTheory = new InstrumentsClass(myWindow);
            // Set before the switch, so FirstPageShow always receives true from here.
            firstButtonClick = true;
            // For btN, the page is cleared and redrawn only when pageStr is not already "mybtN".
            // FirstPageShow receives myBorder[N-1] and lastBorder, and GetForDynamicSet renders
            // theoryString under the category held in btClick.
            switch (myBt.Name)
            {
                case "bt1":
                    if (pageStr != "mybt1")
                    {
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        // Lesson 1 skips FirstPageShow while pageStr is "first". The other lessons
                        // always call it.
                        if (pageStr != "first")
                            myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[0], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                        pageStr = "mybt1";
                    }
                    break;
                // From bt2 on, pageStr is updated before the panels are cleared and the page is
                // rendered. bt1 updates it afterwards.
                case "bt2":
                    if (pageStr != "mybt2")
                    {
                        pageStr = "mybt2";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[1], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt3":
                    if (pageStr != "mybt3")
                    {
                        pageStr = "mybt3";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[2], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt4":
                    if (pageStr != "mybt4")
                    {
                        pageStr = "mybt4";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[3], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt5":
                    if (pageStr != "mybt5")
                    {
                        pageStr = "mybt5";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[4], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt6":
                    if (pageStr != "mybt6")
                    {
                        pageStr = "mybt6";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[5], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt7":
                    if (pageStr != "mybt7")
                    {
                        pageStr = "mybt7";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[6], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt8":
                    if (pageStr != "mybt8")
                    {
                        pageStr = "mybt8";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[7], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt9":
                    if (pageStr != "mybt9")
                    {
                        pageStr = "mybt9";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[8], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt10":
                    if (pageStr != "mybt10")
                    {
                        pageStr = "mybt10";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[9], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt11":
                    if (pageStr != "mybt11")
                    {
                        pageStr = "mybt11";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[10], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt12":
                    if (pageStr != "mybt12")
                    {
                        pageStr = "mybt12";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[11], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt13":
                    if (pageStr != "mybt13")
                    {
                        pageStr = "mybt13";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[12], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt14":
                    if (pageStr != "mybt14")
                    {
                        pageStr = "mybt14";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[13], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt15":
                    if (pageStr != "mybt15")
                    {
                        pageStr = "mybt15";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[14], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt16":
                    if (pageStr != "mybt16")
                    {
                        pageStr = "mybt16";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[15], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt17":
                    if (pageStr != "mybt17")
                    {
                        pageStr = "mybt17";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[16], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
                case "bt18":
                    if (pageStr != "mybt18")
                    {
                        pageStr = "mybt18";
                        stMedia.Children.Clear();
                        stText.Children.Clear();
                        myMaster.FirstPageShow("", theoryString, firstButtonClick, myBorder[17], ref lastBorder);
                        myTheory.GetForDynamicSet(btClick, "Page", theoryString, stMedia, stText, this, "Theory", "Data2.xml");
                    }
                    break;
            }
        }
        /// <summary>
        /// Reopens the first lesson of the current category with a fresh renderer. Unlike
        /// MianbtClicked, it leaves pageStr and the lesson borders unchanged.
        /// </summary>
        public void JustFunction()
        {
            // As in Clicked, the media window of the object being replaced is closed first.
            if (myTheory != null)
                myTheory.CloseMediaWindow();
            myTheory = new InstrumentsClass(myWindow);
            stMedia.Children.Clear();
            stText.Children.Clear();
            // Uses bt1.Title and btClick, so it shows whatever GetSubMenu last loaded into bt1.
            myTheory.GetForDynamicSet(btClick, "Page", bt1.Title.ToString(), stMedia, stText, this, "Theory", "Data2.xml");
            mySViewer.Focus();
            TheoryListBox.ScrollIntoView(bt1);
        }
        /// <summary>
        /// Opens a given page with a fresh renderer. style takes the place of btClick and
        /// pageNumber the place of a button's Title in the GetForDynamicSet call. btName chooses
        /// which lesson button the list scrolls to, and neither pageStr nor btClick is updated.
        /// </summary>
        public void JustFunction(string btName, string pageNumber, string style)
        {
            if (myTheory != null)
                myTheory.CloseMediaWindow();
            myTheory = new InstrumentsClass(myWindow);
            stMedia.Children.Clear();
            stText.Children.Clear();
            myTheory.GetForDynamicSet(style, "Page", pageNumber, stMedia, stText, this, "Theory", "Data2.xml");
            mySViewer.Focus();
            // If btName matches no case, myBt stays this new button, which is none of bt1 to bt18.
            NewButton myBt = new NewButton();
            switch (btName)
            {
                case "mybt1":
                    myBt = bt1;
                    break;
                case "mybt2":
                    myBt = bt2;
                    break;
                case "mybt3":
                    myBt = bt3;
                    break;
                case "mybt4":
                    myBt = bt4;
                    break;
                case "mybt5":
                    myBt = bt5;
                    break;
                case "mybt6":
                    myBt = bt6;
                    break;
                case "mybt7":
                    myBt = bt7;
                    break;
                case "mybt8":
                    myBt = bt8;
                    break;
                case "mybt9":
                    myBt = bt9;
                    break;
                case "mybt10":
                    myBt = bt10;
                    break;
                case "mybt11":
                    myBt = bt11;
                    break;
                case "mybt12":
                    myBt = bt12;
                    break;
                case "mybt13":
                    myBt = bt13;
                    break;
                case "mybt14":
                    myBt = bt14;
                    break;
                case "mybt15":
                    myBt = bt15;
                    break;
                case "mybt16":
                    myBt = bt16;
                    break;
                case "mybt17":
                    myBt = bt17;
                    break;
                case "mybt18":
                    myBt = bt18;
                    break;
            }
            TheoryListBox.ScrollIntoView(myBt);
        }
        /// <summary>
        /// Sets the lesson list to right-to-left on every load.
        /// </summary>
        private void TheoryListBox_Loaded(object sender, RoutedEventArgs e)
        {
            TheoryListBox.FlowDirection = FlowDirection.RightToLeft;
        }
        /// <summary>
        /// Stores each lesson button that uses this Loaded handler, in arrival order, up to 18. A
        /// reload after the array is full leaves it as it is.
        /// </summary>
        private void bt1_Loaded(object sender, RoutedEventArgs e)
        {
            if (loadbt < 18)
                myBtArrary[loadbt++] = (NewButton)sender;
        }
        /// <summary>
        /// These handlers each store one lesson border at its fixed index, PageBorderN at N-1. A
        /// later load of the same border simply overwrites its slot.
        /// </summary>
        private void PageBorder5_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[4] = (Border)sender;
        }
        private void PageBorder4_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[3] = (Border)sender;
        }
        private void PageBorder3_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[2] = (Border)sender;
        }
        private void PageBorder2_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[1] = (Border)sender;
        }
        private void PageBorder6_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[5] = (Border)sender;
        }
        private void PageBorder7_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[6] = (Border)sender;
        }
        private void PageBorder8_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[7] = (Border)sender;
        }
        private void PageBorder9_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[8] = (Border)sender;
        }
        private void PageBorder10_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[9] = (Border)sender;
        }
        private void PageBorder11_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[10] = (Border)sender;
        }
        private void PageBorder12_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[11] = (Border)sender;
        }
        private void PageBorder13_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[12] = (Border)sender;
        }
        private void PageBorder14_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[13] = (Border)sender;
        }
        private void PageBorder15_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[14] = (Border)sender;
        }
        private void PageBorder16_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[15] = (Border)sender;
        }
        private void PageBorder17_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[16] = (Border)sender;
        }
        private void PageBorder18_Loaded(object sender, RoutedEventArgs e)
        {
            myBorder[17] = (Border)sender;
        }
        /// <summary>
        /// Keeps keyboard focus on mySViewer while the pointer moves over the text panel.
        /// </summary>
        private void stText_MouseMove(object sender, MouseEventArgs e)
        {
            mySViewer.Focus();
        }
        /// <summary>
        /// Gives mySViewer focus as soon as the pointer enters the text panel.
        /// </summary>
        private void stText_MouseEnter(object sender, MouseEventArgs e)
        {
            mySViewer.Focus();
        }
        /// <summary>
        /// Closes the renderer's media window whenever visibility changes. e.NewValue is not
        /// checked, so this happens both when the control is hidden and when it is shown.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (myTheory != null)
                myTheory.CloseMediaWindow();
        }
        /// <summary>
        /// Removes the focus rectangle from both viewers, which receive focus through code such as
        /// Clicked and the stText handlers.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            mySViewer.FocusVisualStyle = null;
            mySViewerMedia.FocusVisualStyle = null;
        }
    }
}
