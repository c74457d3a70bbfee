using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Xml;

namespace ObroMex
{

    /// <summary>
    ///  Contains Usefull methods
    /// </summary>
    class MasterClass
    {
        #region Fields

        //Fiels
        PlayerWindow myMedia;
        public Window myWindow1;
        //xmlElements Are for storing xml data before writting them in xml file
        public string[,] xmlElements = new string[50, 2];
        private string[] folderArray = new string[100];

        #endregion

        #region Constructors

        //Default constructor
        public MasterClass()
        {
        }

        //Constructre
        public MasterClass(Window myWindow)
        {
            myWindow1 = myWindow;
        }
        #endregion

        #region  Public Methods

        #region Storyboard Management

        /// <summary>
        /// Playing Storyboards With Two Parameter
        /// </summary>
        /// <param name="storyboardName">Storyboard Name In Resource</param>
        /// <param name="btName">Application name that storyboard run under that</param>
        /// <param name="type">Type of element(it could be button or stackPanel or Grid)</param>
        public void PlayStoryboard(string storyboardName, object btName, string type)
        {
            // A null element does nothing. Any type other than "Grid" is cast to Border, so it
            // must really be a Border.
            if (btName != null)
            {
                if (type == "Grid")
                {
                    // FindResource throws if the key is missing in the element's resource scope,
                    // and the as cast yields null if the resource is not a Storyboard.
                    Storyboard storyboard = ((Grid)btName).FindResource(storyboardName)
                    as Storyboard;
                    storyboard.Begin(((Grid)btName));
                }
                else
                {
                    Storyboard storyboard = ((Border)btName).FindResource(storyboardName)
                     as Storyboard;
                    storyboard.Begin(((Border)btName));
                }
            }
        }

        /// <summary>
        /// Playing Storyboard With One Parameter
        /// </summary>
        /// <param name="storyboardName">Storyboard Name In Resource</param>
        /// <param name="sender">Application name that storyboard run under that</param>
        public void PlayStoryboard(string storyboardName, Window sender)
        {
            Storyboard storyboard = sender.FindResource(storyboardName)
            as Storyboard;
            storyboard.Begin(sender);
        }

        /// <summary>
        /// For Making Visible First Page When Your App Run
        /// </summary>
        /// To make first page visible and animated
        /// <param name="pageName">Current page that user is navigating to that</param>
        /// <param name="firstPageName">First page name that show to user when your app has been runned </param>
        /// <param name="firstButtonClick">
        /// you must set a value to know that is user clicking on first button in side page?
        /// </param>
        /// <param name="currentBorder">Border of current page that you has to grey when user clicking</param>
        /// <param name="lastBorder">Last border that you must return him to black color </param>
        /// <returns>FirstPage Name</returns>
        public string FirstPageShow(string pageName, string firstPageName, bool firstButtonClick, Border currentBorder, ref Border lastBorder)
        {
            if (pageName != firstPageName)
            {
                //Checking name of page 

                PlayStoryboard("MouseClick", currentBorder, "Border");

                if (firstButtonClick == true)
                {

                    // Pages are compared by the name of the button that owns each border's
                    // template. Both borders must come from a Button template, and lastBorder must
                    // be set whenever firstButtonClick is true.
                    if (((Button)currentBorder.TemplatedParent).Name != ((Button)lastBorder.TemplatedParent).Name)
                    {
                        PlayStoryboard("MouseUnClick", lastBorder, "Border");
                    }
                }

            }
            // lastBorder is updated even when no animation ran, so the next call un-highlights
            // this border.
            lastBorder = currentBorder;
            return firstPageName;
        }

        /// <summary>
        /// For Making Visible First Page When Your App Run
        /// </summary>
        /// To make first page visible and animated
        /// <param name="firstButtonClick">
        /// you must set a value to know that is user clicking on first button in side page?
        /// </param>
        /// <param name="currentBorder">Border of current page that you has to grey when user clicking</param>
        /// <param name="lastBorder">Last border that you must return him to black color </param>
        /// <returns>FirstPage Name</returns>
        public string FirstPageShow(bool firstButtonClick, Border currentBorder, ref Border lastBorder)
        {
            //Playing animation(green to black for others and black to green for first page)
            PlayStoryboard("Ispressed", currentBorder, "Border");
            if (firstButtonClick == true)
            {
                PlayStoryboard("Unselected", lastBorder, "Border");
            }
            lastBorder = currentBorder;

            // This overload always returns an empty string.
            return "";
        }

        /// <summary>
        /// For Making Visible  Other Pages and Changing Animation
        /// </summary>
        /// To make other Page visible and animated
        /// <param name="pageName">Current page that user is navigating to that</param>
        /// <param name="firstPageName">First page name that show to user when your app has been runned </param>
        /// <param name="firstButtonClick">
        /// you must set a value to know that is user clicking on first button in side page?
        /// </param>
        /// <param name="currentBorder">Border of current page that you has to grey when user clicking</param>
        /// <param name="lastBorder">Last border that you must return him to black color </param>
        /// <returns>FirstPage Name</returns>
        public string PageShow(string pageName, string firstPageName, bool firstButtonClick, Border currentBorder, ref Border lastBorder)
        {
            if (pageName != firstPageName)
            {
                //Checking name of page 

                PlayStoryboard("MouseClick", currentBorder, "Border");
                // A null or unnamed previous border marks the first navigation, when there is
                // nothing to un-highlight.
                if (lastBorder != null && lastBorder.Name != "")
                {
                    PlayStoryboard("MouseUnClick", lastBorder, "Border");
                }

            }
            lastBorder = currentBorder;
            return firstPageName;
        }

        /// <summary>
        /// MouseOver to change color of border
        /// </summary>
        /// <param name="gridNumber">Index of grid that you want to mouseover it</param>
        /// <param name="bt">Button that storyboard must run for it</param>
        /// <param name="max">Maximume count of borders in window</param>
        /// <param name="myBorder">Array of borders</param>
        public void MouseOver(int gridNumber, Button bt, int max, Border[] myBorder)
        {
            // Only the border at gridNumber animates. A gridNumber outside 0 to max-1 does
            // nothing, and max must not exceed the array length.
            for (int i = 0; i < max; i++)
            {
                if (i == gridNumber)
                {
                    PlayStoryboard("MouseOver", myBorder[i], "Border");
                }
            }
        }

        #endregion
        #region Getting and setting object funcs

        /// <summary>
        /// Getting image source form string
        /// </summary>
        /// <param name="imageSource">string value of image should set</param>
        /// <returns>Image Source</returns>
        public ImageSource GetImageSource(string imageSource)
        {
            try
            {
                // An empty string returns null with no error window. A null string throws inside
                // the try and shows error 106.
                if (imageSource.Length > 0)
                {
                    ImageSourceConverter imgSConv = new ImageSourceConverter();
                    return (ImageSource)imgSConv.ConvertFromString(imageSource);
                }
                return null;
            }
            catch (Exception)
            {
                ErrorWindow myError = new ErrorWindow(myWindow1);
                myError.Show("خطا 106 :خطا در هنگام پیدا کردن تصویر");
                return null;
            }

        }
        #endregion
        #region CheckingIfIsExist
        /// <summary>
        /// Checking if file exists and is it in using or not
        /// </summary>
        /// <param name="strPath">file path</param>
        /// <returns> A Standard Bool</returns>
        public Boolean IsUsed(string strPath)
        {
            try
            {
                if (strPath != null)
                {

                    //This Code Is For Releasing File From Stream

                    //Deleting childs of media element
                    ((Window1)myWindow1).InstrumetsUserControl.stMedia.Children.Clear();
                    // Clearing the media panel first drops its elements, which may be holding the
                    // file open before this exclusive open. The stream is closed on every way out.
                    using (FileStream src = File.Open(strPath, FileMode.Open))
                    {

                        //This is For Getting Access Rights On Target File

                        File.GetLastAccessTime(strPath);

                        //Reading Access Rules

                        System.Security.AccessControl.FileSecurity sec = File.GetAccessControl(strPath);

                        // True is returned only if opening the file and reading its access rules both
                        // succeed; the rules are left as they are.
                        return true;
                    }

                }
            }
            catch (Exception)
            {

                return false;
            }
            // A null path returns false.
            return false;
        }

        #endregion
        #region Instrumet Items
        /// <summary>
        /// Finding items of instrumets
        /// </summary>
        /// <param name="instrumetsName">names of target items that want you to find them</param>
        /// <param name="playList">playlist of end user</param>
        /// <param name="audioListBox">listbox that can show audio files</param>
        /// <param name="videoListBox">listbox that can show video files</param>
        /// <param name="myMedia">Media that can play music files</param>
        /// <returns>Array of main files</returns>
        public string[,,] GetItemsAndSetPlayList(string instrumetsName, ListBox playList, StackPanel audioListBox, StackPanel videoListBox, ucMedia myMedia)
        {

            // Layout of the returned array: the first index is the kind (0 image, 1 audio, 2
            // video), the second is 0 for the full path and 1 for the tooltip or description, and
            // the third is the entry's position within its kind. Each kind holds at most 100
            // entries.
            string[,,] MyInstruments = new string[3, 2, 100];

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // The catalog is loaded by a relative path, so it resolves against the process's
            // current directory, not the startup folder that GetRealPath uses.
            doc.Load("Data2.xml");
            int index = 0;
            int indexMusic = 0;
            int indexMovie = 0;
            XmlNodeList nodeList;
            // Null when no element with this name exists or the search threw. In that case the
            // loops are skipped and an all-null array is returned.
            nodeList = GetNode(doc.DocumentElement, instrumetsName);
            // The first image goes into this initial list. It only reaches the playlist when the
            // second image arrives with addNow true, so a topic with just one image shows nothing
            // in the playlist.
            ListBox iP = new ListBox();

            if (nodeList != null)
            {

                for (int i = 0; i < nodeList.Count; i++)
                    for (int j = 0; j < nodeList[i].ChildNodes.Count; j++)
                        for (int x = 0; x < nodeList[i].ChildNodes[j].ChildNodes.Count; x++)
                        {

                            if (nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["Title"] != null && nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["Title"].Value.StartsWith("Image"))
                            {
                                bool addNow = false;
                                // Images are grouped two per row. For example, images 0 and 1
                                // share the first ListBox, which is added at index 1. At index 2 a
                                // new ListBox is created and added at once, and image 3 then joins
                                // it. Items added after the list is placed still show, because the
                                // playlist holds that same ListBox.
                                if (index > 1 && index % 2 == 0)
                                {
                                    iP = new ListBox();
                                    addNow = true;
                                }
                                if (index == 1)
                                {
                                    addNow = true;
                                }
                                iP.ItemsPanel = (ItemsPanelTemplate)myMedia.Resources["TwoCol"];
                                iP.Style = (Style)myMedia.Resources["TwoColStyle"];
                                iP.ItemContainerStyle = (Style)myMedia.Resources["ListBoxItemStyleAudio"];
                                iP.Background = null;


                                // A missing image file is skipped without logging, and index does
                                // not advance, so the numbering stays gap-free.
                                if (File.Exists(GetRealPath(nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["src"].Value)))
                                {

                                    MyInstruments[0, 0, index] = GetRealPath(nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["src"].Value);
                                    MyInstruments[0, 1, index] = nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["tooltip"].Value;
                                    InsertInListBox(playList, nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["tooltip"].Value, 0xff, 0x00, 0x00, "Image", MyInstruments[0, 0, index], iP, addNow);
                                    index++;
                                }
                                else
                                {
                                    // This continue also skips the Audio and Video checks below
                                    // for this node. A node whose Title starts with "Image" and
                                    // whose file is missing is therefore never treated as audio or
                                    // video.
                                    continue;
                                }


                            }
                            // Images are matched on the Title attribute, while audio and video are
                            // matched on Type. One node can match more than one branch.
                            if (nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["Type"] != null && nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["Type"].Value.StartsWith("Audio"))
                            {
                                NewButton nB = new NewButton();
                                nB.Style = (Style)myMedia.Resources["ButtonStyleAudio"];
                                nB.FileType = "Audio";
                                nB.Click += new RoutedEventHandler(myBt_Click);
                                // The playlist's container style is set again for every audio and
                                // video entry. The last assignment wins.
                                playList.ItemContainerStyle = (Style)myMedia.Resources["ListBoxItemStyleAudio"];

                                if (File.Exists(GetRealPath(nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["src"].Value)))
                                {
                                    MyInstruments[1, 0, indexMusic] = (GetRealPath(nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["src"].Value));
                                    MyInstruments[1, 1, indexMusic] = nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["Desc"].Value;

                                }
                                else
                                {
                                    //Log
                                    Logger((GetRealPath(nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["src"].Value)));
                                    // Only missing audio files are written to the log. Missing
                                    // image and video files are skipped silently.
                                    continue;
                                }

                                // The imageSrc attribute must be present on audio entries; if it
                                // is absent, reading .Value throws and the whole load stops.
                                string imageSrc = GetRealPath(nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["imageSrc"].Value);
                                nB.ImagePath = imageSrc;
                                InsertInListBox(audioListBox, nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["Desc"].Value, 0xff, 0x00, 0x00, "Audio", MyInstruments[1, 0, indexMusic], nB, false);

                                indexMusic++;
                            }
                            // For video, the thumbnail path is read only after the file check, so
                            // a missing video file does not need an imageSrc attribute.
                            if (nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["Type"] != null && nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["Type"].Value.StartsWith("Video"))
                            {

                                NewButton nB = new NewButton();
                                nB.Style = (Style)myMedia.Resources["ButtonStyleAudio"];
                                nB.FileType = "Video";
                                nB.Click += new RoutedEventHandler(myBt_Click);
                                playList.ItemContainerStyle = (Style)myMedia.Resources["ListBoxItemStyleAudio"];
                                if (File.Exists(GetRealPath(nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["src"].Value)))
                                {
                                    MyInstruments[2, 0, indexMovie] = (GetRealPath(nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["src"].Value));
                                    MyInstruments[2, 1, indexMovie] = nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["Desc"].Value;
                                    string imageSrc = GetRealPath(nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["imageSrc"].Value);
                                    nB.ImagePath = imageSrc;
                                    InsertInListBox(videoListBox, nodeList[i].ChildNodes[j].ChildNodes[x].Attributes["Desc"].Value, 0xff, 0x00, 0x00, "Video", MyInstruments[2, 0, indexMovie], nB, false);
                                    indexMovie++;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
            }
            return MyInstruments;
        }

        /// <summary>
        /// Getting Real Path For Contents Relative's Path
        /// </summary>
        /// <param name="pInstFile">Relative's path</param>
        /// <returns></returns>
        public static string GetRealPath(string pInstFile)
        {
            // A value with no dot is taken as not a file and returns the marker "Error". The
            // caller's File.Exists check then decides what happens next.
            if (pInstFile.LastIndexOf('.') == -1)
            {
                return "Error";
            }
            // The two parts are joined without a separator, so catalog paths must begin with a
            // backslash, like the "\Images\..." paths used in this class.
            return MasterClass.GetContentPath() + pInstFile;
        }

        /// <summary>
        /// Functionality of buttons on VideoListBox either on AudioListBox
        /// </summary>
        /// <param name="sender">Sender Button</param>
        /// <param name="e">EvenetArgs</param>
        private void myBt_Click(object sender, RoutedEventArgs e)
        {

            // Only one player window is kept open; the previous one is closed before the new one
            // is made.
            if (myMedia != null)
            {
                myMedia.Close();
            }
            myMedia = new PlayerWindow(myWindow1);
            try
            {

                //Checking if file is video or audio
                if (((NewButton)sender).FileType == "Video")
                {
                    //Instatnce of Uri Class for specifing source for MediaElement
                    Uri uri = new Uri(((NewButton)sender).FilePath, UriKind.RelativeOrAbsolute);

                    //Setting source for mediaincator
                    myMedia.MainMedia.BeginInit();
                    // The Source is set between BeginInit and EndInit so the MediaElement applies
                    // it as one batched initialisation.
                    myMedia.MainMedia.Source = uri;
                    myMedia.MainMedia.EndInit();
                    myMedia.lbTitle.Content = ((NewButton)sender).Content;
                    myMedia.ImageDisplay.Visibility = Visibility.Hidden;
                    myMedia.MainMedia.Visibility = Visibility.Visible;
                }
                else
                {
                    //Instatnce of Uri Class for specifing source for MediaElement
                    Uri uri = new Uri(((NewButton)sender).FilePath, UriKind.RelativeOrAbsolute);

                    //Setting source for mediaincator
                    myMedia.MainMedia.BeginInit();
                    myMedia.MainMedia.Source = uri;
                    myMedia.MainMedia.EndInit();
                    myMedia.lbTitle.Content = ((NewButton)sender).Content;
                    // Audio has no picture, so the button's thumbnail is shown in place of the
                    // video surface.
                    myMedia.ImageDisplay.Source = GetImageSource(((NewButton)sender).ImagePath);
                    myMedia.ImageDisplay.Visibility = Visibility.Visible;
                    myMedia.MainMedia.Visibility = Visibility.Hidden;
                }

                //Showing file from the top of program

                if (((Window1)myWindow1).isError == false)
                {
                    myMedia.Show();
                    myMedia.Activate();
                    ((Window1)myWindow1).myMedia = myMedia;
                }

            }
            catch (Exception ex)
            {
                ErrorWindow myError = new ErrorWindow(myMedia, true);
                // Errors are told apart by their exact English message text. Any other message,
                // as under a runtime with a different UI language, gets the general error 105.
                if (ex.Message.ToString() == "Cannot set Visibility or call Show or ShowDialog after window has closed.")
                {
                    myError.Show("خطای 101 : خطا در هنگام اجرا");
                }

                // A button with a null FilePath makes the Uri constructor throw, and that throw
                // surfaces as this message.
                else if (ex.Message.ToString() == "Value cannot be null.\r\nParameter name: uriString")
                {
                    myError.Show("خطای 102 : فایل پیدا نشد");
                }
                else
                {
                    myError.Show("خطا 105 : خطا ، لطفا دوباره سعی کنید ");
                }
            }
        }

        /// <summary>
        /// Inserting Data In List Box
        /// </summary>
        /// <param name="playList">Listbox that always use to display something</param>
        /// <param name="value">Value that we want to inser it in list box</param>
        /// <param name="rColor">Red color of value</param>
        /// <param name="gColor">Green color of value</param>
        /// <param name="bColor">blue color of value</param>
        /// <param name="fileType">Type of file Video, Image, Audio</param>
        /// <param name="sourcePath">The path that we are going to move the user to that path</param>
        /// <param name="componentObj">Component to add to list like button of listbox</param>
        /// <param name="addNow">Boolean value that if true set true means add now to the playlist</param>
        public void InsertInListBox(object playList, string value, byte rColor, byte gColor, byte bColor, string fileType, string sourcePath, object componentObj, bool addNow)
        {

            ListBoxItem myItem = new ListBoxItem();
            SolidColorBrush myBrush = new SolidColorBrush();
            myItem.FocusVisualStyle = null;
            // Alpha is always fully opaque; only the RGB part comes from the caller.
            myBrush.Color = Color.FromArgb(0xff, rColor, gColor, bColor);

            myItem.Content = value;
            myItem.Foreground = myBrush;


            // fileType selects how componentObj and playList are cast. Image needs ListBox for
            // both, while Video and Audio need a NewButton and a StackPanel. A mismatch throws
            // InvalidCastException.
            if (fileType == "Image")
            {

                Border myContainer = new Border();
                Border myBorder = new Border();

                Grid myGrid = new Grid();

                Image icon = new Image();
                icon.Source = GetImageSource(MasterClass.GetContentPath() + @"\Images\PhotoIcon3.png");
                icon.Width = 20;
                icon.Height = 20;
                icon.HorizontalAlignment = HorizontalAlignment.Right;
                icon.VerticalAlignment = VerticalAlignment.Top;
                icon.Margin = new Thickness(0, 5, -8, 0);
                // ZIndex 1 places the small type icon above the thumbnail in the same Grid cell.
                // The negative right margin pushes it past the frame's edge.
                icon.SetValue(Grid.ZIndexProperty, 1);

                myBorder.BorderThickness = new Thickness(1, 1, 1, 1);
                myBrush = new SolidColorBrush();
                myBrush.Color = Color.FromArgb(0xff, 0xe5, 0xe5, 0xe5);
                myBorder.BorderBrush = myBrush;


                myContainer.Child = myBorder;
                myBrush = new SolidColorBrush();
                myBrush.Color = Color.FromArgb(0xff, 0x1a, 0x1a, 0x1a);
                myContainer.BorderThickness = new Thickness(1, 1, 1, 1);
                myContainer.BorderBrush = myBrush;
                myContainer.Width = 90;
                myContainer.Height = 90;
                Image imageObj = new Image();
                imageObj.Source = GetImageSource(sourcePath);
                imageObj.ToolTip = value;
                imageObj.HorizontalAlignment = HorizontalAlignment.Center;
                imageObj.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(myImage_MouseLeftButtonUp);
                imageObj.Cursor = System.Windows.Input.Cursors.Hand;

                myBorder.Child = imageObj;
                myGrid.Children.Add(myContainer);
                myGrid.Children.Add(icon);

                myGrid.Margin = new Thickness(0, 0, 10, 0);
                ((ListBox)componentObj).Items.Add(myGrid);

                //if add now is true add StaclPanel to PlayList
                if (addNow == true)
                {

                    // The ListBox row itself becomes the item's content, which replaces the text
                    // value set above.
                    myItem.Content = ((ListBox)componentObj);
                    myItem.HorizontalContentAlignment = HorizontalAlignment.Center;
                    ((ListBox)playList).Items.Add(myItem);
                }
            }

            //For Video
            else if (fileType == "Video")
            {

                //For adding to end of page only
                Border myMainBorder = new Border();
                Border myShadow = new Border();
                Grid myGridMainShadow = new Grid();
                Image icon = new Image();
                Border myDBorder = new Border();
                Image MainIcon = new Image();
                Grid myGrid = new Grid();
                StackPanel myStackP = new StackPanel();


                icon.Source = GetImageSource(MasterClass.GetContentPath() + @"\Images\MovieIcon3.png");
                icon.Width = 20;
                icon.Height = 20;
                icon.HorizontalAlignment = HorizontalAlignment.Right;
                icon.VerticalAlignment = VerticalAlignment.Bottom;
                icon.Margin = new Thickness(0, 0, 5, -7);
                icon.SetValue(Grid.ZIndexProperty, 1);


                ((NewButton)componentObj).Content = value;
                ((NewButton)componentObj).FilePath = sourcePath;
                ((NewButton)componentObj).VerticalAlignment = VerticalAlignment.Bottom;
                ((NewButton)componentObj).Cursor = System.Windows.Input.Cursors.Hand;
                MainIcon.Source = GetImageSource(((NewButton)componentObj).ImagePath);
                myShadow.Child = MainIcon;
                myBrush = new SolidColorBrush();
                myBrush.Color = Color.FromArgb(0xff, 0x0c, 0x0c, 0x0c);

                myShadow.BorderThickness = new Thickness(1, 1, 1, 1);
                myShadow.BorderBrush = myBrush;
                // The negative bottom margin pulls the button border up so it overlaps the
                // thumbnail.
                myShadow.Margin = new Thickness(0, 0, 0, -14);
                myBrush = new SolidColorBrush();
                myBrush.Color = Color.FromArgb(0xff, 0xb2, 0xb2, 0xb2);

                myDBorder.BorderThickness = new Thickness(1, 1, 1, 1);
                myDBorder.BorderBrush = myBrush;
                myDBorder.VerticalAlignment = VerticalAlignment.Bottom;
                // The button gets a new visual parent here; a NewButton already placed elsewhere
                // would throw.
                myGrid.Children.Add((NewButton)componentObj);
                myDBorder.Child = myGrid;

                myDBorder.Margin = new Thickness(0, 0, 0, 0);
                myGridMainShadow.Margin = new Thickness(10, 10, 10, 10);

                //Adding to main page
                myStackP.Children.Add(myShadow);
                myStackP.Children.Add(icon);
                myStackP.Children.Add(myDBorder);


                myGridMainShadow.Children.Add(myStackP);
                ((StackPanel)playList).Children.Add(myGridMainShadow);


            }
            //For Audio
            else if (fileType == "Audio")
            {

                SolidColorBrush mySC = new SolidColorBrush();
                mySC.Color = Color.FromArgb(0xff, 0xb2, 0xb2, 0xb2);
                Border myBo = new Border();
                Image icons = new Image();
                icons.VerticalAlignment = VerticalAlignment.Top;
                icons.Margin = new Thickness(0, 0, -10, 0);
                icons.Source = GetImageSource(MasterClass.GetContentPath() + @"\Images\MusicIcon3.png");
                icons.Width = 20;
                icons.Height = 20;
                icons.HorizontalAlignment = HorizontalAlignment.Right;
                icons.VerticalAlignment = VerticalAlignment.Center;
                myBo.BorderThickness = new Thickness(1, 1, 1, 1);
                myBo.BorderBrush = mySC;

                ((NewButton)componentObj).Content = value;
                ((NewButton)componentObj).FilePath = sourcePath;
                ((NewButton)componentObj).Cursor = System.Windows.Input.Cursors.Hand;

                // As with video, the button becomes the border's child, so each NewButton can be
                // inserted only once.
                myBo.Child = (NewButton)componentObj;
                Grid ng = new Grid();
                Border nB = new Border();
                ng.Children.Add(myBo);
                ng.Children.Add(icons);
                nB.Child = ng;
                // Padding on the left, right and bottom only, with none on top, so stacked audio
                // entries sit 10 units apart.
                nB.BorderThickness = new Thickness(10, 0, 10, 10);
                ((StackPanel)playList).Children.Add(nB);

            }
        }


        /// <summary>
        /// For end of vido
        /// </summary>
        /// <param name="sender">Media incator</param>
        /// <param name="e">EventArgs</param>
        private void myMedia_MediaEnded(object sender, RoutedEventArgs e)
        {
            ((MediaElement)sender).Stop();
            ((MediaElement)sender).Play();
        }

        /// <summary>
        /// For using video player in page
        /// </summary>
        /// <param name="sender">Media Element</param>
        /// <param name="e">EventAerg</param>
        private void myMedia_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (myMedia != null)
            {
                myMedia.Close();
            }
            // The bool argument appears to select the player mode; true is passed for images and
            // false for media.
            myMedia = new PlayerWindow(false, myWindow1);
            myMedia.ImageDisplay.Visibility = Visibility.Hidden;
            myMedia.MainMedia.Visibility = Visibility.Visible;
            myMedia.MainMedia.BeginInit();
            myMedia.MainMedia.Source = ((MediaElement)sender).Source;
            myMedia.MainMedia.EndInit();

            myMedia.Show();
            myMedia.Activate();
            ((Window1)myWindow1).myMedia = myMedia;

        }

        /// <summary>
        /// For showing Images in player
        /// </summary>
        /// <param name="sender">Media Incator</param>
        /// <param name="e">EventArgs</param>
        private void myImage_MouseLeftButtonUp(object sender, EventArgs e)
        {
            if (myMedia != null)
            {
                myMedia.Close();
            }
            myMedia = new PlayerWindow(true, myWindow1);

            //Setting All Information For Image Player
            myMedia.ImageDisplay.Source = ((Image)sender).Source;
            myMedia.lbTitle.Content = ((Image)sender).ToolTip;
            myMedia.ImageDisplay.Visibility = Visibility.Visible;
            myMedia.MainMedia.Visibility = Visibility.Hidden;

            //Activating and showing window
            myMedia.Show();
            myMedia.Activate();

            //Setting myMedia in Window1
            ((Window1)myWindow1).myMedia = myMedia;
        }
        #endregion

        #region Manage Of Settings.xml
        /// <summary>
        ///  Getting Nodes in XML File
        /// </summary>
        /// <param name="xNode">XMLNode</param>
        /// <param name="str">Name of specific node</param>
        /// <returns>XmlNodeList</returns>
        public XmlNodeList GetNode(XmlNode xNode, string str)
        {

            XmlNodeList xNodeList;

            XmlNodeList xNodeReturn = null;
            try
            {

                // A match is only checked inside the child loop, so an element with no children is
                // never returned, even if its name matches.
                if (xNode.HasChildNodes)
                {
                    xNodeList = xNode.ChildNodes;
                    for (int nodeCount = 0; nodeCount < xNodeList.Count; nodeCount++)
                    {
                        // The search is depth-first and returns the ChildNodes of the first
                        // element named str. Null means not found.
                        if (xNode.Name == str)
                        {
                            return xNode.ChildNodes;
                        }
                        else
                        {
                            xNodeReturn = GetNode(xNode.ChildNodes[nodeCount], str);
                            if (xNodeReturn != null)
                                break;
                        }

                    }
                }
            }
            catch
            {

            }
            return xNodeReturn;
        }
        /// <summary>
        /// overloaded method for getting nodes
        /// </summary>
        /// <param name="xNode">XMLNode</param>
        /// <param name="instrumentName">Name of specific node</param>
        /// <param name="nodeName">Name of specific node</param>
        /// <param name="PageNumber">Attribute of Node in XML</param>
        /// <returns>XmlNodeLst</returns>
        public XmlNodeList GetNode(XmlNode xNode, string instrumentName, string nodeName, string PageNumber)
        {

            XmlNodeList xNodeList;

            XmlNodeList xNodeReturn = null;
            try
            {

                if (xNode.HasChildNodes)
                {
                    xNodeList = xNode.ChildNodes;
                    for (int nodeCount = 0; nodeCount < xNodeList.Count; nodeCount++)
                    {
                        if (xNode.Name == instrumentName)
                        {
                            // Once the instrument element is found, its children are searched in
                            // turn until one of them holds the page.
                            xNodeReturn = GetNode(xNode.ChildNodes[nodeCount], nodeName, PageNumber);
                            if (xNodeReturn != null)
                                break;
                        }
                        else
                        {
                            xNodeReturn = GetNode(xNode.ChildNodes[nodeCount], instrumentName, nodeName, PageNumber);
                            if (xNodeReturn != null)
                                break;
                        }

                    }
                }
            }
            catch
            {

            }
            return xNodeReturn;
        }
        /// <summary>
        /// overloaded method for getting nodes
        /// </summary>
        /// <param name="xNode">XMLNode</param>
        /// <param name="nodeName">Name of specific node</param>
        /// <param name="PageNumber">Attribute of Node in XML</param>
        /// <returns></returns>
        public XmlNodeList GetNode(XmlNode xNode, string nodeName, string PageNumber)
        {

            XmlNodeList xNodeList;

            XmlNodeList xNodeReturn = null;
            try
            {

                if (xNode.HasChildNodes)
                {
                    xNodeList = xNode.ChildNodes;
                    for (int nodeCount = 0; nodeCount < xNodeList.Count; nodeCount++)
                    {
                        // An element with the right name but no Title attribute throws here. The
                        // catch then makes this whole subtree return null.
                        if (xNode.Name == nodeName && xNode.Attributes["Title"].Value == PageNumber)
                        {
                            return xNode.ChildNodes;
                        }
                        else
                        {
                            xNodeReturn = GetNode(xNode.ChildNodes[nodeCount], nodeName, PageNumber);
                            if (xNodeReturn != null)
                                break;
                        }

                    }
                }
            }
            catch
            {

            }
            return xNodeReturn;
        }
        /// <summary>
        /// For Saving Settings In XML File
        /// </summary>
        public void SaveSettings()
        {


            // Settings live in a subfolder of the roaming AppData folder. CreateDirectory is only
            // reached when that subfolder is missing.
            if (!Directory.Exists(GetWorkingPath() + @"\ObroMex"))
            {
                Directory.CreateDirectory(GetWorkingPath() + @"\ObroMex");
            }
            // An existing UserSettings.xml is overwritten, not merged.
            XmlTextWriter Writter = new XmlTextWriter(GetWorkingPath() + @"\ObroMex\UserSettings.xml", System.Text.Encoding.UTF8);
            Writter.Formatting = Formatting.Indented;

            Writter.WriteStartElement("Settings");

            // All 50 rows are written, including unused ones whose key and value are still null.
            for (int i = 0; i < 50; i++)
            {
                WriteXml(xmlElements[i, 0], xmlElements[i, 1], Writter);
            }
            Writter.WriteEndElement();


            Writter.Flush();
            Writter.Close();
        }


        /// <summary>
        /// Writting Information in settings.xml
        /// </summary>
        /// <param name="key">Key that Programmer Want To See</param>
        /// <param name="value">Value That You Given</param>
        /// <param name="myXmlTextWriter">Instance of our XMLWritter</param>
        private void WriteXml(string key, string value, XmlTextWriter myXmlTextWriter)
        {
            myXmlTextWriter.WriteStartElement("Properties", null);
            myXmlTextWriter.WriteAttributeString("Key", key);
            myXmlTextWriter.WriteAttributeString("Value", value);
            myXmlTextWriter.WriteEndElement();
        }

        /// <summary>
        /// Deleting User Settings.xml
        /// </summary>
        public void DeleteFile()
        {
            if (File.Exists(GetWorkingPath() + @"\ObroMex\UserSettings.xml"))
            {
                File.Delete(GetWorkingPath() + @"\ObroMex\UserSettings.xml");
            }
        }
        #endregion

        #region Operation On Files

        /// <summary>
        /// Deleting file and replacing new extension
        /// </summary>
        /// <param name="filePath">Path Of File That Is Exist</param>
        /// <param name="extension">Last Extension That Replace In Sorce File</param>
        /// <returns></returns>
        public string FileExist(string filePath, string extension)
        {

            if (File.Exists(filePath))
            {

                // The extension argument must include its leading dot. A path with no dot throws
                // here.
                filePath = filePath.Substring(0, filePath.LastIndexOf(".")) + extension;
                if (File.Exists(filePath))
                {
                    // The swapped-extension path is returned only when both the original file and
                    // its sibling exist; otherwise an empty string is returned.
                    return filePath;
                }
                else
                {
                    return "";
                }

            }
            else
            {
                return "";
            }


        }
        /// <summary>
        /// Records a folder name in the first free slot of the 100-slot array, once only. When the
        /// array is full the name is dropped without notice.
        /// </summary>
        public void AddFolder(string folderName)
        {
            int i = 0;
            foreach (string folderN in folderArray)
            {
                // A duplicate is detected only if it comes before the first empty slot. Since
                // slots fill in order, this covers every stored name.
                if (folderN == folderName)
                {
                    return;
                }
                if (folderN == null)
                {
                    folderArray[i] = folderName;
                    return;
                }
                i++;
            }

        }

        /// <summary>
        /// Deleting all files within folder
        /// </summary>
        /// <param name="path">Root Folder That Has To Deleted</param>
        public bool DeleteFiles(string path)
        {
            try
            {

                // Only files directly in the folder are removed; subfolders and the folder itself
                // remain. A missing folder counts as success.
                if (Directory.Exists(path))
                {
                    string[] files = Directory.GetFiles(path);

                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }
                }
                return true;
            }
            catch (Exception)
            {

                // Files deleted before the failure stay deleted.
                return false;
            }
            
        }
        #endregion

        #region Path Management

        /// <summary>
        /// Getting Start Path
        /// </summary>
        /// <returns>Path Of Folder That Has Been Placed The Program</returns>
        public static string GetContentPath()
        {
            // The folder of the running executable. Catalog media and icons are resolved against
            // it.
            return System.Windows.Forms.Application.StartupPath;
        }

        /// <summary>
        /// Getting AppData(Roming) Path
        /// </summary>
        /// <returns>Path of AppData(Roming)</returns>
        public static string GetWorkingPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }
        #endregion
        #region Log File

        /// <summary>
        /// Create and write a file in appdata of user
        /// </summary>
        /// <param name="description">string of text we need in log</param>
        public void Logger(string description)
        {

            // An empty description is ignored. A null one throws before the try block.
            if (description.Length > 0)
            {
                try
                {
                    string logFilePath = MasterClass.GetWorkingPath() + @"\Log.txt";


                    if (!File.Exists(logFilePath))
                    {
                        // The writer returned by CreateText is disposed at once so the file handle
                        // is released before appending.
                        File.CreateText(logFilePath).Dispose();
                    }

                    // Each call appends one line with Windows line endings.
                    File.AppendAllText(logFilePath, description);
                    File.AppendAllText(logFilePath, "\r\n");

                }
                catch (Exception)
                {
                    ErrorWindow myError = new ErrorWindow(myWindow1);
                    myError.Show("خطا 105 : خطا");
                }

            }
        }
        #endregion
        #endregion

    }
}
