/*
 * Reads key/value settings from an XML file under the working path. IsUserHaveSettings must run
 * first and return true, because it loads the file into myXmlDocument, which GetNode(string) and
 * GetFontSize read; until then myXmlDocument is null. Each setting is a child of the root element
 * with Key and Value attributes, and a lookup returns the value of the first child whose trimmed
 * Key matches. SetDefault, CorrectFontName and GetFontSize turn raw values into usable ones.
 */
using System;
using System.Xml ;
using System.IO;
using System.Windows;

namespace ObroMex
{
    /// <summary>
    /// Reads user settings from GetWorkingPath() + "\ObroMex\UserSettings.xml".
    /// </summary>
    class UserClass
    {
        XmlDocument myXmlDocument;


        //check if user settings is saved
        public bool IsUserHaveSettings()
        {
            if (File.Exists(MasterClass.GetWorkingPath() + "\\ObroMex\\UserSettings.xml"))
            {
                myXmlDocument = new XmlDocument();
                // With XmlResolver set to null, the loader does not resolve external entities or
                // DTDs referenced by the file.
                myXmlDocument.XmlResolver = null;
               myXmlDocument.Load(MasterClass.GetWorkingPath() + "\\ObroMex\\UserSettings.xml");
                return true;
            }

            return false;
        }

        public object SetDefault(object  firstOBJ, object  secondOBJ)
        {
            if (firstOBJ == null)
            {
                return secondOBJ;
            }
            else
            {
                // An object whose string form is empty, such as the "" that GetNode returns, also
                // falls back to secondOBJ.
                if (firstOBJ.ToString().Length <= 0)
                {
                    return secondOBJ;
                }

                return firstOBJ;
            }
        }


        //correct the FontName by adding the "B " prefix
        public string CorrectFontName(string fontName)
        {
            if (fontName != null && fontName.Length > 0)
            {
                if (fontName != "Tahoma")
                {
                    return fontName.Insert(0, "B ");
                }
                else
                {
                    return fontName;
                }
            }
            else
            {
                return fontName;
            }
        }

        //get the set value of a node,which is saved in xmlDocument    
        public string GetNode(XmlNode xNode, string tagName)
        {

            try
            {
                if (xNode.HasChildNodes)
                {
                    XmlNodeList xNodeList = xNode.ChildNodes;

                    for (int i = 0; i < xNodeList.Count; i++)
                    {

                        // A child without a Key or Value attribute throws here, and the catch
                        // below then ends the whole search with an empty result instead of moving
                        // on to the next child.
                        if (xNode.ChildNodes[i].Attributes["Key"].Value.ToString().Trim() == tagName)
                        {
                            return xNode.ChildNodes[i].Attributes["Value"].Value.ToString();
                        }

                    }
                }
            }
            catch
            {
            }

            return "";
        }

        public string GetNode(string tagName)
        {
            return GetNode(myXmlDocument.DocumentElement, tagName);
        }

        //adjust the font size by the saved size setting
        public double GetFontSize(string fontSize)
        {
            if (GetNode("FontSize").Length > 0)
            {
                double newSize = 0;

                switch (GetNode("FontSize"))
                {
                    case "Small":
                        newSize = -2;
                        break;
                    case "Large":
                        newSize = 2;
                        break;
                    case "Very Large":
                        newSize = 4;
                        break;

                }
                return Convert.ToDouble(fontSize) + newSize;

            }
            else
            {
                return Convert.ToDouble(fontSize);
            }

        }
    }
}
