/*
 * Renders the BRILARIA.WebControls.General web parts on the home page of a sample farm and asserts
 * what each user sees. NewFarm builds the site XML with users, groups, lists, subwebs and optional
 * audit entries. Part writes the markup for one part and its properties, and Updated writes audit
 * events. Text cuts the visible text of one part out of the returned HTML. Some tests point
 * farm.Root at a web root from NewWebRoot to load test parts or change the server culture, or they
 * edit farm.Content and save it before the next request. FilterValuesConsumer is a test part that
 * receives the filter values of the RSS selector.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Xml.Linq;
using Microsoft.SharePoint.WebPartPages;
using Xunit;

namespace Parts.Tests
{
    public class GeneralTests
    {
        /// <summary>
        /// Dates are relative to now in the sortable "s" form, e.g. -0.5 gives twelve hours ago as
        /// yyyy-MM-ddTHH:mm:ss; the invariant culture keeps that form on any machine.
        /// </summary>
        private static string Day(double days)
        {
            return DateTime.Now.AddDays(days).ToString("s", CultureInfo.InvariantCulture);
        }

        private static string Item(int id, string author, double created, string fields = "", string attributes = "", string children = "")
        {
            // Modified equals Created, the author uses the "id;#Name" form, attributes go into the
            // Item tag and children such as replies come after the fields.
            return "<Item ID='" + id + "' " + attributes + "><F N='Author'>" + author + "</F><F N='Created'>" + Day(created) + "</F><F N='Modified'>" + Day(created) + "</F>" + fields + children + "</Item>";
        }

        internal static string Part(string id, string type, params string[] properties)
        {
            // Each property splits at its first '=', so "DaysBack=-1" gives the name DaysBack and
            // the value -1, and later '=' signs stay in the value.
            return "<WebPart Id='" + id + "' Type='BRILARIA.WebControls.General." + type + ", BRILARIA.WebControls.General'>"
                + string.Concat(properties.Select(p => "<Property Name='" + p.Split('=')[0] + "'>" + p.Substring(p.IndexOf('=') + 1) + "</Property>")) + "</WebPart>";
        }

        /// <summary>
        /// A site whose home web has news, documents and a discussion board, with a subsite that
        /// its members may open and one that only the owners may; the home page holds the parts.
        /// </summary>
        internal static Farm NewFarm(string parts, string audit = "", string boardView = "<View Title='Subject'><Query><OrderBy><FieldRef Name='DiscussionLastUpdated' Ascending='FALSE' /></OrderBy></Query></View>")
        {
            // These ids match the User elements for alice and bob.
            const string Alice = "2;#Alice", Bob = "3;#Bob";
            // Board holds two threads: Kickoff, with a reply from Bob nested in its folder and
            // updated half a day ago, and Budget, with no reply, last updated two days ago. The
            // audit entries go inside Site after the root web.
            return new Farm(@"<Farm><Site Url='/'>
  <User Id='1' Login='admin' Name='Admin' SiteAdmin='true' /><User Id='2' Login='alice' Name='Alice' /><User Id='3' Login='bob' Name='Bob' />
  <Group Id='1' Name='Members'><Member Id='2' /><Member Id='3' /></Group><Group Id='2' Name='Owners'><Member Id='1' /></Group>
  <Web Url='/' Title='Home' Author='1' Created='2026-01-01T00:00:00'><Role Group='Members' Level='Contribute' />
    <List Title='News' Url='Lists/News' TemplateType='104'>" + Item(1, Alice, -3, "<F N='Title'>Old news</F>") + Item(2, Bob, -1, "<F N='Title'>Fresh news</F>") + @"</List>
    <List Title='Documents' Url='Documents' TemplateType='101'>" + Item(1, Alice, -3, "", "File='plan.docx'") + Item(2, "1;#Admin", -2, "", "File='home.aspx'") + @"</List>
    <List Title='Board' Url='Lists/Board' TemplateType='108' Author='1' Created='2026-11-01T00:00:00'><Field Name='DiscussionLastUpdated' Type='DateTime' />" + boardView
        + Item(1, Alice, -3, "<F N='Title'>Kickoff</F><F N='DiscussionLastUpdated'>" + Day(-0.5) + "</F>", "Folder='Kickoff'", Item(2, Bob, -0.5))
        + Item(3, Bob, -2, "<F N='Title'>Budget</F><F N='DiscussionLastUpdated'>" + Day(-2) + "</F>", "Folder='Budget'") + @"</List>
    <Page Url='default.aspx'>" + parts + @"</Page>
    <Web Url='/projects' Title='Projects' Author='2' Created='2026-06-01T00:00:00'><Page Url='default.aspx' />
      <List Title='Files' Url='Files' TemplateType='101'>" + Item(1, Alice, -1, "", "File='spec.docx'") + @"</List></Web>
    <Web Url='/private' Title='Private' Author='1' Created='2026-07-01T00:00:00'><Role Group='Owners' Level='Full Control' /><Page Url='default.aspx' />
      <List Title='Files' Url='Files' TemplateType='101'>" + Item(1, "1;#Admin", -1, "", "File='salaries.xlsx'") + @"</List></Web>
  </Web>" + audit + "</Site></Farm>");
        }

        private static string Updated(string location, int times)
        {
            // Repeats the same Update event times; the ItemId comes from SPGuid of the location,
            // so equal locations share one id. Each event is dated one day ago and has user 2.
            return string.Concat(Enumerable.Repeat("<Audit Event='Update' ItemType='Document' ItemId='" + SPGuid(location) + "' Location='" + location + "' User='2' Occurred='" + Day(-1) + "' />", times));
        }

        private static Guid SPGuid(string text)
        {
            // MD5 yields exactly the sixteen bytes a Guid needs, so the same text always gives the
            // same id.
            return new Guid(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(text)));
        }

        /// <summary>
        /// A web root with the host's bin folder, the tests' own parts and the host's web.config
        /// as the given function changes it.
        /// </summary>
        internal static string NewWebRoot(Func<string, string> config)
        {
            string root = Programs.NewFolder();
            Directory.CreateDirectory(Path.Combine(root, "bin"));
            Directory.CreateDirectory(Path.Combine(root, "_vti_bin"));
            // The host's web.config passes through the given function, so a test can alter it or
            // leave it as is.
            File.WriteAllText(Path.Combine(root, "web.config"), config(File.ReadAllText(Path.Combine(Farm.WebRoot, "web.config"))));
            // The *.Tests.dll files let the host load test parts such as FilterValuesConsumer, and
            // the xunit assemblies come along with them; existing copies are overwritten.
            foreach (string file in Directory.GetFiles(Path.Combine(Farm.WebRoot, "bin")).Concat(Directory.GetFiles(Programs.Folder, "*.Tests.dll")).Concat(Directory.GetFiles(Programs.Folder, "xunit.*.dll")))
                File.Copy(file, Path.Combine(root, "bin", Path.GetFileName(file)), true);
            return root;
        }

        /// <summary>
        /// The text of a part on the page, without its markup.
        /// </summary>
        private static string Text(string page, string part)
        {
            // Starts at the part's div; Substring throws if the page has no part with that id.
            string body = page.Substring(page.IndexOf("id=\"WebPart" + part + "\">"));
            // Ends at the first closing div, so the part's text must not sit in a nested div.
            body = body.Substring(0, body.IndexOf("</div>"));
            // Skips the opening tag, turns every tag into a space and collapses whitespace, e.g.
            // "<li><a>Projects</a></li>" becomes "Projects".
            return Regex.Replace(Regex.Replace(body.Substring(body.IndexOf('>') + 1), "<[^>]*>", " "), "\\s+", " ").Trim();
        }

        [Fact]
        public void GeneralStatsCountsOverTheWebAndItsSubwebs()
        {
            using (Farm farm = NewFarm(Part("Stats", "GeneralStats")))
            {
                // Alice's counts include /private, which she may not open: two threads, three
                // posts with the reply, four documents in all webs, three users and three webs.
                Assert.Equal("Total Threads 2 Total Posts 3 Total Artifacts 4 Total Users 3 Total Sites 3", Text(farm.SignIn("alice").Get("/default.aspx"), "Stats"));
            }
        }

        [Fact]
        public void ListItemTickerLinksTheNewestItemsOfItsLists()
        {
            // The ticker reads lists from three webs, with LISTS and FILES as the root folders
            // that it accepts.
            using (Farm farm = NewFarm(Part("Ticker", "ListItemTicker", "ListUrlsToGet=/Lists/News/AllItems.aspx,/projects/Files/Forms/AllItems.aspx,/private/Files/Forms/AllItems.aspx", "ListsRootFolders=LISTS,FILES", "NumberOfListItemsToGet=5")))
            {
                string page = farm.SignIn("alice").Get("/default.aspx");
                // Within a list the newest item comes first, Fresh news before Old news, and nine
                // non-breaking spaces separate the links.
                Assert.Contains("<a href=\"/Lists/News/DispForm.aspx?ID=2\">Fresh news</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"/Lists/News/DispForm.aspx?ID=1\">Old news</a>"
                    + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"/projects/Files/Forms/DispForm.aspx?ID=1\">spec.docx</a>", page);
                // A member does not see the file in /private, while the admin in the Owners group
                // does.
                Assert.DoesNotContain("salaries.xlsx", page);
                Assert.Contains("<a href=\"/private/Files/Forms/DispForm.aspx?ID=1\">salaries.xlsx</a>", farm.SignIn("admin").Get("/default.aspx"));
            }
        }

        [Fact]
        public void CreateSubSiteMakesAWebForAnOwnerAndShowsNoButtonToAMember()
        {
            using (Farm farm = NewFarm(Part("Create", "CreateSubSite")))
            {
                // A member gets no button at all.
                Assert.DoesNotContain("type=\"submit\"", farm.SignIn("alice").Get("/default.aspx"));

                Browser admin = farm.SignIn("admin");
                Assert.Contains("value=\"Create\" style=\"width:120px;\"", admin.Get("/default.aspx"));
                // Posting the button's name and value clicks it.
                string page = admin.Post("/default.aspx", new Dictionary<string, string> { { "Create$ctl01", "Create" } });

                // The new web is added as the last subweb of the root web.
                XElement web = farm.Content.Element("Site").Element("Web").Elements("Web").Last();
                // The new web's URL is a slash and 32 lowercase hex digits.
                Assert.Matches("^/[0-9a-f]{32}$", (string)web.Attribute("Url"));
                Assert.Equal("true", (string)web.Attribute("UseSharedNavigation"));
                Assert.Equal("1", (string)web.Attribute("Author"));
                Assert.Contains("<a href=\"" + farm.Url + web.Attribute("Url").Value + "\">Create a new sub site</a>", page);
            }
        }

        [Fact]
        public void HotSitesListsTheMostViewedSubsitesThatTheUserMayOpen()
        {
            // With DaysBack at -1, the views made just below fall inside the window.
            using (Farm farm = NewFarm(Part("Hot", "HotSites", "DaysBack=-1", "MaxDisplayItems=5")))
            {
                Browser alice = farm.SignIn("alice"), admin = farm.SignIn("admin");
                // Admin views /private once and alice views /projects twice, so Projects ranks
                // first.
                admin.Get("/private/default.aspx");
                alice.Get("/projects/default.aspx");
                alice.Get("/projects/default.aspx");

                // Alice cannot open /private, so it drops out of her list.
                Assert.Equal("1. Projects", Text(alice.Get("/default.aspx"), "Hot"));
                Assert.Equal("1. Projects 2. Private", Text(admin.Get("/default.aspx"), "Hot"));
            }
        }

        [Fact]
        public void HotDownloadsNumbersTheUpdatedDocumentsOfTheWebsTheUserMayOpen()
        {
            // salaries.xlsx has three updates, plan.docx two and spec.docx one.
            string audit = Updated("private/Files/salaries.xlsx", 3) + Updated("projects/Files/spec.docx", 1) + Updated("Documents/plan.docx", 2);
            using (Farm farm = NewFarm(Part("Downloads", "HotDownloads", "DaysBack=-7", "MaxDisplayItems=5", "MaxSiteDepth=2"), audit))
            {
                string page = farm.SignIn("alice").Get("/default.aspx");
                // Alice cannot open /private, so the list is plan.docx with two updates, then
                // spec.docx with one.
                Assert.Equal("1. plan.docx 2. spec.docx", Text(page, "Downloads"));
                // Each entry links to the web holding the document rather than to the file.
                Assert.Contains("<a href=\"/\">plan.docx</a>", page);
                Assert.Contains("<a href=\"/projects\">spec.docx</a>", page);
            }
        }

        [Fact]
        public void HotDownloadsShowsTheDefaultMessageWhenNoUpdatedDocumentIsInReach()
        {
            // The only update is in /private, so alice has nothing in reach while the admin sees
            // it.
            using (Farm farm = NewFarm(Part("Downloads", "HotDownloads", "DaysBack=-7", "MaxDisplayItems=5", "MaxSiteDepth=2"), Updated("private/Files/salaries.xlsx", 1)))
            {
                Assert.Equal("No hot downloads", Text(farm.SignIn("alice").Get("/default.aspx"), "Downloads"));
                Assert.Equal("1. salaries.xlsx", Text(farm.SignIn("admin").Get("/default.aspx"), "Downloads"));
            }
        }

        [Fact]
        public void RSSFeedSelectorHandsTheClickedFeedToItsConsumer()
        {
            // FilterItems alternates feed URL and title; the Connection tells the host to hand the
            // provider's interface to the consumer's SetFilterValues.
            string parts = Part("Feeds", "RSSFeedSelector", "FilterItems=http://127.0.0.1/news.rss,News,http://127.0.0.1/blog.rss,Blog")
                + "<WebPart Id='Viewer' Type='Parts.Tests.FilterValuesConsumer, Parts.Tests' />"
                + "<Connection Provider='Feeds' ProviderMethod='SetConnectionInterface' Consumer='Viewer' ConsumerMethod='SetFilterValues' />";
            using (Farm farm = NewFarm(parts))
            {
                // The unchanged config still gives a web root whose bin holds Parts.Tests, so the
                // host can load FilterValuesConsumer.
                farm.Root = NewWebRoot(config => config);

                Browser alice = farm.SignIn("alice");
                Assert.Equal("News Blog", Text(alice.Get("/default.aspx"), "Feeds"));
                // Before any click the consumer gets the parameter name with no value.
                Assert.Equal("RSSFeedUrl=", Text(alice.Post("/default.aspx", new Dictionary<string, string>()), "Viewer"));

                // An __EVENTTARGET of Feeds$ctl02 clicks the second feed, Blog.
                Assert.Equal("RSSFeedUrl=http://127.0.0.1/blog.rss", Text(alice.Post("/default.aspx", new Dictionary<string, string> { { "__EVENTTARGET", "Feeds$ctl02" } }), "Viewer"));
                // A later postback with no target keeps the chosen feed.
                Assert.Equal("RSSFeedUrl=http://127.0.0.1/blog.rss", Text(alice.Post("/default.aspx", new Dictionary<string, string>()), "Viewer"));
            }
        }

        [Fact]
        public void RollupShowsEachOfItsReportViews()
        {
            string[] views = { "HotCommunities", "LatestPosts", "LatestSites", "LatestUnansweredDiscussionPosts", "MostActiveAuthors", "MostRecentArtifacts", "MyLatestSubmissions", "MyWorkspaces" };
            using (Farm farm = NewFarm(string.Concat(views.Select(v => Part(v, "Rollup", "ReportView=" + v)))))
            {
                string page = farm.SignIn("alice").Get("/default.aspx");
                // Dates depend on the time of the run, so each "dd/dd/dddd hh:mm:ss | " stamp is
                // removed before comparing.
                Func<string, string> shown = view => Regex.Replace(Text(page, view), "\\d\\d/\\d\\d/\\d{4} \\d\\d:\\d\\d:\\d\\d \\| ", string.Empty);

                // Board shows three posts: the two threads and the reply.
                Assert.Equal("1. Board (3) Admin | Home", shown("HotCommunities"));
                Assert.Equal("1. Kickoff Alice | Board 2. Budget Bob | Board", shown("LatestPosts"));
                Assert.Contains("<a href=\"" + farm.Url + "/Lists/Board/Kickoff\">Kickoff</a>", page);
                // Projects, created in June, comes before Home, created in January; Private is
                // left out for alice.
                Assert.Equal("1. Projects Alice | Home 2. Home Admin | Home", shown("LatestSites"));
                // Only Budget has no reply.
                Assert.Equal("1. Budget Bob | Board", shown("LatestUnansweredDiscussionPosts"));
                Assert.Equal("1. Alice (3) 2. Bob (2) 3. Admin (1)", shown("MostActiveAuthors"));
                Assert.Equal("1. spec.docx Alice | Files 2. plan.docx Alice | Documents", shown("MostRecentArtifacts"));
                Assert.Equal("1. spec.docx Alice | Files 2. plan.docx Alice | Documents", shown("MyLatestSubmissions"));
                Assert.Equal("1. Projects Alice | Home", shown("MyWorkspaces"));
                // The admin, who may open /private, gets a higher count for Admin than alice does.
                Assert.Contains("Admin (2)", Text(farm.SignIn("admin").Get("/default.aspx"), "MostActiveAuthors"));

                XElement content = farm.Content;
                // A title with HTML specials is given to plan.docx, and the root web is opened to
                // anonymous users.
                content.Descendants("Item").Single(i => (string)i.Attribute("File") == "plan.docx").Add(new XElement("F", new XAttribute("N", "Title"), "Tom & Jerry <b>"));
                content.Element("Site").Element("Web").SetAttributeValue("AnonymousAccess", "true");
                content.Save(farm.ContentPath);
                page = farm.SignIn("alice").Get("/default.aspx");
                // The title replaces the file name and is HTML-encoded.
                Assert.Equal("1. spec.docx Alice | Files 2. Tom &amp; Jerry &lt;b&gt; Alice | Documents", shown("MostRecentArtifacts"));
                // SignIn(null) browses anonymously, and every view must then report no items.
                page = farm.SignIn(null).Get("/default.aspx");
                Assert.All(views, view => Assert.Equal("No items to display", Text(page, view)));
            }
        }

        [Fact]
        public void RollupReadsTheDatesOfItemsOnADayFirstServer()
        {
            using (Farm farm = NewFarm(Part("Artifacts", "Rollup", "ReportView=MostRecentArtifacts")))
            {
                // An en-GB culture makes the host's server format dates day first.
                farm.Root = NewWebRoot(config => config.Replace("<system.web>", "<system.web><globalization culture=\"en-GB\" />"));
                XElement content = farm.Content;
                // Day 20 cannot be a month, so a month-first reading would misplace or reject the
                // date.
                content.Descendants("Item").Single(i => (string)i.Attribute("File") == "plan.docx").Elements("F").Single(f => (string)f.Attribute("N") == "Created").Value = "2020-11-20T10:00:00";
                content.Save(farm.ContentPath);

                Assert.EndsWith("2. plan.docx 20/11/2020 10:00:00 | Alice | Documents", Text(farm.SignIn("alice").Get("/default.aspx"), "Artifacts"));
            }
        }

        [Fact]
        public void AListOrViewThatIsNotThereEndsInThePartsError()
        {
            string parts = Part("Ticker", "ListItemTicker", "ListUrlsToGet=/Lists/News/AllItems.aspx,/Lists/Missing/AllItems.aspx", "ListsRootFolders=LISTS", "NumberOfListItemsToGet=5")
                + Part("Posts", "Rollup", "ReportView=LatestPosts");
            // An empty board view leaves Board without the view that the Rollup needs.
            using (Farm farm = NewFarm(parts, boardView: string.Empty))
            {
                string page = farm.SignIn("alice").Get("/default.aspx");
                // The ticker and the rollup report a missing list or view with different messages.
                Assert.Equal("An unexpected error occured - please contact your system administrator", Text(page, "Ticker"));
                Assert.Equal("Error", Text(page, "Posts"));
            }
        }
    }

    /// <summary>
    /// A consumer of a filter provider, as the host connects one: it shows what it receives.
    /// </summary>
    public class FilterValuesConsumer : WebPart
    {
        /// <summary>
        /// Set by the host through the Connection before rendering.
        /// </summary>
        private ITransformableFilterValues values;

        public void SetFilterValues(ITransformableFilterValues values)
        {
            this.values = values;
        }

        protected override void RenderWebPart(HtmlTextWriter output)
        {
            // Values are joined with commas, so none at all renders as "RSSFeedUrl=".
            output.Write(values.ParameterName + "=" + string.Join(",", values.ParameterValues));
        }
    }
}
