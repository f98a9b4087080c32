/*
 * Tests that run FlexWikiImporter.exe as a separate program against a FlexWiki.Server that serves
 * HTML files from a folder, with the farm's content file as the import target. The Import helpers
 * write each topic version as a file, serve them on the farm's port for the duration of one
 * importer run, and return its console output along with the farm content afterwards. The tests
 * then read the items of the Wiki Pages list to check which versions were kept and how each link
 * was rewritten. A run with no server checks that an unreachable wiki imports nothing.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Xunit;

namespace Parts.Tests
{
    public class FlexWikiImporterTests
    {
        /// <summary>
        /// A farm whose wiki library, with versioning and a WikiField note, sits on the /wiki
        /// subweb.
        /// </summary>
        private const string WikiWeb = "<Farm Url=\"http://127.0.0.1:8080\"><Site Url=\"/\"><Web Url=\"/\" Title=\"Home\"><Web Url=\"/wiki\" Title=\"Wiki\">"
            + "<List Title=\"Wiki Pages\" Url=\"Wiki Pages\" EnableVersioning=\"true\"><Field Name=\"WikiField\" Type=\"Note\" /></List></Web></Web></Site></Farm>";
        /// <summary>
        /// The same library on the root web, for imports whose target web path is empty.
        /// </summary>
        private const string RootWiki = "<Farm Url=\"http://127.0.0.1:8080\"><Site Url=\"/\"><Web Url=\"/\" Title=\"Wiki\">"
            + "<List Title=\"Wiki Pages\" Url=\"Wiki Pages\" EnableVersioning=\"true\"><Field Name=\"WikiField\" Type=\"Note\" /></List></Web></Site></Farm>";

        /// <summary>
        /// Serves the topics (path "Topic/version" to HTML, in the namespace Wiki; {url} is the
        /// FlexWiki stand-in's URL) and imports them into the /wiki web with the given count.
        /// </summary>
        private static string Import(int versions, out XElement content, params string[] topics)
        {
            // The target URL matches the farm's Url attribute and its /wiki web.
            return Import(WikiWeb, "http://127.0.0.1:8080/wiki", versions, out content, topics);
        }

        /// <summary>
        /// The same on the given farm, into the wiki site at the given URL.
        /// </summary>
        private static string Import(string wikiFarm, string wikiUrl, int versions, out XElement content, params string[] topics)
        {
            using (Farm farm = new Farm(wikiFarm))
            {
                // The farm's free port serves the FlexWiki stand-in; the SharePoint host is not started.
                string url = "http://127.0.0.1:" + farm.Port;
                // The topics array alternates path and HTML, so the loop steps by two; e.g.
                // "HomePage/2026-12-01" becomes folder\Wiki\HomePage\2026-12-01.html.
                string folder = Programs.NewFolder();
                for (int i = 0; i < topics.Length; i += 2)
                {
                    string file = Path.Combine(folder, "Wiki", topics[i] + ".html");
                    // The topic name becomes a subfolder holding one file per version, and it must
                    // exist before the write.
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllText(file, topics[i + 1].Replace("{url}", url));
                }
                string output;
                // The server runs only for the importer call; the arguments are the wiki base URL,
                // the namespace Wiki, the target URL and the version count.
                using (new FlexWiki.Server(farm.Port, folder))
                    output = Programs.Run("FlexWikiImporter.exe", url + " Wiki " + wikiUrl + " " + versions, Programs.Folder, farm.ContentPath);
                // Content is read after the run so it holds what the importer wrote.
                content = farm.Content;
                return output;
            }
        }

        private static XElement Page(XElement content, string file)
        {
            return content.XPathSelectElement("//List[@Title='Wiki Pages']/Item[@File='" + file + "']");
        }

        [Fact]
        public void ImportsEachTopicWithItsLastVersionsOldestFirst()
        {
            XElement content;
            // With two versions asked for, TopicOne's three versions shrink to its last two, while
            // HomePage is imported under the name Home.
            string output = Import(2, out content,
                "HomePage/2026-12-01", "<p>See <a href=\"/default.aspx/Wiki/TopicOne.html\">one</a></p>",
                "TopicOne/2026-12-01", "first",
                "TopicOne/2026-12-02", "second",
                "TopicOne/2026-12-03", "third, <a href=\"/default.aspx/Wiki.HomePage\">home</a>",
                "TopicTwo/2026-12-01", "<a title=\"Click here to create this topic\" class=\"create\" href=\"/wikiedit.aspx?topic=Wiki.NewTopic&return=Wiki.TopicTwo\">NewTopic</a>");

            Assert.Contains("Processing topic Home:", output);
            Assert.Contains("\tVer: 2026-12-03 migrated!", output);
            Assert.Equal(new[] { "Home.aspx", "TopicOne.aspx", "TopicTwo.aspx" },
                content.XPathSelectElements("//List[@Title='Wiki Pages']/Item").Select(i => (string)i.Attribute("File")));
            // "first" is dropped; the remaining versions are stored oldest first, and the
            // Wiki.HomePage link becomes an unquoted ms-wikilink to Home.aspx in the library.
            Assert.Equal(new[] { "second", "third, <a class=ms-wikilink href=\"/wiki/Wiki Pages/Home.aspx\">home</a>" },
                Page(content, "TopicOne.aspx").XPathSelectElements("Version/F[@N='WikiField']").Select(f => f.Value));
            // A page with one version is checked through the item's own WikiField rather than its
            // Version elements.
            Assert.Equal("<p>See <a class=ms-wikilink href=\"/wiki/Wiki Pages/TopicOne.aspx\">one</a></p>", Page(content, "Home.aspx").XPathSelectElement("F[@N='WikiField']").Value);
            // A create-this-topic link becomes a plain wiki link to the page it would have
            // created, losing its title and class.
            Assert.Equal("<a class=ms-wikilink href=\"/wiki/Wiki Pages/NewTopic.aspx\">NewTopic</a>", Page(content, "TopicTwo.aspx").XPathSelectElement("F[@N='WikiField']").Value);
        }

        [Fact]
        public void RewritesEachLinkFormToTheLibrarysPages()
        {
            XElement content;
            // Covers each link form: absolute and relative, with and without .html, the dotted
            // Wiki.PageE, both create links, and one into another namespace.
            Import(1, out content, "HomePage/1",
                "<a href=\"{url}/default.aspx/Wiki/PageA.html\">A</a> <a href=\"{url}/default.aspx/Wiki/PageB\">B</a> "
                + "<a href=\"/default.aspx/Wiki/PageC.html\">C</a> <a href=\"/default.aspx/Wiki/PageD\">D</a> "
                + "<a href=\"{url}/default.aspx/Wiki.PageE\">E</a> <a href=\"/default.aspx/Wiki.HomePage\">Home page</a> "
                + "<a title=\"Click here to create this topic\" class=\"create\" href=\"{url}/wikiedit.aspx?topic=Wiki.PageG&return=Wiki.HomePage\">PageG</a> "
                + "<a title=\"Click here to create this topic\" class=\"create\" href=\"/wikiedit.aspx?topic=Wiki.PageH&return=Wiki.HomePage\">PageH</a> "
                + "<a href=\"/default.aspx/Other/PageX.html\">X</a>");

            string link = "<a class=ms-wikilink href=\"/wiki/Wiki Pages/{0}.aspx\">{1}</a>";
            // Every Wiki link maps to PageName.aspx, Wiki.HomePage to Home, and only the Other
            // namespace link is kept verbatim.
            Assert.Equal(string.Join(" ", string.Format(link, "PageA", "A"), string.Format(link, "PageB", "B"), string.Format(link, "PageC", "C"),
                string.Format(link, "PageD", "D"), string.Format(link, "PageE", "E"), string.Format(link, "Home", "Home page"),
                string.Format(link, "PageG", "PageG"), string.Format(link, "PageH", "PageH"), "<a href=\"/default.aspx/Other/PageX.html\">X</a>"),
                Page(content, "Home.aspx").XPathSelectElement("F[@N='WikiField']").Value);
        }

        /// <summary>
        /// One row targets an https subweb, the other an http root web.
        /// </summary>
        [Theory]
        [InlineData("https://127.0.0.1:8080/wiki", "/wiki")]
        [InlineData("http://127.0.0.1:8080", "")]
        public void LinksPointAtTheLibraryOfAnHttpsOrRootWikiSite(string wikiUrl, string web)
        {
            XElement content;
            // An empty web path selects the root farm, so the expected link starts with "/Wiki
            // Pages"; the https scheme does not show in the link, which keeps only the path.
            Import(web.Length == 0 ? RootWiki : WikiWeb, wikiUrl, 1, out content, "HomePage/1", "<p>See <a href=\"/default.aspx/Wiki/TopicOne.html\">one</a></p>");

            Assert.Equal("<p>See <a class=ms-wikilink href=\"" + web + "/Wiki Pages/TopicOne.aspx\">one</a></p>", Page(content, "Home.aspx").XPathSelectElement("F[@N='WikiField']").Value);
        }

        [Fact]
        public void AFlexWikiWhereNothingAnswersEndsTheRun()
        {
            using (Farm farm = new Farm(WikiWeb))
            {
                // No FlexWiki.Server is started here, so nothing answers on the port.
                string output = Programs.Run("FlexWikiImporter.exe", "http://127.0.0.1:" + farm.Port + " Wiki http://127.0.0.1:8080/wiki 2", Programs.Folder, farm.ContentPath);

                Assert.Contains("Unable to retrieve some/all the FlexWiki topics.", output);
                // The failed fetch must leave the library empty.
                Assert.Empty(farm.Content.XPathSelectElements("//List[@Title='Wiki Pages']/Item"));
            }
        }
    }
}
