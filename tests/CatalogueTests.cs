using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ObroMex (WPF) does not run here; these read the catalogue it ships the way its pages and
    /// search read it.
    /// </summary>
    public class CatalogueTests
    {
        private static readonly string Data = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "002_ObroMex", "data");

        private static XmlDocument Load(string name)
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(Data, name));
            return doc;
        }

        private static string Local(string src)
        {
            return Path.Combine(Data, src.TrimStart('\\').Replace('\\', Path.DirectorySeparatorChar));
        }

        [Theory]
        [InlineData("Data2.xml")]
        [InlineData("Sydafen.xml")]
        public void EveryFileTheCatalogueNamesShipsAndOnlyPagesSearchCanOpenHaveTwoParagraphs(string catalogue)
        {
            foreach (XmlAttribute src in Load(catalogue).SelectNodes("//@src|//@imageSrc"))
            {
                Assert.True(File.Exists(Local(src.Value)), src.Value);
                if (src.OwnerElement.Name == "Text")
                {
                    var page = new XmlDocument();
                    page.Load(Local(src.Value));
                    // Search opens a text result from the parts of its full path.
                    string[] parts = (@"C:\Program Files\ObroMex" + src.Value).Split('\\');
                    // Search lists only pages of two or more paragraphs, and has no case for Other.
                    if (parts[6] == "Other")
                        Assert.Equal(1, page.GetElementsByTagName("Paragraph").Count);
                    else
                        Assert.True(page.GetElementsByTagName("Paragraph").Count >= 2, src.Value);
                    Assert.Contains(parts[5], new[] { "Instruments", "Style", "Music Theory", "Info" });
                    Assert.True(char.IsDigit(parts[8][parts[8].LastIndexOf('-') - 1]), src.Value);
                }
            }
        }

        [Fact]
        public void EveryTopicAButtonOpensHasItsPages()
        {
            XmlDocument doc = Load("Data2.xml");
            foreach (string instrument in new[] { "Santoor", "Tar", "Setar", "Tonbak", "Kamanche", "Ney", "Ud", "Qanun", "Qichak", "Robab", "Harp" })
                Assert.Equal(new[] { "1", "2", "3", "4", "5" }, doc.SelectNodes("//" + instrument + "/*/Page/@Title").Cast<XmlNode>().Select(t => t.Value));
            Assert.Equal(37, doc.SelectNodes("//Other/*/Page").Count);
            foreach (string style in new[] { "Barok", "Classic", "Medival", "Renaisance", "Romantic", "Century", "Qajar", "Pahlavi", "Radio", "Return", "Contemporary" })
                Assert.NotNull(doc.SelectSingleNode("//" + style + "/*/Page[@Title='1']"));
            foreach (string category in new[] { "PrimaryConceptions", "MusicEdit", "Distance", "Rythem", "Modes", "AuxiliarySigns", "IrainianMusicDefinition", "AdditionalDefinition" })
                Assert.InRange(doc.SelectNodes("//" + category + "/*/Page[@Title and @FaTitle]").Count, 1, 18);
            Assert.Equal(2, doc.SelectNodes("//Ud/*/Page/Image[starts-with(@Title, 'Image')]").Count);
            Assert.Equal(new[] { "Audio", "Video" }, doc.SelectNodes("//Ud/*/Page/Button/@Type").Cast<XmlNode>().Select(t => t.Value));
            foreach (string topic in new[] { "Soutazin", "Sydafen", "Masters", "Resources" })
                Assert.NotNull(Load("Sydafen.xml").SelectSingleNode("//" + topic + "/*/Page[@Title='1']/Text"));
        }
    }
}
