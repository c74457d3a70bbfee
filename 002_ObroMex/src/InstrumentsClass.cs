/*
 * Builds the content of one catalogue page in a WPF window from an XML file. GetForDynamicSet
 * loads the file and uses the GetNode overloads to find an element named after the instrument.
 * Under it, it finds the page element whose Title matches, then turns each Text, Image or Button
 * child into controls added to the given panels. The built images and buttons get instance
 * handlers. These open a PlayerWindow, which is tracked in myMedia and handed to Window1, and
 * which is closed before another is opened. Failures are shown as numbered errors through
 * ErrorWindow, and the code sets the owner window's cursor to wait while it works and back to
 * arrow afterwards.
 */
#pragma warning disable 436
#pragma warning disable 1591


namespace ObroMex
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Xml;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;
    using System.Windows.Markup;

    /// <summary>
    /// The click and hover handlers wired onto built controls are instance methods, so they share
    /// myMedia, myMaster and myWindow1 with the instance that built the page.
    /// </summary>
    class InstrumentsClass
    {
        #region Variable
        /// <summary>
        /// Holds the most recent error window; each failure path replaces it with a new ErrorWindow
        /// owned by myWindow1.
        /// </summary>
        ErrorWindow myError;
        /// <summary>
        /// Owner for error and player windows; the cursor code casts it to Window1, so it must be
        /// that type when those paths run.
        /// </summary>
        public Window myWindow1 = null;
        MasterClass myMaster = new MasterClass();
        /// <summary>
        /// The single player window this instance tracks; image and button clicks close the current
        /// one before opening the next and also store it in Window1.myMedia.
        /// </summary>
        PlayerWindow myMedia = null;
        /// <summary>
        /// Number of pagesName slots filled by the last GetPagesName call; it is reset to 0 at the
        /// start of each public call, so slots past it may still hold titles from an earlier call.
        /// </summary>
        public int pageCount = 0;
        /// <summary>
        /// Six fixed slots shared across calls; a seventh title makes the recursive collector
        /// throw, and its empty catch swallows that.
        /// </summary>
        string[] pagesName = new string[6];
        #endregion

        #region AddMouseWheelHandler
        public static void AddMouseWheelHandler(DependencyObject element, MouseWheelEventHandler handler)
        {
        }
        #endregion

        /// <summary>
        /// constructor for create from "Usercontrol"
        /// e.g : InstrumentsClass myInstruments=new InstrumentsClass(main);
        /// </summary>
        /// <param name="myWindow"></param>
        public InstrumentsClass(Window myWindow)
        {
            // The window is kept as the owner for error and player windows and as the target of
            // the cursor changes.
            myWindow1 = myWindow;

        }

        /// <summary>
        /// Leaves myWindow1 null; paths that reset the cursor or show errors cast or dereference
        /// it, so they need an instance made with the other constructor.
        /// </summary>
        public InstrumentsClass()
        {

        }

        /// <summary>
        /// Called wherever MasterClass.GetRealPath returns the literal "Error"; it reports error
        /// 108 and puts the cursor back to arrow before the caller returns early.
        /// </summary>
        private void FileNotFound()
        {
            ErrorWindow errorwindow = new ErrorWindow(this.myWindow1);
            errorwindow.Show("خطا 108 : فایلی برای نمایش پیدا نشد");
            ((Window1)this.myWindow1).Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// توضیحات برای متدی که با ساپورت داینامیک می باشد
        /// </summary>
        /// <param name="instrumentName">تولید آلات موسیقی مربوطه</param>
        /// <param name="nodeName">نام نود مربوطه</param>
        /// <param name="pageNumber">شماره صفحه مربوطه</param>
        /// <param name="stMedia">برای افزودن عناصر مدیا  StackPanel</param>
        /// <param name="stText">برای افزودن متن StackPanel</param> 
        /// <param name="userControl"></param>
        /// <param name="userControlName">برای تعیین یوزر کنترل مورد نظر</param>
        /// <returns></returns>
        public XmlNodeList GetForDynamicSet(String instrumentName, String nodeName, String pageNumber, StackPanel stMedia, StackPanel stText, Object userControl, String userControlName, String XmlName)
        {
            // The outer try covers loading and searching the catalogue; the inner try covers
            // building the controls, and its catch does not rethrow, so a build failure shows one
            // error and falls through to the final return null.
            try
            {
                XmlDocument document = new XmlDocument();
                // XmlName goes straight to XmlDocument.Load; a missing file ends in the outer
                // catch, which shows error 108 and closes the main window.
                document.Load(XmlName);
                // x is the child list of the page element, or null when no element named
                // instrumentName holds a nodeName element with that Title; with null, x.Count
                // below throws inside the inner try and error 105 is shown.
                XmlNodeList x = GetNode(document.DocumentElement, instrumentName, nodeName, pageNumber);
                try
                {
                    try
                    {
                        // Only this wait cursor is guarded against a null window; the reset after
                        // the loop and the one in finally cast it without a check.
                        if (this.myWindow1 != null)
                        {
                            ((Window1)this.myWindow1).Cursor = Cursors.Wait;
                            ((Window1)this.myWindow1).ForceCursor = true;

                        }
                        // Children are handled in document order and each is appended, so the XML
                        // order is the on-screen order within stText and stMedia; child names
                        // other than Text, Image and Button, such as comment nodes, add nothing.
                        for (int i = 0; i < x.Count; i++)
                        {
                            // A new UserClass is made for each child; only the Text branch reads
                            // settings from it.
                            UserClass uClass = new UserClass();

                            if (x[i].Name == "Text")
                            {
                                // No context menu, no selection and hidden scroll bars make the
                                // viewer a display-only block of text.
                                FlowDocumentScrollViewer flowDocument = new FlowDocumentScrollViewer();
                                flowDocument.ContextMenu = null;
                                flowDocument.IsSelectionEnabled = false;
                                flowDocument.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
                                flowDocument.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
                                // GetRealPath's result is compared with the literal "Error"; on
                                // that value the method shows error 108 and returns null at once,
                                // and controls already added for earlier children stay in their
                                // panels.
                                String srcPath = MasterClass.GetRealPath(x[i].Attributes["src"].Value);
                                if (srcPath == "Error")
                                {
                                    this.FileNotFound();
                                    return null;
                                }
                                // The stream is closed once the page is read, also when reading fails.
                                using (FileStream fReader = new FileStream(srcPath, FileMode.Open, FileAccess.Read))
                                    flowDocument.Document = XamlReader.Load(fReader) as FlowDocument;
                                flowDocument.FocusVisualStyle = null;
                                // Without saved user settings, the document keeps its authored
                                // block formatting and only gets the B Nazanin family and a line
                                // height of 7.
                                if (!uClass.IsUserHaveSettings())
                                {
                                    flowDocument.Document.FontFamily = new FontFamily("B Nazanin");
                                    flowDocument.Document.LineHeight = 7;

                                    stText.Children.Add(flowDocument);
                                }
                                else
                                {
                                    SolidColorBrush sBrush = new SolidColorBrush();
                                    sBrush.Color = Color.FromRgb(Convert.ToByte(uClass.SetDefault(uClass.GetNode("TextColorRed"),
                                        222)),
                                     Convert.ToByte(uClass.SetDefault(uClass.GetNode("TextColorGreen"), 110)),
                                     Convert.ToByte(uClass.SetDefault(uClass.GetNode("TextColorBlue"), 40)));
                                    // With more than one block, the first is styled as a heading
                                    // and the rest as body text; with one block or none, the else
                                    // branch styles the lone block.
                                    if (flowDocument.Document.Blocks.Count > 1)
                                    {

                                        // A first block sized 19 gets the tone 51,102,153 in bold,
                                        // and one sized 16 gets 51,51,51 in bold; a first block of
                                        // any other size keeps its colour.
                                        sBrush = new SolidColorBrush();
                                        sBrush.Color = Color.FromArgb(255, 51, 102, 153);
                                        if (flowDocument.Document.Blocks.FirstBlock.FontSize == 19)
                                        {
                                            flowDocument.Document.Blocks.FirstBlock.Foreground = sBrush;
                                            flowDocument.Document.Blocks.FirstBlock.FontWeight = FontWeights.Bold;

                                        }
                                        sBrush = new SolidColorBrush();
                                        sBrush.Color = Color.FromArgb(255, 51, 51, 51);
                                        if (flowDocument.Document.Blocks.FirstBlock.FontSize == 16)
                                        {
                                            flowDocument.Document.Blocks.FirstBlock.Foreground = sBrush;
                                            flowDocument.Document.Blocks.FirstBlock.FontWeight = FontWeights.Bold;

                                        }
                                        // The family comes from the FontName setting through
                                        // SetDefault, with "Nazanin" as its second argument, and
                                        // then through CorrectFontName; the same call sets the
                                        // family of every later block.
                                        flowDocument.Document.Blocks.FirstBlock.FontFamily = new FontFamily(uClass.CorrectFontName(uClass.SetDefault(uClass.GetNode("FontName"), "Nazanin").ToString()));
                                        // tempBlock walks the block chain: each pass styles
                                        // tempBlock.NextBlock and then steps to it, so with 3
                                        // blocks the passes j=1 and j=2 style blocks two and
                                        // three.
                                        Block tempBlock = flowDocument.Document.Blocks.FirstBlock;
                                        for (int j = 1; j < flowDocument.Document.Blocks.Count; j++)
                                        {
                                            sBrush = new SolidColorBrush();
                                            sBrush.Color = Color.FromArgb(255, 51, 102, 153);
                                            if (flowDocument.Document.Blocks.FirstBlock.FontSize == 19)
                                            {
                                                flowDocument.Document.Blocks.FirstBlock.Foreground = sBrush;
                                                flowDocument.Document.Blocks.FirstBlock.FontWeight = FontWeights.Bold;

                                            }
                                            sBrush = new SolidColorBrush();
                                            sBrush.Color = Color.FromArgb(255, 51, 51, 51);
                                            if (flowDocument.Document.Blocks.FirstBlock.FontSize == 16)
                                            {
                                                flowDocument.Document.Blocks.FirstBlock.Foreground = sBrush;
                                                flowDocument.Document.Blocks.FirstBlock.FontWeight = FontWeights.Bold;

                                            }
                                            sBrush = new SolidColorBrush();
                                            tempBlock.NextBlock.FontFamily = new FontFamily(uClass.CorrectFontName(uClass.SetDefault(uClass.GetNode("FontName"), "Nazanin").ToString()));
                                            // Stacked fractions are applied to the body blocks
                                            // only, not to the heading.
                                            tempBlock.NextBlock.Typography.Fraction = FontFraction.Stacked;

                                            // Each channel is the SetDefault result for a colour
                                            // setting with 51 as its second argument;
                                            // Convert.ToByte throws on a value outside 0 to 255 or
                                            // on non-numeric text, which ends in the inner catch
                                            // as error 105.
                                            sBrush.Color = Color.FromRgb(Convert.ToByte(uClass.SetDefault(uClass.GetNode("TextColorRed"), 51)),
                                       Convert.ToByte(uClass.SetDefault(uClass.GetNode("TextColorGreen"), 51)),
                                       Convert.ToByte(uClass.SetDefault(uClass.GetNode("TextColorBlue"), 51)));
                                            // Only body blocks authored at size 15 get the
                                            // settings colour; blocks of other sizes keep theirs.
                                            if (tempBlock.NextBlock.FontSize == 15)
                                            {

                                                tempBlock.NextBlock.Foreground = sBrush;
                                            }
                                            // The new size is GetFontSize applied to the current
                                            // size as text, e.g. "15"; it is set after the size
                                            // test above, so that test still sees the authored
                                            // size.
                                            tempBlock.NextBlock.FontSize = uClass.GetFontSize(tempBlock.NextBlock.FontSize.ToString());
                                            tempBlock = tempBlock.NextBlock;
                                        }
                                    }
                                    else
                                    {
                                        sBrush = new SolidColorBrush();
                                        // With a single block, the first and last block are the
                                        // same, so its size is mapped from itself; with no blocks
                                        // LastBlock is null, this line throws, and the inner catch
                                        // shows error 105.
                                        flowDocument.Document.Blocks.FirstBlock.FontSize = uClass.GetFontSize(flowDocument.Document.Blocks.LastBlock.FontSize.ToString());
                                        flowDocument.Document.Blocks.FirstBlock.FontFamily = new FontFamily(uClass.CorrectFontName(uClass.SetDefault(uClass.GetNode("FontName"), "Nazanin").ToString()));
                                        sBrush.Color = Color.FromRgb(Convert.ToByte(uClass.SetDefault(uClass.GetNode("TextColorRed"), 51)),
                                   Convert.ToByte(uClass.SetDefault(uClass.GetNode("TextColorGreen"), 51)),
                                   Convert.ToByte(uClass.SetDefault(uClass.GetNode("TextColorBlue"), 51)));

                                        flowDocument.Document.Blocks.FirstBlock.Foreground = sBrush;
                                    }
                                    // Both settings branches end with the same line height of 7 as
                                    // the branch without settings.
                                    flowDocument.Document.LineHeight = 7;
                                    flowDocument.ForceCursor = true;
                                    stText.Children.Add(flowDocument);
                                }
                            }
                            else if (x[i].Name == "Image")
                            {
                                // An Image child becomes a card in stMedia: the picture with a
                                // small photo icon over it, a caption border beneath holding the
                                // tooltip text, and an outer border that reacts to hover.
                                Image myImage = new Image();
                                Image imgEnlarge = new Image();
                                imgEnlarge.Source = myMaster.GetImageSource(MasterClass.GetContentPath() + "\\Images\\PhotoIcon3.png");
                                imgEnlarge.Width = 20;
                                imgEnlarge.Height = 20;
                                imgEnlarge.HorizontalAlignment = HorizontalAlignment.Right;
                                imgEnlarge.VerticalAlignment = VerticalAlignment.Bottom;
                                // The negative bottom margin of 7 pulls the 20x20 icon down past
                                // the bottom edge of its slot, at the right.
                                imgEnlarge.Margin = new Thickness(0, 0, 3, -7);
                                imgEnlarge.SetValue(Panel.ZIndexProperty, 1);
                                myImage.HorizontalAlignment = HorizontalAlignment.Right;

                                // This "Error" check works like the one in the Text branch and
                                // ends the whole build.
                                string imgSrc = MasterClass.GetRealPath(x[i].Attributes["src"].Value);
                                if (imgSrc == "Error")
                                {
                                    this.FileNotFound();
                                    return null;
                                }
                                myMaster.Logger(imgSrc);
                                myImage.Source = myMaster.GetImageSource(imgSrc);
                                myImage.Cursor = Cursors.Hand;
                                myImage.ForceCursor = true;
                                // Clicking the picture runs myImage_MouseLeftButtonUp, which reads
                                // the Source and ToolTip set here to fill the player window.
                                myImage.MouseLeftButtonUp += new
                                MouseButtonEventHandler(myImage_MouseLeftButtonUp);
                                // A missing tooltip attribute makes .Value throw on null, and the
                                // inner catch then reports error 105.
                                myImage.ToolTip = x[i].Attributes["tooltip"].Value;
                                StackPanel tempStackPanel = new StackPanel();
                                Grid tempGrid = new Grid();
                                Grid tempGrid2 = new Grid();
                                Border tempBorder = new Border();
                                Border tempBorder2 = new Border();
                                Border textborder = new Border();
                                Border imageBorder = new Border();
                                TextBlock tb = new TextBlock();
                                textborder.FlowDirection = FlowDirection.RightToLeft;
                                SolidColorBrush sbCol = new SolidColorBrush();
                                sbCol.Color = Color.FromArgb(255, 131, 131, 131);
                                textborder.BorderBrush = sbCol;
                                textborder.BorderThickness = new Thickness(1, 0, 1, 1);
                                tb.TextWrapping = TextWrapping.Wrap;
                                tb.Text = x[i].Attributes["tooltip"].Value;
                                tb.FontFamily = new FontFamily("B Nazanin");
                                tb.FontSize = 15;
                                sbCol = new SolidColorBrush();
                                sbCol.Color = Color.FromArgb(255, 51, 51, 51);
                                tb.Foreground = sbCol;
                                tb.Margin = new Thickness(3.2, 8, 8, 5);
                                tb.TextAlignment = TextAlignment.Justify;
                                textborder.Child = tb;
                                sbCol = new SolidColorBrush();
                                tempBorder.BorderThickness = new Thickness(1, 1, 1, 1);
                                sbCol.Color = Color.FromArgb(255, 0, 0, 0);
                                tempBorder.BorderBrush = sbCol;
                                imageBorder.BorderThickness = new Thickness(1, 1, 1, 1);
                                sbCol = new SolidColorBrush();
                                sbCol.Color = Color.FromArgb(255, 0, 0, 0);
                                imageBorder.BorderBrush = sbCol;
                                imageBorder.Child = myImage;

                                // Without row or column definitions, tempGrid2 puts imageBorder
                                // and tempBorder in one cell, and the later child draws on top, so
                                // the framed icon lies over the picture instead of beside it.
                                tempGrid2.Children.Add(imageBorder);
                                tempGrid2.Children.Add(tempBorder);

                                tempBorder.Child = imgEnlarge;
                                // The picture layer goes on top and the caption below it in the
                                // vertical stack.
                                tempStackPanel.Children.Add(tempGrid2);
                                tempStackPanel.Children.Add(textborder);
                                tempGrid.Children.Add(tempStackPanel);
                                tempBorder2.Child = tempGrid;
                                tempBorder2.Margin = new Thickness(10, 1, 10, 14);
                                sbCol.Color = Color.FromArgb(1, 0, 0, 0);
                                tempBorder2.BorderThickness = new Thickness(2, 2, 2, 2);
                                tempBorder2.BorderBrush = sbCol;
                                sbCol = new SolidColorBrush();
                                // An alpha of 1 out of 255 is nearly invisible, but unlike a null
                                // background it makes the whole card hit-testable, so the hover
                                // handlers also fire over the margins and gaps.
                                sbCol.Color = Color.FromArgb(1, 255, 255, 255);
                                tempBorder2.Background = sbCol;
                                // Hover paints the card's frame opaque black and leaving makes it
                                // fully transparent; see the two handlers below.
                                tempBorder2.MouseEnter += new MouseEventHandler(myBorder_MouseEnter);
                                tempBorder2.MouseLeave += new MouseEventHandler(myBorder_MouseLeave);

                                stMedia.Children.Add(tempBorder2);


                                myImage.FocusVisualStyle = null;

                            }
                            else if (x[i].Name == "Button")
                            {

                                // A Button child becomes a NewButton that carries the resolved
                                // file path, the type, the title and, in both layouts, an image
                                // path; ButtonClick later builds the player from these values.
                                NewButton myButton = new NewButton();
                                myButton.Cursor = System.Windows.Input.Cursors.Hand;
                                // The style key is the same for all three user controls;
                                // userControl must be of the type matching userControlName or the
                                // cast throws into the inner catch, and an unknown name keeps the
                                // default button style.
                                switch (userControlName)
                                {
                                    case "Instrument":
                                        myButton.Style = (Style)((ucInstruments)userControl).Resources["ButtonStyleAudio"];
                                        break;
                                    case "Style":
                                        myButton.Style = (Style)((ucStyle)userControl).Resources["ButtonStyleAudio"];
                                        break;
                                    case "Theory":
                                        myButton.Style = (Style)((usMusicTheory)userControl).Resources["ButtonStyleAudio"];
                                        break;
                                    default:
                                        break;
                                }


                                Image logoBtn = new Image();
                                logoBtn.Width = 20;
                                logoBtn.Height = 20;
                                logoBtn.HorizontalAlignment = HorizontalAlignment.Right;
                                logoBtn.SetValue(Panel.ZIndexProperty, 2);
                                myButton.Content = x[i].Attributes["Desc"].Value;
                                // A result of "Error" is stored here without a check; ButtonClick
                                // tests FilePath and ImagePath for "Error" when the button is
                                // pressed.
                                myButton.FilePath = MasterClass.GetRealPath(x[i].Attributes["src"].Value);
                                myButton.FileType = x[i].Attributes["Type"].Value;
                                myButton.Title = x[i].Attributes["title"].Value;
                                myButton.HorizontalAlignment = HorizontalAlignment.Stretch;
                                myButton.FlowDirection = FlowDirection.RightToLeft;
                                myButton.Click += new RoutedEventHandler(ButtonClick);
                                myButton.FocusVisualStyle = null;
                                myButton.FontFamily = new FontFamily("B Nazanin");
                                myButton.FontSize = 15;
                                SolidColorBrush sbFGCol = new SolidColorBrush();
                                sbFGCol.Color = Color.FromArgb(255, 51, 51, 51);
                                myButton.Foreground = sbFGCol;
                                // Type is compared exactly with "Audio", and any other value takes
                                // the thumbnail layout below; ButtonClick tests only for "Video",
                                // so a type that is neither gets the thumbnail here but the
                                // picture-and-sound path on click.
                                if (x[i].Attributes["Type"].Value == "Audio")
                                {
                                    SolidColorBrush sbCol = new SolidColorBrush();
                                    sbCol.Color = Color.FromArgb(255, 131, 131, 131);
                                    Border myBorder = new Border();
                                    myBorder.BorderBrush = sbCol;
                                    myBorder.Margin = new Thickness(10, 0, 10, 15);
                                    logoBtn.VerticalAlignment = VerticalAlignment.Top;
                                    // The music logo sits over the bordered button, raised by the
                                    // -12 top margin and set 15 units in from the right edge.
                                    logoBtn.Margin = new Thickness(0, -12, 15, 0);
                                    logoBtn.Source = myMaster.GetImageSource(MasterClass.GetContentPath() + "\\Images\\MusicIcon3.png");
                                    myButton.Margin = new Thickness(0, 0, 0, 0);
                                    myButton.ImagePath = MasterClass.GetRealPath(x[i].Attributes["imageSrc"].Value);
                                    Grid tempGrid = new Grid();


                                    sbCol = new SolidColorBrush();
                                    sbCol.Color = Color.FromArgb(255, 131, 131, 131);
                                    myBorder.BorderThickness = new Thickness(1, 1, 1, 1);
                                    myBorder.Child = myButton;
                                    tempGrid.Children.Add(myBorder);
                                    // It is added after the border, so within the shared grid cell
                                    // the logo draws on top of the button.
                                    tempGrid.Children.Add(logoBtn);
                                    stMedia.Children.Add(tempGrid);
                                }
                                else
                                {
                                    // Buttons that are not Audio get a vertical stack inside gr
                                    // and border2: the thumbnail from imageSrc, the movie icon,
                                    // and the button in a gray border.
                                    StackPanel tempSt = new StackPanel();
                                    logoBtn.VerticalAlignment = VerticalAlignment.Bottom;
                                    logoBtn.Margin = new Thickness(0, 0, 5, -7);
                                    logoBtn.SetValue(Panel.ZIndexProperty, 1);
                                    logoBtn.Source = myMaster.GetImageSource(MasterClass.GetContentPath() + "\\Images\\MovieIcon3.png");
                                    Border border2 = new Border();

                                    Border myBorder = new Border();
                                    Grid gr = new Grid();

                                    myBorder.BorderThickness = new Thickness(1);
                                    SolidColorBrush sbCol = new SolidColorBrush();
                                    sbCol.Color = Color.FromArgb(255, 5, 5, 5);
                                    myBorder.BorderBrush = sbCol;
                                    myBorder.SetValue(Panel.ZIndexProperty, 1);
                                    border2.Child = gr;
                                    Image myImage = new Image();
                                    // Unlike the Audio layout, the thumbnail path is checked here,
                                    // and "Error" ends the whole build with error 108.
                                    string btnImgSrc = MasterClass.GetRealPath(x[i].Attributes["imageSrc"].Value);
                                    if (btnImgSrc == "Error")
                                    {
                                        this.FileNotFound();
                                        return null;
                                    }
                                    myMaster.Logger(btnImgSrc);
                                    myImage.Source = myMaster.GetImageSource(btnImgSrc);
                                    myBorder.Child = myImage;
                                    // The margins of -14 under the thumbnail and -7 under the icon
                                    // pull the next items up, so the icon overlaps the thumbnail's
                                    // lower edge and the button sits close beneath it.
                                    myBorder.Margin = new Thickness(0, 0, 0, -14);
                                    tempSt.Children.Add(myBorder);
                                    tempSt.Children.Add(logoBtn);
                                    myButton.VerticalAlignment = VerticalAlignment.Bottom;
                                    Border tempBorder = new Border();
                                    tempBorder.BorderThickness = new Thickness(1, 1, 1, 1);
                                    sbCol = new SolidColorBrush();
                                    sbCol.Color = Color.FromArgb(255, 131, 131, 131);
                                    tempBorder.BorderBrush = sbCol;
                                    tempBorder.Child = myButton;
                                    tempSt.Children.Add(tempBorder);

                                    gr.Children.Add(tempSt);
                                    gr.Margin = new Thickness(10, 10, 10, 10);
                                    stMedia.Children.Add(border2);
                                }
                            }
                        }
                        ((Window1)this.myWindow1).Cursor = Cursors.Arrow;
                        ((Window1)this.myWindow1).ForceCursor = false;

                        // Success is the only path that returns the page's node list; every early
                        // return and every caught failure gives null.
                        return x;
                    }
                    catch (Exception exp)
                    {
                        // The start of the exception message picks the code shown: missing file
                        // 103, denied access 104, empty path 107, anything else 105; the match is
                        // on message text, not on the exception type.
                        this.myError = new ErrorWindow(this.myWindow1);

                        if (exp.Message.StartsWith("Could not find file"))
                        {
                            myError.Show("خطا 103 : فایل مورد نظر پیدا نشد");

                        }
                        else if (exp.Message.StartsWith("Access to the path "))
                        {
                            myError.Show("خطا 104: دسترسی به مکان مورد نظر مقدور نمی باشد");
                        }
                        else if (exp.Message.StartsWith("Empty path name is not legal."))
                        {
                            myError.Show("خطا 107: دسترسی به مکان مورد نظر مقدور نمی باشد");

                        }
                        else
                        {
                            myError.Show("خطا 105 : خطا ، لطفا دوباره سعی کنید ");

                        }
                    }
                }
                finally
                {
                    ((Window1)this.myWindow1).Cursor = Cursors.Arrow;
                }
            }
            catch (Exception loadExp)
            {
                // The GetNode overloads swallow their own exceptions, so this catch sees failures
                // from XmlDocument.Load and anything thrown by the cursor reset in the finally
                // block.
                this.myError = new ErrorWindow(this.myWindow1);
                if (loadExp.Message.StartsWith("Could not find file "))
                {
                    myError.Show("خطا 108: فایل اصلی پیدا نشد");
                    // Only a missing catalogue closes the main window; any other load failure
                    // shows error 105 and returns null.
                    this.myWindow1.Close();
                }
                else
                {
                    myError.Show("خطا 105 : خطا ، لطفا دوباره سعی کنید ");
                }
            }
            return null;
        }

        private void myStackPanel_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Leaving sets an alpha-0 brush, which hides the frame while its 2-unit thickness stays,
        /// so the card's layout does not shift on hover.
        /// </summary>
        private void myBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            SolidColorBrush sbCol = new SolidColorBrush();
            sbCol.Color = Color.FromArgb(0, 0, 0, 0);

            ((Border)sender).BorderBrush = sbCol;
        }

        /// <summary>
        /// Sender is the outer card border that this handler was attached to; entering makes its
        /// 2-unit frame opaque black.
        /// </summary>
        private void myBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            SolidColorBrush sbCol = new SolidColorBrush();
            sbCol.Color = Color.FromArgb(255, 0, 0, 0);

            ((Border)sender).BorderBrush = sbCol;
        }

        /// <summary>
        /// Builds a simpler page into one panel: Text children get B Nazanin and a line height of 7
        /// with no user settings, Image children become caption cards with no hover or click
        /// handlers, and Button children add nothing. It returns nothing and does not touch the
        /// cursor; a failure shows 103 for a missing file or 105 otherwise, and controls already
        /// added stay.
        /// </summary>
        public void GetForDynamicSet(String instrumentName, String nodeName, String pageNumber, StackPanel stText, Object userControl, String userControlName, String XmlName)
        {
            XmlDocument d = new XmlDocument();

            try
            {
                d.Load(XmlName);
                // A null x, meaning the page was not found, throws at x.Count and is reported as
                // error 105.
                XmlNodeList x = GetNode(d.DocumentElement, instrumentName, nodeName, pageNumber);
                for (int i = 0; i < x.Count; i++)
                {
                    UserClass uClass = new UserClass();

                    if (x[i].Name == "Text")
                    {
                        FlowDocumentScrollViewer flowDocument = new FlowDocumentScrollViewer();
                        flowDocument.ContextMenu = null;
                        flowDocument.IsSelectionEnabled = false;
                        flowDocument.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
                        flowDocument.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
                        string srcPath = MasterClass.GetRealPath(x[i].Attributes["src"].Value);
                        if (srcPath == "Error")
                        {
                            this.FileNotFound();
                            return;
                        }
                        myMaster.Logger(srcPath);
                        using (FileStream fstream = new FileStream(srcPath, FileMode.Open, FileAccess.Read))
                            flowDocument.Document = XamlReader.Load(fstream) as FlowDocument;
                        flowDocument.FocusVisualStyle = null;
                        flowDocument.Document.FontFamily = new FontFamily("B Nazanin");
                        flowDocument.Document.LineHeight = 7;

                        stText.Children.Add(flowDocument);
                    }
                    else if (x[i].Name == "Image")
                    {
                        Image myImage = new Image();
                        // The bitmap is loaded on its own only so that its width can size the
                        // card; the Image gets its source from GetImageSource.
                        BitmapImage myBitmap = new BitmapImage();
                        myImage.HorizontalAlignment = HorizontalAlignment.Right;

                        string imgSrc = MasterClass.GetRealPath(x[i].Attributes["src"].Value);
                        if (imgSrc == "Error")
                        {
                            this.FileNotFound();
                            return;
                        }
                        myMaster.Logger(imgSrc);
                        myBitmap.BeginInit();
                        myBitmap.UriSource = new Uri(imgSrc);
                        myBitmap.EndInit();
                        myImage.Source = myMaster.GetImageSource(imgSrc);
                        myImage.ToolTip = x[i].Attributes["tooltip"].Value;
                        StackPanel tempStackPanel = new StackPanel();
                        Grid tempGrid = new Grid();
                        Grid tempGrid2 = new Grid();
                        Border tempBorder = new Border();
                        Border tempBorder2 = new Border();
                        Border textBorder = new Border();
                        TextBlock tb = new TextBlock();
                        // The card takes the bitmap's width, so the caption TextBlock wraps to the
                        // picture's width instead of widening the card.
                        tempBorder2.Width = myBitmap.Width;
                        SolidColorBrush sBrush = new SolidColorBrush();
                        sBrush.Color = Color.FromArgb(255, 131, 131, 131);
                        textBorder.BorderBrush = sBrush;
                        textBorder.BorderThickness = new Thickness(1, 0, 1, 1);
                        tb.HorizontalAlignment = HorizontalAlignment.Right;
                        tb.TextAlignment = TextAlignment.Right;
                        tb.TextWrapping = TextWrapping.Wrap;
                        tb.Text = x[i].Attributes["tooltip"].Value;
                        tb.Margin = new Thickness(3.2, 8, 8, 5);
                        tb.TextAlignment = TextAlignment.Right;
                        tb.FontFamily = new FontFamily("B Nazanin");
                        textBorder.Child = tb;
                        sBrush = new SolidColorBrush();
                        tempBorder.BorderThickness = new Thickness(1, 1, 1, 1);
                        sBrush.Color = Color.FromArgb(255, 0, 0, 0);
                        tempBorder.BorderBrush = sBrush;
                        // tempBorder shares the grid cell with the picture and, as the later
                        // child, draws a black frame over it.
                        tempGrid.Children.Add(myImage);
                        tempGrid.Children.Add(tempBorder);
                        tempStackPanel.Children.Add(tempGrid);
                        tempStackPanel.Children.Add(textBorder);
                        tempGrid2.Children.Add(tempStackPanel);
                        tempBorder2.Child = tempGrid2;
                        tempBorder2.HorizontalAlignment = HorizontalAlignment.Right;
                        tempBorder2.Margin = new Thickness(10, 1, 10, 14);
                        stText.Children.Add(tempBorder2);

                        myImage.FocusVisualStyle = null;
                    }
                }
            }
            catch (Exception exp)
            {
                this.myError = new ErrorWindow(this.myWindow1);

                if (exp.Message.StartsWith("Could not find file"))
                {
                    myError.Show("خطا 103 : فایل مورد نظر پیدا نشد");

                }
                else
                {
                    myError.Show("خطا 105 : خطا ، لطفا دوباره سعی کنید ");

                }
            }

        }

        /// <summary>
        /// If filePath exists, the text after its last dot is replaced with the extension; for
        /// example "a\b.mp3" with ".wmv" gives "a\b.wmv". That path is returned if it exists, and
        /// "" otherwise; a path with no dot makes Substring throw.
        /// </summary>
        private string FileExist(String filePath, String @extension)
        {
            if (File.Exists(filePath))
            {
                filePath = filePath.Substring(0, filePath.LastIndexOf(".")) + @extension;
                if (File.Exists(filePath))
                {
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
        /// جهت استفاده اسامی صفحات استفاده می شود
        /// </summary>
        /// <param name="InstrumentName"></param>
        /// <returns></returns>
        public String[] GetPagesName(String InstrumentName)
        {
            try
            {
                // It reads the fixed relative file Data2.xml, not the file passed to
                // GetForDynamicSet; on success the shared pagesName array is returned, and its
                // first pageCount entries are this call's titles.
                pageCount = 0;
                XmlDocument d = new XmlDocument();
                d.Load("Data2.xml");
                return GetPagesName(d.DocumentElement, InstrumentName);

            }
            catch (Exception exp)
            {
                myError = new ErrorWindow(this.myWindow1);
                // Only a missing file is reported, with error 108 and closing of the main window;
                // any other failure returns null without a message.
                if (exp.Message.StartsWith("Could not find file "))
                {
                    myError.Show("خطا 108: فایل اصلی پیدا نشد");
                    this.myWindow1.Close();
                }
            }
            return null;
        }

        /// <summary>
        /// Depth-first collector: under the first element named instrumentName, it takes the Title
        /// of every grandchild. For example, &lt;Guitar&gt;&lt;Group&gt;&lt;Page
        /// Title="A"/&gt;&lt;Page Title="B"/&gt;&lt;/Group&gt;&lt;/Guitar&gt; fills slots 0 and 1
        /// with A and B and leaves pageCount at 2.
        /// </summary>
        private String[] GetPagesName(System.Xml.XmlNode xNode, String instrumentName)
        {
            try
            {
                if (xNode.HasChildNodes)
                {
                    System.Xml.XmlNodeList xList = xNode.ChildNodes;
                    for (int i = 0; i < xList.Count; i++)
                    {
                        // The test is on xNode itself and repeats for each child index i, so child
                        // i's own children supply the titles, and descent stops at the instrument
                        // element.
                        if (xNode.Name == instrumentName)
                        {
                            for (int j = 0; j < xNode.ChildNodes[i].ChildNodes.Count; j++)
                            {
                                // A grandchild without a Title attribute, or a seventh title,
                                // throws here; the empty catch ends this level and the array is
                                // returned as filled so far.
                                pagesName[pageCount] = xNode.ChildNodes[i].ChildNodes[j].Attributes["Title"].Value;
                                pageCount++;
                            }
                        }
                        else
                        {
                            GetPagesName(xNode.ChildNodes[i], instrumentName);
                        }


                    }
                }
            }
            catch
            {

            }
            return pagesName;
        }

        /// <summary>
        /// Shows the clicked picture in a fresh player window in image mode; any earlier player is
        /// closed first, so at most one stays tracked.
        /// </summary>
        void myImage_MouseLeftButtonUp(object sender, EventArgs e)
        {

            if (this.myWindow1 != null)
            {
                ((Window1)this.myWindow1).Cursor = Cursors.Wait;
                ((Window1)this.myWindow1).ForceCursor = true;

            }
            if (this.myMedia != null)
            {
                this.myMedia.Close();
            }
            // The window is made with true, and ImageDisplay is shown while MainMedia is
            // collapsed, so only the still picture appears.
            this.myMedia = new PlayerWindow(true, this.myWindow1);
            this.myMedia.ImageDisplay.Source = ((Image)sender).Source;
            // The title is the tooltip text set on the picture when its card was built.
            myMedia.lbTitle.Content = ((Image)sender).ToolTip;
            this.myMedia.ImageDisplay.Visibility = Visibility.Visible;
            this.myMedia.MainMedia.Visibility = Visibility.Collapsed;
            this.myMedia.Show();
            this.myMedia.Activate();
            this.myMedia.Focus();

            ((Window1)this.myWindow1).myMedia = this.myMedia;
            ((Window1)this.myWindow1).Cursor = System.Windows.Input.Cursors.Arrow;
            ((Window1)this.myWindow1).ForceCursor = false;


        }

        /// <summary>
        /// Closes the tracked player if there is one; myMedia keeps its reference afterward.
        /// </summary>
        public void CloseMediaWindow()
        {
            if (this.myMedia != null)
            {
                this.myMedia.Close();
            }
        }

        /// <summary>
        /// Opens a player for a NewButton: Video plays FilePath in MainMedia, and any other type
        /// shows ImagePath's picture with FilePath loaded behind it. The previous player is closed
        /// first, and the finally block restores the arrow cursor even after the early returns.
        /// </summary>
        void ButtonClick(object sender, EventArgs e)
        {

            ((Window1)this.myWindow1).Cursor = System.Windows.Input.Cursors.Wait;
            ((Window1)this.myWindow1).ForceCursor = true;

            if (this.myMedia != null)
            {
                this.myMedia.Close();
            }
            // isFileMissing skips Show when a non-video button has an empty FilePath, while the
            // cursor is still reset afterward.
            Boolean isFileMissing = false;
            try
            {
                string filePath = "";
                // Only the exact text "Video" takes this path; every other FileType goes to the
                // picture-and-sound branch.
                if (((NewButton)sender).FileType == "Video")
                {
                    myMedia = new PlayerWindow(this.myWindow1);
                    filePath = ((NewButton)sender).FilePath;
                    // The new player window already exists at this point; on "Error" it is left
                    // unshown, and myMedia still refers to it.
                    if (filePath == "Error")
                    {
                        this.FileNotFound();
                        return;

                    }
                    myMaster.Logger(filePath);
                    // RelativeOrAbsolute lets the Uri accept either a full path or a relative one.
                    Uri url = new Uri(filePath, UriKind.RelativeOrAbsolute);
                    System.Threading.Thread.Sleep(100);
                    // Source is set between BeginInit and EndInit, so the element takes it as part
                    // of one initialization.
                    myMedia.MainMedia.BeginInit();
                    myMedia.MainMedia.Source = url;
                    myMedia.lbTitle.Content = ((NewButton)sender).Content;
                    myMedia.MainMedia.EndInit();
                    this.myMedia.ImageDisplay.Visibility = Visibility.Collapsed;
                    this.myMedia.MainMedia.Visibility = Visibility.Visible;
                    ((Window1)this.myWindow1).myMedia = this.myMedia;

                }
                else
                {
                    myMedia = new PlayerWindow(this.myWindow1);
                    myMedia.lbTitle.Content = ((NewButton)sender).Content;
                    string imagePath = ((NewButton)sender).ImagePath;
                    if (imagePath == "Error")
                    {
                        this.FileNotFound();
                        return;

                    }
                    myMaster.Logger(imagePath);
                    System.Threading.Thread.Sleep(300);
                    ((Window1)this.myWindow1).myMedia = this.myMedia;
                    myMedia.ImageDisplay.Source = myMaster.GetImageSource(imagePath);
                    filePath = ((NewButton)sender).FilePath;

                    if (filePath == "Error")
                    {
                        this.FileNotFound();
                        return;

                    }
                    myMaster.Logger(filePath);
                    // An empty FilePath leads to error 103 instead of a player, and Show is then
                    // skipped through isFileMissing.
                    if (filePath.Length > 0)
                    {
                        Uri url = new Uri(filePath, UriKind.RelativeOrAbsolute);
                        myMedia.MainMedia.BeginInit();
                        // Scrubbing is turned off only on this picture-and-sound path.
                        myMedia.MainMedia.ScrubbingEnabled = false;

                        myMedia.MainMedia.Source = url;
                        myMedia.MainMedia.EndInit();
                        // The picture stays visible and the media element is collapsed, so the
                        // sound plays behind the still image.
                        this.myMedia.ImageDisplay.Visibility = Visibility.Visible;
                        this.myMedia.MainMedia.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.myError = new ErrorWindow(this.myWindow1);
                        myError.Show("خطا 103 : فایل مورد نظر پیدا نشد");
                        isFileMissing = true;

                    }
                }
                if (!isFileMissing)
                {
                    myMedia.Show();
                    myMedia.Activate();

                }
                ((Window1)this.myWindow1).Cursor = Cursors.Arrow;
                ((Window1)this.myWindow1).ForceCursor = false;

            }
            catch (Exception exp)
            {
                // Any exception shows error 105 and closes the partly built player, so no player
                // is left open from a failed click.
                this.myError = new ErrorWindow(this.myWindow1);

                myError.Show("خطا 105 : خطا ، لطفا دوباره سعی کنید ");
                if (this.myMedia != null)
                {
                    this.myMedia.Close();
                }
            }
            finally
            {
                ((Window1)this.myWindow1).Cursor = Cursors.Arrow;
            }


        }

        /// <summary>
        /// Splits the path on backslashes and returns the segment just before the first one equal,
        /// ignoring case, to desc, audio or video; for example "Data\Guitar\Audio\x.mp3" gives
        /// "Guitar".
        /// </summary>
        private String GetInstrumentName(String InstrumentName)
        {
            int index = InstrumentName.IndexOf("\\Desc");
            char[] c = new char[1];
            c[0] = '\\';
            string[] str = InstrumentName.Split(c);
            int j = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i].ToLower() == "desc")
                {
                    j = i - 1;
                    break;
                }
                else if (str[i].ToLower() == "audio")
                {
                    j = i - 1;

                    break;
                }
                else if (str[i].ToLower() == "video")
                {
                    j = i - 1;

                    break;
                }
            }
            // j stays 0 when no segment matches, so the first segment is returned; a match in the
            // first segment makes j equal -1, and the indexer throws.
            return str[j];
        }

        /// <summary>
        /// finding direct node with passing name.
        /// pattern of this method  is equal '<'Text Title="" '>'Page1"'<'/Text'>' string name is Page1 ,name of node is 'text' 
        /// </summary>
        /// <param name="xNode">root of node for find</param>
        /// <param name="str">node with any level</param>
        /// <returns>finding node list</returns>
        private System.Xml.XmlNodeList GetNode(System.Xml.XmlNode xNode, String str)
        {
            // Depth-first search for the first element named str that has children, returning its
            // ChildNodes; the name test runs inside the child loop, so a matching childless
            // element is never returned, and the result is null when nothing matches.
            System.Xml.XmlNodeList xList;
            System.Xml.XmlNodeList tempList = null;
            try
            {
                if (xNode.HasChildNodes)
                {
                    xList = xNode.ChildNodes;
                    // The first non-null result from a child stops the scan, so earlier siblings
                    // win over later ones.
                    for (int i = 0; i < xList.Count; i++)
                    {
                        if (xNode.Name == str)
                        {
                            return xNode.ChildNodes;
                        }
                        else
                        {
                            tempList = GetNode(xNode.ChildNodes[i], str);
                            if (tempList != null)
                                break;
                        }
                    }
                }
            }
            catch
            {

            }

            return tempList;

        }

        /// <summary>
        /// این متد برای یافتن گره خاصی به کار میرود شامل آلت موسیقی و صفحه
        /// </summary>
        /// <param name="xNode">گره پدر</param>
        /// <param name="instrumentName">نام آلت موسیقی</param>
        /// <param name="nodeName">نام گره</param>
        /// <param name="PageNumber">صفحه مورد نظر از صفحات گره نام آلت موسیقی</param>
        /// <returns>لیست گره های پیدا شده</returns>
        private System.Xml.XmlNodeList GetNode(System.Xml.XmlNode xNode, String instrumentName, String nodeName, String PageNumber)
        {
            // Depth-first walk to an element named instrumentName, then a page search under it.
            // For example, for <Guitar><Pages><Page Title="2"><Text/></Page></Pages></Guitar>, the
            // arguments Guitar, Page and 2 return the Text node list. Exceptions are swallowed and
            // give null.
            System.Xml.XmlNodeList xList;
            System.Xml.XmlNodeList tempList = null;
            try
            {
                if (xNode.HasChildNodes)
                {
                    xList = xNode.ChildNodes;
                    for (int i = 0; i < xList.Count; i++)
                    {
                        if (xNode.Name == instrumentName)
                        {
                            // Once the instrument element is reached, its children are searched in
                            // turn until one of them holds the page.
                            tempList = GetNode(xNode.ChildNodes[i], nodeName, PageNumber);
                            if (tempList != null)
                            {
                                break;
                            }
                        }
                        else
                        {
                            tempList = GetNode(xNode.ChildNodes[i], instrumentName, nodeName, PageNumber);
                            if (tempList != null)
                            {
                                break;
                            }

                        }
                    }
                }
            }
            catch
            {

            }

            return tempList;

        }

        /// <summary>
        /// Attribute variant: it finds the first node whose attributeName attribute equals
        /// instrumentName, then runs the three-argument search from that node with nodeName as the
        /// element name and instrumentName as the Title to match; PageNumber is only passed down
        /// the recursion.
        /// </summary>
        private XmlNodeList GetNode(System.Xml.XmlNode xNode, String instrumentName, String nodeName, String PageNumber, String attributeName)
        {
            System.Xml.XmlNodeList xList;
            System.Xml.XmlNodeList tempList = null;
            try
            {
                if (xNode.HasChildNodes)
                {
                    xList = xNode.ChildNodes;
                    for (int i = 0; i < xList.Count; i++)
                    {
                        if (xNode.Attributes[attributeName] != null)
                        {
                            if (xNode.Attributes[attributeName].Value == instrumentName)
                            {
                                return tempList = GetNode(xNode, nodeName, instrumentName);
                            }
                            else
                            {
                                tempList = GetNode(xNode.ChildNodes[i], instrumentName, nodeName, PageNumber, attributeName);
                            }
                        }
                        else
                        {
                            tempList = GetNode(xNode.ChildNodes[i], instrumentName, nodeName, PageNumber, attributeName);
                        }
                        if (tempList != null)
                            break;
                    }
                }
            }
            catch
            {

            }

            return tempList;

        }

        /// <summary>
        ///  finding direct node 
        /// </summary>
        /// <param name="xNode">root of node for find</param>
        /// <param name="nodeName">nodename for search</param>
        /// <param name="PageNumber">page number of node for search</param>
        /// <returns>finding node list</returns>
        private System.Xml.XmlNodeList GetNode(System.Xml.XmlNode xNode, String nodeName, String PageNumber)
        {
            // Returns the children of the first element named nodeName whose Title equals
            // PageNumber and that has children. An element with that name but no Title throws at
            // the attribute read, and the empty catch makes that level return null, so the
            // caller's loop moves on to the next sibling.
            System.Xml.XmlNodeList xList;
            System.Xml.XmlNodeList tempList = null;
            try
            {
                if (xNode.HasChildNodes)
                {
                    xList = xNode.ChildNodes;
                    for (int i = 0; i < xList.Count; i++)
                    {
                        if ((xNode.Name == nodeName) && (xNode.Attributes["Title"].Value == PageNumber))
                        {

                            return tempList = xNode.ChildNodes;
                        }
                        else
                        {
                            tempList = GetNode(xNode.ChildNodes[i], nodeName, PageNumber);
                            if (tempList != null)
                            {
                                break;
                            }

                        }
                    }
                }
            }
            catch
            {

            }

            return tempList;

        }



    }
}
