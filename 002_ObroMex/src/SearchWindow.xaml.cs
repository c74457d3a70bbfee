/*
 * Runs a keyword search over an XML content index and shows the hits as clickable items that jump
 * into the main window. The constructor loads Data2.xml, and SearchXML walks it recursively. It
 * stores Image tooltips, Button descriptions and the paths of Text documents whose paragraphs
 * contain the search word in three fixed 500-row arrays, each with its own counter. InsertIn then
 * turns the filled rows into images and buttons in three panels. A text button's click splits its
 * stored path into section, subsection and file name, and the lookup helpers turn those parts into
 * button indexes, border slots and submenu names for Window1. An image click opens a PlayerWindow
 * that shows it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SoftLock;
using System.Xml;
using System.Windows.Markup;
using System.IO;
namespace ObroMex
{
    public partial class SearchWindow : Window
    {
        /// <summary>
        /// Image hits: column 0 holds the tooltip text and column 1 the src attribute. Rows 0 to
        /// imageCounter-1 are filled. A 501st hit would index past the end, and SearchXML's catch
        /// swallows that, so at most 500 images are kept.
        /// </summary>
        string[,] imageTooltip = new string[500, 2];
        /// <summary>
        /// Button hits, one row each: column 0 is Desc, 1 is src, 2 is imageSrc and 3 is Type.
        /// InsertIn reads column 3 and copies the others onto a NewButton.
        /// </summary>
        string[,] buttonDesc = new string[500, 4];
        /// <summary>
        /// Text hits: only column 0 is written, holding the resolved path of the matching XAML
        /// file, and the other three columns stay null. That path later becomes the button's
        /// Content, which ButtonClick splits.
        /// </summary>
        string[,] buttonText = new string[500, 4];
        /// <summary>
        /// Each of the three counters is both the number of filled rows in its array and the index
        /// of the next free row. SearchXML advances a counter only on the last write of a row.
        /// </summary>
        int imageCounter = 0;
        int buttonCounter = 0;
        int textCounter = 0;
        /// <summary>
        /// Shared helper instance used for page switching (PageShow), image loading
        /// (GetImageSource) and logging. Its static members GetRealPath and GetContentPath are
        /// called through the type instead.
        /// </summary>
        MasterClass myMaster = new MasterClass();
        /// <summary>
        /// Main window that the result handlers drive. It is set at the end of the constructor,
        /// after the result items exist; their handlers can only fire once the constructor has
        /// returned.
        /// </summary>
        Window1 myWindow;
        /// <summary>
        /// searchString is compared as given, with no trimming or case change. window must be a
        /// Window1; any other type makes the cast at the end of the constructor throw
        /// InvalidCastException, so the constructor fails.
        /// </summary>
        public SearchWindow(string searchString, Window window)
        {

            // InitializeComponent must run first, because InsertIn adds children to ImageListBox,
            // AudioListBox and TextListBox, which are created from the XAML.
            InitializeComponent();



            XmlDocument doc = new XmlDocument();
            // The relative name is resolved against the process's current directory. A missing or
            // malformed file throws here, outside SearchXML's catch, so the constructor fails.
            doc.Load("Data2.xml");
            // The walk starts at the document node itself, so the recursion reaches every element,
            // the root included.
            SearchXML(doc, searchString);
            // Must follow the search, since it only reads the rows 0 to counter-1 that SearchXML
            // filled.
            InsertIn();
            myWindow = (Window1)window;

        }
        /// <summary>
        /// Depth-first walk. A node with children only recurses into them in document order, and
        /// only a node without children is tested by name. So an Image, Button or Text element is
        /// matched only when it has no child nodes; one with content is treated as a container and
        /// its own attributes are never read.
        /// </summary>
        void SearchXML(XmlNode xNode, string searchWord)
        {
            XmlNodeList xNodelst;
            // Every call has its own empty catch. Any exception from one leaf, such as a missing
            // attribute, an unreadable file, a failed cast or a full array, drops just that leaf,
            // and the parent's loop moves on to the next sibling.
            try
            {
                if (xNode.HasChildNodes)
                {
                    xNodelst = xNode.ChildNodes;
                    for (int x = 0; x < xNodelst.Count; ++x)
                    {
                        SearchXML(xNode.ChildNodes[x], searchWord);
                    }

                }
                else
                {
                    // Element names are matched case-sensitively. Any other leaf, including text
                    // and comment nodes (named #text and #comment), falls through with no effect.
                    switch (xNode.Name)
                    {
                        case "Image":
                            // The attribute value is lowercased before the test but searchWord is
                            // used as given, so a search word containing an upper-case letter
                            // cannot match here. A missing tooltip attribute makes the indexer
                            // return null, and the resulting exception lands in the catch.
                            if (xNode.Attributes["tooltip"].Value.ToLower().Contains(searchWord))
                            {
                                imageTooltip[imageCounter, 0] = xNode.Attributes["tooltip"].Value;
                                // The counter advances only on this second write. If src is
                                // missing, the throw leaves the counter unchanged, so the
                                // half-written row is overwritten by the next hit and never shown.
                                imageTooltip[imageCounter++, 1] = xNode.Attributes["src"].Value;
                            }
                            break;
                        case "Button":
                            // Same lowercase test as for images, applied to the Desc attribute.
                            if (xNode.Attributes["Desc"].Value.ToLower().Contains(searchWord))
                            {
                                buttonDesc[buttonCounter, 0] = xNode.Attributes["Desc"].Value;
                                buttonDesc[buttonCounter, 1] = xNode.Attributes["src"].Value;
                                buttonDesc[buttonCounter, 2] = xNode.Attributes["imageSrc"].Value;
                                // All four attributes are required. A missing one aborts before
                                // the counter moves, so that row is reused by the next hit, as
                                // with images.
                                buttonDesc[buttonCounter++, 3] = xNode.Attributes["Type"].Value;
                            }
                            break;
                        case "Text":


                            // The viewer only holds the parsed document; this local is never added
                            // to the window.
                            FlowDocumentScrollViewer flowDocument = new FlowDocumentScrollViewer();

                            // The src value is resolved to a real path, and that resolved path,
                            // not the raw attribute, is what gets stored and later split by
                            // ButtonClick.
                            string path = MasterClass.GetRealPath(xNode.Attributes["src"].Value);
                            // The stream is closed as soon as XamlReader.Load returns. If the
                            // file's root is not a FlowDocument, the as cast leaves Document null
                            // and the Blocks access below throws into the catch.
                            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                                flowDocument.Document = XamlReader.Load(fs) as FlowDocument;
                            FlowDocument alldoc = new FlowDocument();

                            // Documents with a single block or none are never searched, so a
                            // one-paragraph file cannot produce a hit.
                            if (flowDocument.Document.Blocks.Count > 1)
                            {

                                // Unlike the Image and Button tests, this compares the paragraph
                                // text as written, so matching here is case-sensitive. Only the
                                // first block's first inline is read here. It must be a Paragraph
                                // whose first inline is a Run; otherwise the casts or the Text
                                // access throw and the file is skipped.
                                if (((Run)((Paragraph)flowDocument.Document.Blocks.FirstBlock).Inlines.FirstInline).Text.Contains(searchWord))
                                {

                                    // Each Text element adds at most one row, but a file
                                    // referenced by several Text elements can be listed more than
                                    // once.
                                    buttonText[textCounter++, 0] = path;
                                }
                                else
                                {
                                    // The first block has already been tested above, so it is
                                    // moved out before the loop, and the loop's first test falls
                                    // on what was the second block. The first block's last inline
                                    // is never tested.
                                    if (flowDocument.Document.Blocks.FirstBlock != null)
                                        alldoc.Blocks.Add(flowDocument.Document.Blocks.FirstBlock);
                                    // Each step tests the current first block's first inline and
                                    // then its last inline. A hit on either records the file and
                                    // leaves the loop; otherwise only that tested block moves out to
                                    // alldoc, and the next block becomes the first.
                                    while (flowDocument.Document.Blocks.Count > 0)
                                    {

                                        // On a hit the loop breaks, so the file is recorded once
                                        // and the remaining blocks stay in the loaded document.
                                        // For a three-block document without a hit, block 1 is
                                        // tested once before the loop, then blocks 2 and 3 each
                                        // have their first and last inlines tested, the count
                                        // reaches zero and the loop ends with nothing recorded.
                                        if (((Run)((Paragraph)flowDocument.Document.Blocks.FirstBlock).Inlines.FirstInline).Text.Contains(searchWord))
                                        {
                                            buttonText[textCounter++, 0] = path;
                                            break;
                                        }
                                        else
                                        {
                                            // The last-inline test uses the same Paragraph and Run
                                            // casts, so a paragraph ending in an inline that is
                                            // not a Run, such as a LineBreak, throws and ends the
                                            // search of this file.
                                            if (flowDocument.Document.Blocks.FirstBlock != null)
                                                if (((Run)((Paragraph)flowDocument.Document.Blocks.FirstBlock).Inlines.LastInline).Text.Contains(searchWord))
                                                {
                                                    buttonText[textCounter++, 0] = path;
                                                    break;

                                                }
                                        }
                                        if (flowDocument.Document.Blocks.FirstBlock != null)
                                            alldoc.Blocks.Add(flowDocument.Document.Blocks.FirstBlock);//va badaaz add konim
                                    }
                                }
                            }

                            break;


                    }

                }

            }
            catch
            {
            }

        }
        /// <summary>
        /// Handles clicks on text result buttons; InsertIn attaches it to those alone. Content
        /// holds the resolved path, split on backslashes: segment 5 names the section, segment 6
        /// the subsection or style, and segment 8 the file name. For
        /// C:\a\b\c\d\Instruments\Tar\e\Page2-1.xaml, segment 5 is Instruments, 6 is Tar and 8 is
        /// Page2-1.xaml. The path needs at least nine segments for the Instruments and Music Theory
        /// branches and seven for Style.
        /// </summary>
        void ButtonClick(object sender, EventArgs e)
        {
            // The cast and the check rely on InsertIn setting FileType to "Text" on every button
            // it wires to this handler.
            if (((NewButton)sender).FileType == "Text")
            {
                char[] separator = { '\\' };
                string[] pathParts = ((NewButton)sender).Content.ToString().Split(separator);
                // A section name not listed here leaves the main window unchanged.
                switch (pathParts[5])
                {
                    case "Instruments":

                        // In all three branches textSelect runs before any button state changes,
                        // and btClick records which top-level section is now active.
                        myWindow.textSelect();
                        myWindow.btClick = "Instruments";
                        switch (pathParts[6])
                        {
                            case "Santoor":
                                // Every instrument case makes the same main-window call with the
                                // instrument name and page number. Only the index and button
                                // handed to InstrumetsUserControl.PressedAndUnpressed differ,
                                // running 0 to 10 in the listed order. An unlisted instrument
                                // skips both calls, but the page and visibility steps below still
                                // run.
                                myWindow.PressedAndUnpressed(0, myWindow.btInstruments, pathParts[6], GetPageNumber(pathParts[8]));
                                myWindow.InstrumetsUserControl.PressedAndUnpressed(0, myWindow.InstrumetsUserControl.btSantoor);
                                break;
                            case "Tar":
                                myWindow.PressedAndUnpressed(0, myWindow.btInstruments, pathParts[6], GetPageNumber(pathParts[8]));
                                myWindow.InstrumetsUserControl.PressedAndUnpressed(1, myWindow.InstrumetsUserControl.btTaar);
                                break;
                            case "Setar":
                                myWindow.PressedAndUnpressed(0, myWindow.btInstruments, pathParts[6], GetPageNumber(pathParts[8]));
                                myWindow.InstrumetsUserControl.PressedAndUnpressed(2, myWindow.InstrumetsUserControl.btSettar);
                                break;
                            case "Tonbak":
                                myWindow.PressedAndUnpressed(0, myWindow.btInstruments, pathParts[6], GetPageNumber(pathParts[8]));
                                myWindow.InstrumetsUserControl.PressedAndUnpressed(3, myWindow.InstrumetsUserControl.btTonbak);
                                break;
                            case "Kamanche":
                                myWindow.PressedAndUnpressed(0, myWindow.btInstruments, pathParts[6], GetPageNumber(pathParts[8]));
                                myWindow.InstrumetsUserControl.PressedAndUnpressed(4, myWindow.InstrumetsUserControl.btKamanche);
                                break;
                            case "Ney":
                                myWindow.PressedAndUnpressed(0, myWindow.btInstruments, pathParts[6], GetPageNumber(pathParts[8]));
                                myWindow.InstrumetsUserControl.PressedAndUnpressed(5, myWindow.InstrumetsUserControl.btNey);
                                break;
                            case "Ud":
                                myWindow.PressedAndUnpressed(0, myWindow.btInstruments, pathParts[6], GetPageNumber(pathParts[8]));
                                myWindow.InstrumetsUserControl.PressedAndUnpressed(6, myWindow.InstrumetsUserControl.btUd);
                                break;
                            case "Qanun":
                                myWindow.PressedAndUnpressed(0, myWindow.btInstruments, pathParts[6], GetPageNumber(pathParts[8]));
                                myWindow.InstrumetsUserControl.PressedAndUnpressed(7, myWindow.InstrumetsUserControl.btGhanoon);
                                break;
                            case "Qichak":
                                myWindow.PressedAndUnpressed(0, myWindow.btInstruments, pathParts[6], GetPageNumber(pathParts[8]));
                                myWindow.InstrumetsUserControl.PressedAndUnpressed(8, myWindow.InstrumetsUserControl.btGheichak);
                                break;
                            case "Robab":
                                myWindow.PressedAndUnpressed(0, myWindow.btInstruments, pathParts[6], GetPageNumber(pathParts[8]));
                                myWindow.InstrumetsUserControl.PressedAndUnpressed(9, myWindow.InstrumetsUserControl.btRobab);
                                break;
                            case "Harp":
                                myWindow.PressedAndUnpressed(0, myWindow.btInstruments, pathParts[6], GetPageNumber(pathParts[8]));
                                myWindow.InstrumetsUserControl.PressedAndUnpressed(10, myWindow.InstrumetsUserControl.btChang);
                                break;

                        }

                        // The page digit in the file name picks both the page name and its border
                        // slot, and the two tables run in opposite order, so the slot is 5 minus
                        // the digit. For example, Page2-1.xaml gives digit 2, page Body and slot
                        // 3, and a digit 5 gives Iran and slot 0. A digit outside 1 to 5 gives the
                        // name "" and the index -1.
                        myWindow.InstrumetsUserControl.pageStr = myMaster.PageShow(myWindow.InstrumetsUserControl.pageStr, GetPageName(pathParts[8]), false,
                             myWindow.InstrumetsUserControl.myPageBorder[GetPageNumberByName(GetPageName(pathParts[8]))], ref myWindow.InstrumetsUserControl.myBorder);
                        // The control is made visible only after PageShow has switched its page,
                        // and justFunction runs after that.
                        myWindow.InstrumetsUserControl.Visibility = Visibility.Visible;
                        myWindow.InstrumetsUserControl.justFunction();
                        myWindow.ToolsUseControl.Visibility = Visibility.Hidden;
                        myWindow.StyleUserControl.Visibility = Visibility.Hidden;
                        myWindow.MusicTheoryUserControl.Visibility = Visibility.Hidden;
                        myWindow.SettingsUserControl.Visibility = Visibility.Hidden;

                        // Of the three sections, only Instruments shows btText and btMedia; the
                        // Style and Music Theory branches hide them.
                        myWindow.btText.Visibility = Visibility.Visible;
                        myWindow.btMedia.Visibility = Visibility.Visible;
                        break;

                    // Iranian styles press main-window index 2 and control index 0, while Western
                    // styles use index 1 for both. justFunction gets the style name, the fixed "1"
                    // and the region "Iran" or "West".
                    case "Style":
                        myWindow.textSelect();
                        myWindow.btClick = "MusicStyle";
                        string styleName = pathParts[6];
                        // The case labels must match both the folder names and the keys in
                        // GetbtNumberbyNameStyle character for character, including Renaisance and
                        // Medival.
                        switch (styleName)
                        {
                            case "Qajar":

                                myWindow.PressedAndUnpressed(2, myWindow.btMusicStyle);
                                myWindow.StyleUserControl.PressedAndUnpressed(0, myWindow.StyleUserControl.btQajar);
                                myWindow.StyleUserControl.justFunction("Qajar", "1", "Iran");
                                break;
                            case "Radio":

                                myWindow.PressedAndUnpressed(2, myWindow.btMusicStyle);
                                myWindow.StyleUserControl.PressedAndUnpressed(0, myWindow.StyleUserControl.btRadio);
                                myWindow.StyleUserControl.justFunction("Radio", "1", "Iran");
                                break;
                            case "Return":

                                myWindow.PressedAndUnpressed(2, myWindow.btMusicStyle);
                                myWindow.StyleUserControl.PressedAndUnpressed(0, myWindow.StyleUserControl.btReturn);
                                myWindow.StyleUserControl.justFunction("Return", "1", "Iran");
                                break;
                            case "Pahlavi":

                                myWindow.PressedAndUnpressed(2, myWindow.btMusicStyle);
                                myWindow.StyleUserControl.PressedAndUnpressed(0, myWindow.StyleUserControl.btPahlavi);
                                myWindow.StyleUserControl.justFunction("Pahlavi", "1", "Iran");
                                break;
                            case "Contemporary":

                                myWindow.PressedAndUnpressed(2, myWindow.btMusicStyle);
                                myWindow.StyleUserControl.PressedAndUnpressed(0, myWindow.StyleUserControl.btContemporary);
                                myWindow.StyleUserControl.justFunction("Contemporary", "1", "Iran");
                                break;
                            case "Barok":

                                myWindow.PressedAndUnpressed(1, myWindow.btMusicStyle);
                                myWindow.StyleUserControl.PressedAndUnpressed(1, myWindow.StyleUserControl.btBarok);
                                myWindow.StyleUserControl.justFunction("Barok", "1", "West");
                                break;
                            case "Romantic":

                                myWindow.PressedAndUnpressed(1, myWindow.btMusicStyle);
                                myWindow.StyleUserControl.PressedAndUnpressed(1, myWindow.StyleUserControl.btRomantic);
                                myWindow.StyleUserControl.justFunction("Romantic", "1", "West");
                                break;
                            case "Renaisance":

                                myWindow.PressedAndUnpressed(1, myWindow.btMusicStyle);
                                myWindow.StyleUserControl.PressedAndUnpressed(1, myWindow.StyleUserControl.btRenaissance);
                                myWindow.StyleUserControl.justFunction("Renaisance", "1", "West");
                                break;
                            case "Classic":

                                myWindow.PressedAndUnpressed(1, myWindow.btMusicStyle);
                                myWindow.StyleUserControl.PressedAndUnpressed(1, myWindow.StyleUserControl.btClassic);
                                myWindow.StyleUserControl.justFunction("Classic", "1", "West");
                                break;
                            case "Medival":

                                myWindow.PressedAndUnpressed(1, myWindow.btMusicStyle);
                                myWindow.StyleUserControl.PressedAndUnpressed(1, myWindow.StyleUserControl.btMiddle);
                                myWindow.StyleUserControl.justFunction("Medival", "1", "West");
                                break;
                            case "Century":

                                myWindow.PressedAndUnpressed(1, myWindow.btMusicStyle);
                                myWindow.StyleUserControl.PressedAndUnpressed(1, myWindow.StyleUserControl.btCentury);
                                myWindow.StyleUserControl.justFunction("Century", "1", "West");
                                break;

                        }

                        // The border slot comes from GetbtNumberbyNameStyle, which returns a
                        // string that Convert.ToInt32 parses; Qajar, for example, gives "6" and
                        // slot 6. An unlisted style returns "", which Convert.ToInt32 rejects with
                        // a FormatException.
                        myWindow.StyleUserControl.pageStr = myMaster.PageShow(myWindow.StyleUserControl.pageStr, pathParts[6], false,
                            myWindow.StyleUserControl.myPageBorder[Convert.ToInt32(GetbtNumberbyNameStyle(pathParts[6]))], ref myWindow.StyleUserControl.myBorder);

                        // Slots 0 to 5 are the Western styles, so their row is the one shown.
                        bool isWest = Convert.ToInt32(GetbtNumberbyNameStyle(pathParts[6])) < 6;
                        // The two grids are toggled as a pair, so exactly one region row is
                        // visible.
                        myWindow.StyleUserControl.IranianGrid.Visibility = isWest ? Visibility.Hidden : Visibility.Visible;
                        myWindow.StyleUserControl.westGrid.Visibility = isWest ? Visibility.Visible : Visibility.Hidden;
                        myWindow.StyleUserControl.Visibility = Visibility.Visible;
                        myWindow.InstrumetsUserControl.Visibility = Visibility.Hidden;
                        myWindow.ToolsUseControl.Visibility = Visibility.Hidden;
                        myWindow.MusicTheoryUserControl.Visibility = Visibility.Hidden;
                        myWindow.SettingsUserControl.Visibility = Visibility.Hidden;
                        myWindow.btText.Visibility = Visibility.Hidden;
                        myWindow.btMedia.Visibility = Visibility.Hidden;

                        break;
                    // Each subsection sets subMenuName to its title without spaces, presses
                    // main-window index 1 and the matching control button (indexes 0 to 7 in the
                    // listed order), and opens page "mybt" plus the page number through PageShow.
                    case "Music Theory":


                        myWindow.textSelect();
                        myWindow.btClick = "MusicTheory";
                        // Starts empty, so an unlisted subsection still reaches GetSubMenu and
                        // JustFunction below with "" as the name and with no page opened.
                        string subMenuName = "";
                        switch (pathParts[6])
                        {
                            case "Primary Conceptions":

                                subMenuName = "PrimaryConceptions";
                                myWindow.PressedAndUnpressed(1, myWindow.btMusicTheory);
                                myWindow.MusicTheoryUserControl.PressedAndUnpressed(0, myWindow.MusicTheoryUserControl.btConsept);
                                // Page number n opens page "mybt"+n with border slot n-1. For
                                // example, "3" gives "mybt3" and slot 2, and "14" gives "mybt14"
                                // and slot 13.
                                myWindow.MusicTheoryUserControl.pageStr = myMaster.PageShow("", "mybt" + GetPageNumber(pathParts[8]), myWindow.MusicTheoryUserControl.firstButtonClick,
                                    myWindow.MusicTheoryUserControl.myBorder[Convert.ToInt32(GetPageNumber(pathParts[8])) - 1], ref myWindow.MusicTheoryUserControl.lastBorder);
                                break;

                            case "Music Edit":

                                subMenuName = "MusicEdit";
                                myWindow.PressedAndUnpressed(1, myWindow.btMusicTheory);
                                myWindow.MusicTheoryUserControl.PressedAndUnpressed(1, myWindow.MusicTheoryUserControl.btMusicEdit);
                                myWindow.MusicTheoryUserControl.pageStr = myMaster.PageShow("", "mybt" + GetPageNumber(pathParts[8]), myWindow.MusicTheoryUserControl.firstButtonClick,
                                    myWindow.MusicTheoryUserControl.myBorder[Convert.ToInt32(GetPageNumber(pathParts[8])) - 1], ref myWindow.MusicTheoryUserControl.lastBorder);

                                break;

                            case "Distance":

                                subMenuName = "Distance";
                                myWindow.PressedAndUnpressed(1, myWindow.btMusicTheory);
                                myWindow.MusicTheoryUserControl.PressedAndUnpressed(2, myWindow.MusicTheoryUserControl.btSpace);
                                myWindow.MusicTheoryUserControl.pageStr = myMaster.PageShow("", "mybt" + GetPageNumber(pathParts[8]), myWindow.MusicTheoryUserControl.firstButtonClick,
                                    myWindow.MusicTheoryUserControl.myBorder[Convert.ToInt32(GetPageNumber(pathParts[8])) - 1], ref myWindow.MusicTheoryUserControl.lastBorder);

                                break;

                            case "Rythem":

                                subMenuName = "Rythem";
                                myWindow.PressedAndUnpressed(1, myWindow.btMusicTheory);
                                myWindow.MusicTheoryUserControl.PressedAndUnpressed(3, myWindow.MusicTheoryUserControl.btRythem);
                                myWindow.MusicTheoryUserControl.pageStr = myMaster.PageShow("", "mybt" + GetPageNumber(pathParts[8]), myWindow.MusicTheoryUserControl.firstButtonClick,
                                    myWindow.MusicTheoryUserControl.myBorder[Convert.ToInt32(GetPageNumber(pathParts[8])) - 1], ref myWindow.MusicTheoryUserControl.lastBorder);

                                break;

                            case "Modes":

                                subMenuName = "Modes";
                                myWindow.PressedAndUnpressed(1, myWindow.btMusicTheory);
                                myWindow.MusicTheoryUserControl.PressedAndUnpressed(4, myWindow.MusicTheoryUserControl.btStates);
                                myWindow.MusicTheoryUserControl.pageStr = myMaster.PageShow("", "mybt" + GetPageNumber(pathParts[8]), myWindow.MusicTheoryUserControl.firstButtonClick,
                                    myWindow.MusicTheoryUserControl.myBorder[Convert.ToInt32(GetPageNumber(pathParts[8])) - 1], ref myWindow.MusicTheoryUserControl.lastBorder);

                                break;

                            case "Auxiliary Signs":

                                subMenuName = "AuxiliarySigns";
                                myWindow.PressedAndUnpressed(1, myWindow.btMusicTheory);
                                myWindow.MusicTheoryUserControl.PressedAndUnpressed(5, myWindow.MusicTheoryUserControl.btAuxSigns);
                                myWindow.MusicTheoryUserControl.pageStr = myMaster.PageShow("", "mybt" + GetPageNumber(pathParts[8]), myWindow.MusicTheoryUserControl.firstButtonClick,
                                    myWindow.MusicTheoryUserControl.myBorder[Convert.ToInt32(GetPageNumber(pathParts[8])) - 1], ref myWindow.MusicTheoryUserControl.lastBorder);

                                break;
                            case "Irainian Music Definition":

                                subMenuName = "IrainianMusicDefinition";
                                myWindow.PressedAndUnpressed(1, myWindow.btMusicTheory);
                                myWindow.MusicTheoryUserControl.PressedAndUnpressed(6, myWindow.MusicTheoryUserControl.btIranianStyle);
                                myWindow.MusicTheoryUserControl.pageStr = myMaster.PageShow("", "mybt" + GetPageNumber(pathParts[8]), myWindow.MusicTheoryUserControl.firstButtonClick,
                                    myWindow.MusicTheoryUserControl.myBorder[Convert.ToInt32(GetPageNumber(pathParts[8])) - 1], ref myWindow.MusicTheoryUserControl.lastBorder);

                                break;
                            case "Additional Definition":

                                subMenuName = "AdditionalDefinition";
                                myWindow.PressedAndUnpressed(1, myWindow.btMusicTheory);
                                myWindow.MusicTheoryUserControl.PressedAndUnpressed(7, myWindow.MusicTheoryUserControl.btMusicDesc);
                                myWindow.MusicTheoryUserControl.pageStr = myMaster.PageShow("", "mybt" + GetPageNumber(pathParts[8])
                                    , myWindow.MusicTheoryUserControl.firstButtonClick, myWindow.MusicTheoryUserControl.myBorder[Convert.ToInt32(GetPageNumber(pathParts[8])) - 1],
                                    ref myWindow.MusicTheoryUserControl.lastBorder);

                                break;
                        }
                        // Set only after the PageShow call, so PageShow receives the flag's
                        // earlier value on this click and true on every later one.
                        myWindow.MusicTheoryUserControl.firstButtonClick = true;
                        // GetSubMenu, btClick and JustFunction all take subMenuName, so they must
                        // run after the switch has set it.
                        myWindow.MusicTheoryUserControl.GetSubMenu(subMenuName);
                        myWindow.MusicTheoryUserControl.btClick = subMenuName;
                        // The submenu name is looked up from the section title in segment 6 and
                        // the page number. A pair not listed in GetSubMenuName gives "".
                        myWindow.MusicTheoryUserControl.JustFunction("mybt" + GetPageNumber(pathParts[8]), GetSubMenuName(pathParts[6], GetPageNumber(pathParts[8])), subMenuName);
                        // Music Theory ends with only its own control visible and btText and
                        // btMedia hidden, as in the Style branch.
                        myWindow.InstrumetsUserControl.Visibility = Visibility.Hidden;
                        myWindow.ToolsUseControl.Visibility = Visibility.Hidden;
                        myWindow.StyleUserControl.Visibility = Visibility.Hidden;
                        myWindow.MusicTheoryUserControl.Visibility = Visibility.Visible;
                        myWindow.SettingsUserControl.Visibility = Visibility.Hidden;
                        myWindow.btText.Visibility = Visibility.Hidden;
                        myWindow.btMedia.Visibility = Visibility.Hidden;
                        break;
                }

            }
        }
        /// <summary>
        /// Maps a Music Theory section title and a page number to a submenu key by exact string
        /// match, section first and then number. Numbers are compared as text, so "07" from a file
        /// named Page07-1 would not match "7".
        /// </summary>
        string GetSubMenuName(string pageName, string subMenuNumber)
        {
            switch (pageName)
            {
                case "Primary Conceptions":
                    switch (subMenuNumber)
                    {
                        case "1":
                            return "Voice";

                        case "2":
                            return "Frequency";

                        case "3":
                            return "Shake1";

                        case "4":
                            return "Shake2";

                        case "5":
                            return "Music";

                        case "6":
                            return "Note";
                    }
                    break;
                case "Music Edit":
                    switch (subMenuNumber)
                    {
                        case "1":
                            return "Edit";

                        case "2":
                            return "Alphabet";

                        case "3":
                            return "Staff";

                        case "4":
                            return "Key";

                        case "5":
                            return "Additional";

                        case "6":
                            return "SoundLimit";
                    }
                    break;
                case "Rythem":

                    switch (subMenuNumber)
                    {
                        case "1":
                            return "TimeCost";

                        case "2":
                            return "TimeDivision";

                        case "3":
                            return "Silent";

                        case "4":
                            return "DotedNote";

                        case "5":
                            return "Scale";

                        case "6":
                            return "ScaleCapacity";

                        case "7":
                            return "Hit";

                        case "8":
                            return "ScaleDiverse";

                        case "9":
                            return "ScaleShortage";

                        case "10":
                            return "RythemDefinition";

                        case "11":
                            return "BlendScale";
                    }
                    break;
                case "Distance":
                    switch (subMenuNumber)
                    {
                        case "1":
                            return "Step";

                        case "2":
                            return "Distance";

                        case "3":
                            return "Jump";

                        case "4":
                            return "BlendDistance";

                        case "5":
                            return "HDistances";

                    }
                    break;
                case "Modes":

                    switch (subMenuNumber)
                    {
                        case "1":
                            return "Injunction";

                        case "2":
                            return "Sankop";

                        case "3":
                            return "AntiHit";

                        case "4":
                            return "PScale";

                        case "5":
                            return "3to2";

                    }
                    break;
                case "Auxiliary Signs":

                    switch (subMenuNumber)
                    {
                        case "1":
                            return "Signs";

                        case "2":
                            return "Acciacatura";

                        case "3":
                            return "Gazesh";

                        case "4":
                            return "Triple";

                        case "5":
                            return "AuxiliarySigns";

                        case "6":
                            return "Sequence";

                        case "7":
                            return "Sequence2";

                        case "8":
                            return "SimpleBack";

                        case "9":
                            return "VariedBack";
                    }

                    break;
                case "Irainian Music Definition":

                    switch (subMenuNumber)
                    {
                        case "1":
                            return "Dang";

                        case "2":
                            return "Complete Round";

                        case "3":
                            return "Gusheh";

                        case "4":
                            return "Dastgah";

                        case "5":
                            return "7Dastgah";

                        case "6":
                            return "ChangeDastgah";

                        case "7":
                            return "Iraian Mold";

                    }

                    break;
                case "Additional Definition":

                    switch (subMenuNumber)
                    {
                        case "1":
                            return "Naghmeh";

                        case "2":
                            return "Instrument";

                        case "3":
                            return "MakingMusic";

                        case "4":
                            return "Sing";

                        case "5":
                            return "Singing Music";

                        case "6":
                            return "Orchestra And Band";

                        case "7":
                            return "EInstrument";

                        case "8":
                            return "Single Sound Music";

                        case "9":
                            return "Multi Sound Music";

                        case "10":
                            return "Solo Playing and Singing";

                        case "11":
                            return "Playing and singing together";

                        case "12":
                            return "Two and multi playing";

                        case "13":
                            return "Improvised Singing and playing";

                        case "14":
                            return "Music Usage";

                        case "15":
                            return "Harmony";

                        case "16":
                            return "AChord";

                        case "17":
                            return "4Part";

                        case "18":
                            return "ChordLink";

                    }
                    break;
            }
            // Reached both for an unknown section and for a known section with an unlisted number,
            // since each inner switch falls to its break.
            return "";
        }
        /// <summary>
        /// Gives the index into InstrumetsUserControl.myPageBorder for a page name from
        /// GetPageName. An empty or unknown name falls through to -1.
        /// </summary>
        int GetPageNumberByName(string pageName)
        {
            switch (pageName)
            {
                case "Iran":

                    return 0;


                case "Relation":

                    return 1;


                case "Play":

                    return 2;


                case "Body":

                    return 3;


                case "History":

                    return 4;

            }
            return -1;
        }
        string GetPageName(string fileName)
        {
            // Reads the single character just before the last '-', so only one digit counts:
            // "Page14-1.xaml" gives "4" and so "Relation". A name with no '-', or with '-' first,
            // gives Substring a negative start, which throws ArgumentOutOfRangeException.
            string pageStr = fileName.Substring(fileName.LastIndexOf('-') - 1, 1);
            // Digits 1 to 5 map to History, Body, Play, Relation and Iran, the reverse of
            // GetPageNumberByName's order. Any other character gives "".
            switch (pageStr)
            {
                case "1":

                    return "History";

                case "2":

                    return "Body";

                case "3":

                    return "Play";

                case "4":

                    return "Relation";

                case "5":

                    return "Iran";
            }
            return "";
        }
        /// <summary>
        /// Maps a style name to its button slot as a string: the six Western styles take "0" to "5"
        /// and the five Iranian ones "6" to "10". Callers parse it with Convert.ToInt32 for both
        /// the border index and the Western test, and unlisted names give "".
        /// </summary>
        string GetbtNumberbyNameStyle(string styleName)
        {
            switch (styleName)
            {
                case "Barok":

                    return "0";


                case "Classic":

                    return "1";


                case "Medival":

                    return "2";


                case "Renaisance":

                    return "3";


                case "Romantic":

                    return "4";


                case "Century":

                    return "5";

                case "Qajar":

                    return "6";

                case "Pahlavi":

                    return "7";

                case "Radio":

                    return "8";

                case "Return":

                    return "9";

                case "Contemporary":

                    return "10";
            }
            return "";
        }
        /// <summary>
        /// Returns the whole number just before the last '-' in fileName. For example,
        /// "Page14-1.xaml" gives "14" and "a7-b" gives "7".
        /// </summary>
        string GetPageNumber(string fileName)
        {

            // If fileName has no '-', LastIndexOf returns -1 and Substring(0, -1) throws
            // ArgumentOutOfRangeException; ButtonClick does not catch it.
            string pageStr = fileName.Substring(0, fileName.LastIndexOf('-'));
            // TrimEnd strips the trailing digit run, so the trimmed length is where that run
            // starts. For "Intro12", the trimmed "Intro" has length 5 and Substring(5) gives "12".
            // With no digits before the '-', the result is "".
            return pageStr.Substring(pageStr.TrimEnd("0123456789".ToCharArray()).Length);
        }
        /// <summary>
        /// Turns the filled rows of the three result arrays into controls: images go to
        /// ImageListBox, Button rows to AudioListBox, and text paths to TextListBox. It reads rows
        /// 0 to counter-1 only, so it must run after SearchXML, and calling it twice would add
        /// every item again.
        /// </summary>
        void InsertIn()
        {

            for (int i = 0; i < imageCounter; ++i)
            {
                // Each image gets a hand cursor, its tooltip text and the handler that opens it in
                // a PlayerWindow. The two branches below differ in the path handed to
                // GetImageSource and in logging.
                Image myImage = new Image();
                myImage.Cursor = System.Windows.Input.Cursors.Hand;
                if (!File.Exists(MasterClass.GetRealPath(imageTooltip[i, 1])))
                {
                    string path = MasterClass.GetRealPath(imageTooltip[i, 1]);
                    myImage.Source = myMaster.GetImageSource(path);
                    myImage.ToolTip = imageTooltip[i, 0];
                    myImage.MouseLeftButtonUp += myImage_MouseLeftButtonUp;
                    if (myImage.Source != null)
                        myMaster.Logger(path);

                }
                else
                {
                    myImage.Source = myMaster.GetImageSource(MasterClass.GetContentPath() + imageTooltip[i, 1]);
                    myImage.ToolTip = imageTooltip[i, 0];
                    myImage.MouseLeftButtonUp += myImage_MouseLeftButtonUp;
                }
                // Images are added in the order SearchXML found them, whatever GetImageSource
                // returned.
                ImageListBox.Children.Add(myImage);
            }
            // Every Button row gets the same style, font and hand cursor. No Click handler is
            // attached in this loop.
            for (int i = 0; i < buttonCounter; ++i)
            {
                NewButton myButton = new NewButton();
                myButton.Style = (Style)this.Resources["ButtonStyleAudio"];
                myButton.FontFamily = new System.Windows.Media.FontFamily("B Nazanin");
                myButton.Cursor = System.Windows.Input.Cursors.Hand;
                // Rows with Type "Audio" and all other rows are filled the same way, and both go
                // to AudioListBox; FileType carries the row's Type.
                if (buttonDesc[i, 3] == "Audio")
                {
                    // The only difference between these two branches is that a path not found on
                    // disk is also passed to Logger.
                    if (!File.Exists(MasterClass.GetRealPath(buttonDesc[i, 1])))
                    {
                        myButton.FilePath = MasterClass.GetRealPath(buttonDesc[i, 1]);
                        myMaster.Logger(myButton.FilePath);
                        myButton.FileType = buttonDesc[i, 3];
                        myButton.ImagePath = buttonDesc[i, 2];
                        myButton.Content = buttonDesc[i, 0];
                        myButton.FlowDirection = FlowDirection.RightToLeft;
                    }
                    else
                    {

                        myButton.FilePath = MasterClass.GetRealPath(buttonDesc[i, 1]);
                        myButton.FileType = buttonDesc[i, 3];
                        myButton.ImagePath = buttonDesc[i, 2];
                        myButton.Content = buttonDesc[i, 0];
                        myButton.FlowDirection = FlowDirection.RightToLeft;

                    }
                    AudioListBox.Children.Add(myButton);
                }
                else
                {
                    if (!File.Exists(MasterClass.GetRealPath(buttonDesc[i, 1])))
                    {
                        myButton.FilePath = MasterClass.GetRealPath(buttonDesc[i, 1]);
                        myMaster.Logger(myButton.FilePath);
                        myButton.FileType = buttonDesc[i, 3];
                        myButton.ImagePath = buttonDesc[i, 2];
                        myButton.Content = buttonDesc[i, 0];
                        myButton.FlowDirection = FlowDirection.RightToLeft;
                    }
                    else
                    {
                        myButton.FilePath = MasterClass.GetRealPath(buttonDesc[i, 1]);
                        myButton.FileType = buttonDesc[i, 3];
                        myButton.ImagePath = buttonDesc[i, 2];
                        myButton.Content = buttonDesc[i, 0];
                        myButton.FlowDirection = FlowDirection.RightToLeft;
                    }
                    AudioListBox.Children.Add(myButton);
                }
            }
            // Text buttons carry the full resolved path as their visible Content, which
            // ButtonClick later splits to navigate.
            for (int i = 0; i < textCounter; ++i)
            {
                NewButton myButton = new NewButton();
                myButton.Style = (Style)this.Resources["ButtonStyleAudio"];
                myButton.FontFamily = new System.Windows.Media.FontFamily("B Nazanin");
                myButton.Cursor = System.Windows.Input.Cursors.Hand;
                myButton.Content = buttonText[i, 0];
                myButton.FileType = "Text";
                TextListBox.Children.Add(myButton);
                myButton.Click += new RoutedEventHandler(ButtonClick);
            }
        }
        /// <summary>
        /// Opens the clicked image in a PlayerWindow. The main window gets a forced wait cursor
        /// while the player is built, and it is reset to an arrow at the end.
        /// </summary>
        void myImage_MouseLeftButtonUp(object sender, EventArgs e)
        {



            // This instance is closed below before it is ever shown; the one built afterwards is
            // the one displayed.
            PlayerWindow myWindow2 = new PlayerWindow(true, myWindow);
            if (myWindow != null)
            {
                myWindow.Cursor = System.Windows.Input.Cursors.Wait;
                myWindow.ForceCursor = true;
            }
            if (myWindow2 != null)
            {
                myWindow2.Close();
            }
            myWindow2 = new PlayerWindow(true, myWindow);
            // The player reuses the clicked Image's Source and shows its ToolTip, the search-hit
            // tooltip text, as the title.
            myWindow2.ImageDisplay.Source = ((Image)sender).Source;
            myWindow2.lbTitle.Content = ((Image)sender).ToolTip;
            myWindow2.ImageDisplay.Visibility = Visibility.Visible;
            // The image view is shown and the media element hidden, so the player acts as an image
            // viewer.
            myWindow2.MainMedia.Visibility = Visibility.Hidden;

            // Show, Activate and Focus bring the new window to the front without making it modal,
            // so this search window stays usable.
            myWindow2.Show();
            myWindow2.Activate();
            myWindow2.Focus();

            // The main window keeps a reference to this player in myMedia.
            myWindow.myMedia = myWindow2;
            myWindow.Cursor = System.Windows.Input.Cursors.Arrow;
            myWindow.ForceCursor = false;
        }
    }
}
