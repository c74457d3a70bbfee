/*
 * Runs a settings panel with four buttons, each paired with a border, that swap the content shown
 * in stText. Each border registers itself on load, and load order decides which button it belongs
 * to. Hover and leave animations go through MasterClass, except on the button whose page is
 * already shown. A click clears stText, lets MasterClass show the chosen border, and has
 * InstrumentsClass fill the panel from "Sydafen.xml". pageStr, shared by all handlers, records the
 * page currently shown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ObroMex
{
    public partial class ucSettings : UserControl
    {
        /// <summary>
        /// Next free slot in myBtBorder; each border load increments it.
        /// </summary>
        int borderCounter = 0;
        /// <summary>
        /// Index 0 to 3 maps to btSoutAzin, btSydafen, btMasters and btResources in every handler,
        /// so the borders must load in that order.
        /// </summary>
        Border[] myBtBorder = new Border[4];
        /// <summary>
        /// Stays empty until the first click, so at start every button reacts to hover.
        /// </summary>
        string pageStr = "";
        /// <summary>
        /// Set to true on every click and never reset.
        /// </summary>
        bool firstButtonClick = false;
        MasterClass myMaster = new MasterClass ();
        InstrumentsClass myInstrument = new InstrumentsClass();
        /// <summary>
        /// Passed by ref to FirstPageShow on each click; before any click it holds the last border
        /// loaded.
        /// </summary>
        public Border myBorder = new Border();
       
        
        public ucSettings()
        {
            InitializeComponent();
           
        }
        private void border_Loaded(object sender, RoutedEventArgs e)
        {
            // For example, the third border to load is stored at index 2 and the counter becomes
            // 3.
            myBtBorder[borderCounter++] = (Border)sender;
            myBorder = myBtBorder[borderCounter - 1];
        }
        private void btSoutAzin_MouseEnter(object sender, MouseEventArgs e)
        {
            // Each case passes its border index and the border count 4; the current page's button
            // is skipped so its highlight stays.
            switch (((Button)sender).Name)
            {
                case "btSoutAzin":
                    if (pageStr != "SoutAzin")
                        myMaster.MouseOver(0, btSoutAzin, 4, myBtBorder);
                    break;
                case "btSydafen":
                    if (pageStr != "Sydafen")
                        myMaster.MouseOver(1, btSydafen, 4, myBtBorder);
                    break;
                case "btMasters":
                    if (pageStr != "Masters")
                        myMaster.MouseOver(2, btMasters, 4, myBtBorder);
                    break;
                case "btResources":
                    if (pageStr != "Resources")
                        myMaster.MouseOver(3, btResources, 4, myBtBorder);
                    break;
            }
        }

        private void btSoutAzin_MouseLeave(object sender, MouseEventArgs e)
        {
            // Plays the "MouseLeave" storyboard on the matching border, again skipping the current
            // page's button.
            switch (((Button)sender).Name)
            {
                case "btSoutAzin":
                    if (pageStr != "SoutAzin")
                        myMaster.PlayStoryboard("MouseLeave", myBtBorder[0], "Border");
                    break;
                case "btSydafen":
                    if (pageStr != "Sydafen")
                        myMaster.PlayStoryboard("MouseLeave", myBtBorder[1], "Border");
                    break;
                case "btMasters":
                    if (pageStr != "Masters")
                        myMaster.PlayStoryboard("MouseLeave", myBtBorder[2], "Border");
                    break;
                case "btResources":
                    if (pageStr != "Resources")
                        myMaster.PlayStoryboard("MouseLeave", myBtBorder[3], "Border");
                    break;
            }

        }

        private void btSoutAzin_Click(object sender, RoutedEventArgs e)
        {
            // Every button shares this handler, and Clicked chooses the page from the button's
            // Name.
            Clicked((Button)sender);
        }

        public void Clicked (Button myBt)
        {
            firstButtonClick = true;
            // Focuses the viewer and scrolls it to the top so the new page is shown from its
            // start.
            SydafenViewer.Focus();
            SydafenViewer.ScrollToTop();
            switch (myBt.Name)
            {
                case "btSoutAzin":
                    // Clicking the button for the page already shown does nothing.
                    if (pageStr != "SoutAzin")
                    {
                        // Removes the previous page's elements before the new ones are added.
                        stText.Children.Clear();
                        // FirstPageShow receives the chosen border and may replace myBorder
                        // through the ref.
                        myMaster.FirstPageShow(firstButtonClick, myBtBorder[0], ref  myBorder);
                        // Loads the "Soutazin" section, page "1", into stText, reading "About"
                        // content from "Sydafen.xml".
                        myInstrument.GetForDynamicSet("Soutazin", "Page", "1", stText, this, "About", "Sydafen.xml");
                        // Recorded last, once the page has loaded, so hover and later clicks skip
                        // this button.
                        pageStr = "SoutAzin";
                    }
                    break;
                case "btSydafen":
                    if (pageStr != "Sydafen")
                    {
                        stText.Children.Clear();
                        myMaster.FirstPageShow(firstButtonClick, myBtBorder[1], ref  myBorder);
                        myInstrument.GetForDynamicSet("Sydafen", "Page", "1", stText, this, "About", "Sydafen.xml");
                        pageStr = "Sydafen";
                    }
                    break;
                case "btMasters":
                    if (pageStr != "Masters")
                    {
                        stText.Children.Clear();
                        myMaster.FirstPageShow(firstButtonClick, myBtBorder[2], ref  myBorder);
                        myInstrument.GetForDynamicSet("Masters", "Page", "1", stText, this, "About", "Sydafen.xml");
                        pageStr = "Masters";
                    }
                    break;
                case "btResources":
                    if (pageStr != "Resources")
                    {
                        stText.Children.Clear();
                        myMaster.FirstPageShow(firstButtonClick, myBtBorder[3], ref  myBorder);
                        myInstrument.GetForDynamicSet("Resources", "Page", "1", stText, this, "About", "Sydafen.xml");
                        pageStr = "Resources";
                    }
                    break;
            }

        }
        private void stText_MouseEnter(object sender, MouseEventArgs e)
        {
            // Keeps focus on the viewer whenever the pointer enters or moves over stText.
            SydafenViewer.Focus();
        }

        private void stText_MouseMove(object sender, MouseEventArgs e)
        {
            SydafenViewer.Focus();
        }
    }
 }
