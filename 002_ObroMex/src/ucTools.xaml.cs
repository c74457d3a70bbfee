/*
 * A user control with two tabs, tools and settings. The tools tab starts programs from the content
 * path's Applications folder and opens a search window. The settings tab edits language, font,
 * size and text color, loads them through UserClass when the control loads, and hands them to
 * MasterClass.SaveSettings. btClick records the active tab, and the two tab borders in myBtBorder
 * get storyboards for press, unselect and hover. Each visibility change snapshots the current
 * settings, and Cancel restores that snapshot.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Diagnostics;
using SoftLockHelper;
using Timer = System.Windows.Forms.Timer;

namespace ObroMex
{
    public partial class ucTools : UserControl
    {
        MessageWindow myMessage;

        MasterClass myMaster = new MasterClass();
        public string btClick = "";
        public Window  myWindow;
        /// <summary>
        /// Filled by border_Loaded in load order; the handlers below treat index 0 as the tools tab
        /// and index 1 as the settings tab.
        /// </summary>
        Border[] myBtBorder = new Border[2];
        Button lastButtonClicked = new Button();
        public Border myBorder = new Border();
        int borderCounter = 0;
        UserClass myUser = new UserClass();

        // for buttons in settings user control
        System.Windows.Media.SolidColorBrush myBrush = new SolidColorBrush();

        /// <summary>
        /// A snapshot taken in UserControl_IsVisibleChanged and restored by btCancel_Click.
        /// </summary>
        int font;
        int size;
        double red;
        double green;
        double blue;
        bool farsi;

        

        public bool firstButtonClick;

        #region tools it self
        public ucTools()
        {
            InitializeComponent();
        }

        private void btMetronom_Click(object sender, RoutedEventArgs e)
        {
            RunApplication("\\Applications\\metronome.exe");
        }


        /// <summary>
        /// The full path is GetContentPath plus the relative name, so applicationName must begin
        /// with a backslash. The method returns false instead of throwing when the process cannot
        /// start.
        /// </summary>
        public static bool RunApplication(string applicationName)
        {
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = MasterClass.GetContentPath() + applicationName;
                return p.Start();
            }
            catch (Exception ex)
            {
                
                return false;
            }
        }

        private void btScalePlayer_Click(object sender, RoutedEventArgs e)
        {
            RunApplication("\\Applications\\notation.exe");
        }

        private void btDiapazon_Click(object sender, RoutedEventArgs e)
        {
            RunApplication("\\Applications\\Diapazon.exe");
        }

        private void border_Loaded(object sender, RoutedEventArgs e)
        {
            myBtBorder[borderCounter++] = (Border)sender;
        }

        /// <summary>
        /// Plays Ispressed on the border at gridNumber and Unselected on the other one; for
        /// example, gridNumber 1 presses border 1 and unselects border 0. The timer is enabled only
        /// for the pressed border, and its tick just disables it again.
        /// </summary>
        public void PressedAndUnpressed(int gridNumber, Button bt)
        {
            Timer myTimer = new Timer();
            myTimer.Interval = 200;
            myTimer.Tick += new EventHandler(myTimer_Tick);

            lastButtonClicked = bt;

            for (int i = 0; i < 2; i++)
            {
                if (i == gridNumber)
                {
                    myMaster.PlayStoryboard("Ispressed", myBtBorder[i], "Border");
                    myTimer.Enabled = true;
                }
                else
                {
                    myMaster.PlayStoryboard("Unselected", myBtBorder[i], "Border");
                }
            }
        }
        private void myTimer_Tick(object sender, EventArgs e)
        {
            ((Timer)sender).Enabled = false;
        }

        #region MouseEnterAndLeave
        private void btTools_MouseEnter(object sender, MouseEventArgs e)
        {
            // The selected tab gets no hover effect, so its pressed look stays.
            if (btClick != "tools")
            {
                myMaster.MouseOver(0, btTools, 2, myBtBorder);
            }
        }

        private void btTools_MouseLeave(object sender, MouseEventArgs e)
        {
            if (btClick != "tools")
            {
                myMaster.PlayStoryboard("MouseLeave", myBtBorder[0], "Border");
            }
        }

        private void btSettings_MouseEnter(object sender, MouseEventArgs e)
        {
            if (btClick != "Settings")
            {
                myMaster.MouseOver(1, btTools, 2, myBtBorder);
            }
        }

        private void btSettings_MouseLeave(object sender, MouseEventArgs e)
        {
            if (btClick != "Settings")
            {
                myMaster.PlayStoryboard("MouseLeave", myBtBorder[1], "Border");
            }
        }

        #endregion

        #region Button Clicks

        private void btSettings_Click(object sender, RoutedEventArgs e)
        {

            // Clicking the tab that is already active skips the storyboards but still sets
            // visibility and clears firstButtonClick.
            if (btClick != "Settings")
            {
                PressedAndUnpressed(1, btSettings);
            }

            btClick = "Settings";

            settingsBorder.Visibility = System.Windows.Visibility.Visible;
            toolsBorder.Visibility = System.Windows.Visibility.Hidden;
            firstButtonClick = false;
        }

        private void btTools_Click(object sender, RoutedEventArgs e)
        {

            if (btClick != "tools")
            {
                PressedAndUnpressed(0, btTools);
            }

            btClick = "tools";

            settingsBorder.Visibility = System.Windows.Visibility.Hidden;
            toolsBorder.Visibility = System.Windows.Visibility.Visible;
            firstButtonClick = false;
        }
        #endregion

        #endregion

        #region settings UserControl

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // load font names

            cmbFontName.Items.Add("Mitra");
            cmbFontName.Items.Add("Nazanin");
            cmbFontName.Items.Add("Yekan");


            //load font sizes
            cmbFontSize.Items.Add("Small");
            cmbFontSize.Items.Add("Medium");
            cmbFontSize.Items.Add("Large");

            // check user settings file

            if (myUser.IsUserHaveSettings())
            {
                // A missing or empty FontName falls back to "Nazanin". A string matching no item
                // leaves the index at -1, which the check below turns into 0.
                cmbFontName.SelectedItem = myUser.SetDefault(myUser.GetNode("FontName"), "Nazanin").ToString();
                // SelectedValue is matched against the plain string items, so a missing or
                // unmatched value leaves the size unselected.
                cmbFontSize.SelectedValue = myUser.GetNode("FontSize");

                if (myUser.GetNode("Language") == "Farsi")
                {
                    rdFarsi.IsChecked = true;
                }
                else
                {
                    rdEnglish.IsChecked = true;
                }

                redSlider.Value = Convert.ToDouble(myUser.GetNode("TextColorRed"));
                BlueSlider.Value = Convert.ToDouble(myUser.GetNode("TextColorBlue"));
                GreenSlider.Value = Convert.ToDouble(myUser.GetNode("TextColorGreen"));
            }
            else
            {
                // Without a settings file: the first font, Medium size, Farsi, and black text.
                cmbFontName.SelectedIndex = 0;
                cmbFontSize.SelectedIndex = 1;
                rdFarsi.IsChecked = true;

                redSlider.Value = 0;
                BlueSlider.Value = 0;
                GreenSlider.Value = 0;
            }


            if (cmbFontName.SelectedIndex < 0)
            {
                cmbFontName.SelectedIndex = 0;
            }
        }

        private void redSlider_ValueChanged(object sender, RoutedEventArgs e)
        {
            // The handler can fire while XAML is still creating the controls, before all four
            // named elements exist, which is why each one is checked for null.
            if (redSlider != null && GreenSlider != null && BlueSlider != null && ShowColor != null)
            {
                // Convert.ToByte rounds the double and throws outside roughly 0 to 255, so the
                // sliders must stay in that range. For example, 51, 51, 51 gives a dark gray.
                myBrush.Color = Color.FromArgb(255, Convert.ToByte(redSlider.Value), Convert.ToByte(GreenSlider.Value), Convert.ToByte(BlueSlider.Value));
                ShowColor.Fill = myBrush;
            }
        }

        private void btApply_Click(object sender, RoutedEventArgs e)
        {
            //save user settings
            //language
            myMaster.xmlElements[0, 0] = "Language";

            // Rows 0 to 5 of xmlElements hold pairs: column 0 is the key that UserClass.GetNode
            // looks up on load, and column 1 is its value. All rows are filled before SaveSettings
            // runs.
            if (rdFarsi.IsChecked == true)
            {
                myMaster.xmlElements[0, 1] = "Farsi";
            }
            else
            {
                myMaster.xmlElements[0, 1] = "English";
            }

            //color
            myMaster.xmlElements[1, 0] = "TextColorRed";
            // Math.Floor drops the fraction, so 127.8 is saved as "127" and reloads as a whole
            // number.
            myMaster.xmlElements[1, 1] = Math.Floor(redSlider.Value).ToString();

            myMaster.xmlElements[2, 0] = "TextColorGreen";
            myMaster.xmlElements[2, 1] = Math.Floor(GreenSlider.Value).ToString();

            myMaster.xmlElements[3, 0] = "TextColorBlue";
            myMaster.xmlElements[3, 1] = Math.Floor(BlueSlider.Value).ToString();

            //size
            myMaster.xmlElements[4, 0] = "FontSize";
            // A null selection is saved as an empty string, which GetNode returns in the same way
            // as a missing key.
            if (cmbFontSize.SelectedValue != null)
            {
                myMaster.xmlElements[4, 1] = cmbFontSize.SelectedValue.ToString();
            }
            else
            {
                myMaster.xmlElements[4, 1] = string.Empty;
            }

            //name
            myMaster.xmlElements[5, 0] = "FontName";
            if (cmbFontName.SelectedValue != null)
            {
                myMaster.xmlElements[5, 1] = cmbFontName.SelectedValue.ToString();
            }
            else
            {
                myMaster.xmlElements[5, 1] = string.Empty;
            }

            myMaster.SaveSettings();
        }

        private void btReset_Click(object sender, RoutedEventArgs e)
        {
            // The dialog registers itself on the main window, and Show returns true only if
            // btYes_Click ran before the dialog closed.
            myMessage = new MessageWindow(myWindow);

            if (myMessage.Show("آیا مطمئن هستید ؟"))
            {
                //reset colors to 51 and the rest to defaults
                redSlider.Value = 51;
                GreenSlider.Value = 51;
                BlueSlider.Value = 51;
                cmbFontSize.SelectedIndex = 1;
                cmbFontName.SelectedIndex = 0;
                rdFarsi.IsChecked = true;
                // The controls are reset before the file is deleted and nothing is saved here, so
                // the Cancel snapshot still holds the earlier values.
                myMaster.DeleteFile();
            }
        }

        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            // Restores the values captured at the last visibility change; both radio buttons are
            // set from the single saved flag so that they stay opposite.
            redSlider.Value = red;
            GreenSlider.Value = green;
            BlueSlider.Value = blue;
            cmbFontSize.SelectedIndex = size;
            cmbFontName.SelectedIndex = font;
            rdFarsi.IsChecked = farsi;
            rdEnglish.IsChecked = !farsi;
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs on both show and hide, so the snapshot reflects the state at the latest change.
            font = cmbFontName.SelectedIndex;
            size = cmbFontSize.SelectedIndex;
            red = redSlider.Value;
            blue = BlueSlider.Value;
            green = GreenSlider.Value;
            farsi = rdFarsi.IsChecked == true;

        }

        #region Search
        private void btSearch_Click(object sender, RoutedEventArgs e)
        {
            //first we check the text
                  if (txtSearch.Text.Length <= 2)
                  {
                      // Search text needs at least three characters; shorter text shows an error
                      // dialog and returns.
                      ErrorWindow myError= new ErrorWindow();
                      myError.Show("لطفا کلمه ای بیشتر از 2 حرف برای جستجو انتخاب کنید");
                      return;

                  }

                  // Only one search window stays open: the previous one is closed before the new
                  // one is stored on the main window.
                  if (((Window1)myWindow).mySearch != null)
                  {
                      ((Window1)myWindow).mySearch.Close();
                  }

                // The window is shown modelessly so this control stays usable, and Activate brings
                // the window to the front.
                SearchWindow mySearch = new SearchWindow(txtSearch.Text, myWindow);
            mySearch.Show();
            mySearch.Activate(); 
            ((Window1)myWindow).mySearch = mySearch;
        }

        #endregion
      
        #endregion
    }
}
