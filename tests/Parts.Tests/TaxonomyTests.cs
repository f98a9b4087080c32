/*
 * Checks the taxonomy feature end to end on an in-process host farm built from XML. Activating the
 * feature edits the site content. The preference and web-taxonomy pages store the tags a user
 * chooses, and those tags then filter the content query part and the navigation. NewFarm builds
 * the shared fixture and activates the feature. Save fetches a form page, finds each choice's
 * checkbox name, and posts the boxes ticked with the save button. ContentQuery and Navigation cut
 * the relevant HTML out of a rendered page, and results are read back from farm.Content.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using SharePointHost;
using Xunit;

namespace Parts.Tests
{
    public class TaxonomyTests
    {
        /// <summary>
        /// This is the feature name passed to Features.Run, both to activate and to deactivate.
        /// </summary>
        private const string Taxonomy = "TaxonomyFeature";

        /// <summary>
        /// An anonymous site with tagged pages (the home page lists them, at most two) and a
        /// subsite tagged Sports that bob owns; carol has chosen Science, then Asia. The taxonomy
        /// feature is activated.
        /// </summary>
        private static Farm NewFarm()
        {
            // Tags are stored as ;#-delimited choice lists, the same form the assertions compare.
            // A user's tags sit on the User Information List item whose ID equals the user Id, and
            // the subweb's tags sit in its taxonomy1 property.
            Farm farm = new Farm(@"<Farm><Site Url='/'>
  <User Id='1' Login='alice' Name='Alice' /><User Id='2' Login='bob' Name='Bob' /><User Id='3' Login='carol' Name='Carol' />
  <Group Id='1' Name='Members'><Member Id='1' /><Member Id='2' /><Member Id='3' /></Group>
  <Group Id='2' Name='News Owners'><Member Id='2' /></Group>
  <Web Url='/' Title='Home' AnonymousAccess='true'><Role Group='Members' Level='Contribute' />
    <Field Name='Taxonomy1' Type='MultiChoice'><CHOICES><CHOICE>News</CHOICE><CHOICE>Sports</CHOICE><CHOICE>Science</CHOICE></CHOICES></Field>
    <Field Name='Taxonomy2' Type='MultiChoice'><CHOICES><CHOICE>Europe</CHOICE><CHOICE>Asia</CHOICE></CHOICES></Field>
    <ContentType Id='0x0101008E1E1D2E5A4B4C7BA1C3D9F07E2B6A11' Name='Page' />
    <List Title='User Information List' Url='_catalogs/users'><Item ID='3'><F N='Taxonomy1'>;#Science;#</F><F N='Taxonomy2'>;#Asia;#</F></Item></List>
    <Page Url='default.aspx' Title='Home'><F N='Taxonomy1'>;#News;#</F>
      <WebPart Id='Query' Type='Taxonomy.TaxonomyContentQuery, Taxonomy'><Property Name='ItemLimit'>2</Property></WebPart></Page>
    <Page Url='sports1.aspx' Title='Sports one'><F N='Taxonomy1'>;#Sports;#</F></Page>
    <Page Url='science1.aspx' Title='Science one'><F N='Taxonomy1'>;#Science;#</F></Page>
    <Page Url='europe.aspx' Title='Science in Europe'><F N='Taxonomy1'>;#Science;#</F><F N='Taxonomy2'>;#Europe;#</F></Page>
    <Page Url='science2.aspx' Title='Science two'><F N='Taxonomy1'>;#Science;#News;#</F></Page>
    <Page Url='science3.aspx' Title='Science three'><F N='Taxonomy1'>;#Science;#</F></Page>
    <Web Url='/news' Title='News'><Role Group='News Owners' Level='Full Control' /><Role Group='Members' Level='Contribute' />
      <Property Key='taxonomy1' Value=';#Sports;#' />
      <Page Url='latest.aspx' Title='Latest science'><F N='Taxonomy1'>;#Science;#</F></Page>
    </Web>
  </Web></Site></Farm>");
            // The feature is activated after the content is built, so its changes apply to this
            // fixture.
            Features.Run(true, Taxonomy, farm.Url, new Dictionary<string, string>());
            return farm;
        }

        /// <summary>
        /// Posts the page's form with the named choices ticked and its save button.
        /// </summary>
        private static string Save(Browser browser, string path, params string[] choices)
        {
            // The GET is needed to learn the input names the page generates, which the post must
            // send back.
            string page = browser.Get(path);
            // Each choice's name is taken from the input just before its label. A choice with no
            // matching checkbox yields an empty key, and two such choices would collide and make
            // ToDictionary throw.
            Dictionary<string, string> fields = choices.ToDictionary(c => Regex.Match(page, "name=\"([^\"]+)\" [^>]*/><label for=\"[^\"]+\">" + c + "<").Groups[1].Value, c => "on");
            // The button's name and value are posted as a browser would send them when Save is
            // clicked.
            fields["BtnUpdate"] = "Save";
            return browser.Post(path, fields);
        }

        private static string ContentQuery(string page)
        {
            // Without Singleline the dot stops at newlines, so this only matches a list rendered
            // on one line. When nothing matches, the result is an empty string.
            return Regex.Match(page, "<ul class=\"cbq-layout\">.*?</ul>").Value;
        }

        private static string Navigation(string page)
        {
            // Singleline lets the match span lines. Ending at the content div keeps a nested div
            // in the navigation from cutting the match short.
            return Regex.Match(page, "<div id=\"navigation\">.*?</div>\\s*<div id=\"content\">", RegexOptions.Singleline).Value;
        }

        [Fact]
        public void ActivationOnTheStarterFarmSetsNavigationMasterAndColumnsOnce()
        {
            // This test uses the starter content instead of NewFarm, so activation is tested on
            // the starting site.
            using (Farm farm = new Farm(File.ReadAllText(Path.Combine(Farm.WebRoot, "content.xml"))))
            {
                // The feature is activated, deactivated, then activated again. The asserts expect
                // one navigation node and one copy of each field, so the repeated activation must
                // not duplicate them.
                Features.Run(true, Taxonomy, farm.Url, new Dictionary<string, string>());
                Features.Run(false, Taxonomy, farm.Url, new Dictionary<string, string>());
                Features.Run(true, Taxonomy, farm.Url, new Dictionary<string, string>());

                XElement root = farm.Content.Element("Site").Element("Web");
                Assert.Equal(new[] { "Preferences" }, root.Elements("GlobalNavigation").Elements("Node").Select(n => (string)n.Attribute("Title")));
                Assert.EndsWith("/_layouts/preference.aspx", (string)root.Element("GlobalNavigation").Element("Node").Attribute("Url"));
                Assert.Equal("/_catalogs/masterpage/TaxonomyTemplate.master", (string)root.Attribute("MasterUrl"));
                Assert.Equal("/_catalogs/masterpage/TaxonomyTemplate.master", (string)root.Attribute("CustomMasterUrl"));
                XElement users = root.Elements("List").Single(l => (string)l.Attribute("Url") == "_catalogs/users");
                Assert.Equal(new[] { "Taxonomy1", "Taxonomy2" }, users.Elements("Field").Select(f => (string)f.Attribute("Name")));
                Assert.Equal(3, users.Element("Field").Element("CHOICES").Elements("CHOICE").Count());
                Assert.Equal(new[] { "Taxonomy1", "Taxonomy2" }, root.Elements("ContentType").Single(c => (string)c.Attribute("Name") == "Page").Elements("FieldRef").Select(f => (string)f.Attribute("Name")));
            }
        }

        [Fact]
        public void AnAnonymousVisitorsTagsGoToTheCookieAndFilterTheContentQuery()
        {
            using (Farm farm = NewFarm())
            {
                // Passing null signs in no user, which gives an anonymous browser.
                Browser visitor = farm.SignIn(null);
                Save(visitor, "/_layouts/preference.aspx", "Sports");

                Assert.Matches("checked=\"checked\" /><label for=\"\\w+\">Sports<", visitor.Get("/_layouts/preference.aspx"));
                // No list item records Sports, so the choice must travel with this browser between
                // requests.
                Assert.DoesNotContain("Sports", string.Concat(farm.Content.Descendants("Item")));
                string query = ContentQuery(visitor.Get("/default.aspx"));
                Assert.Contains("Sports one", query);
                // The Science pages are filtered out, because the visitor chose only Sports.
                Assert.DoesNotContain("Science", query);
            }
        }

        [Fact]
        public void ASignedInUsersTagsGoToTheirUserInformationItem()
        {
            using (Farm farm = NewFarm())
            {
                // The post goes through the subweb's preference page, yet the tags land on the
                // root list's item with ID 1.
                Save(farm.SignIn("alice"), "/news/_layouts/preference.aspx", "News", "Science", "Europe");

                XElement alice = farm.Content.Descendants("Item").Single(i => (int)i.Attribute("ID") == 1);
                Assert.Equal(";#News;#Science;#", alice.Elements("F").Single(f => (string)f.Attribute("N") == "Taxonomy1").Value);
                Assert.Equal(";#Europe;#", alice.Elements("F").Single(f => (string)f.Attribute("N") == "Taxonomy2").Value);
            }
        }

        [Fact]
        public void ASubwebsOwnerTagsItAndAMemberIsRefused()
        {
            using (Farm farm = NewFarm())
            {
                Save(farm.SignIn("bob"), "/news/_layouts/webtaxonomy.aspx", "Science");

                // The new choice is added after the existing Sports tag.
                Assert.Equal(";#Sports;#Science;#", (string)farm.Content.Descendants("Web").Single(w => (string)w.Attribute("Url") == "/news").Element("Property").Attribute("Value"));

                // This user only has Contribute on the subweb, so the page returns the 403 text
                // instead of the form.
                Assert.Equal("403 Access denied.", farm.SignIn("alice").Get("/news/_layouts/webtaxonomy.aspx"));
            }
        }

        [Fact]
        public void TheContentQueryShowsPagesSharingATagUpToItsLimit()
        {
            using (Farm farm = NewFarm())
            {
                // User 3 holds Science and Asia, so the home page (News only) and Sports one are
                // left out. The Europe page carries Science, but its Europe tag does not match
                // Asia, so it is left out too. The limit of 2 then stops after Science two, which
                // leaves Science three out.
                string query = ContentQuery(farm.SignIn("carol").Get("/default.aspx"));

                Assert.Equal("<ul class=\"cbq-layout\"><li><a href=\"/science1.aspx\">Science one</a></li><li><a href=\"/science2.aspx\">Science two</a></li></ul>", query);
            }
        }

        [Fact]
        public void TheSiteMapLeavesOutUnmatchedWebsAndPagesAndThePagesUnderThem()
        {
            using (Farm farm = NewFarm())
            {
                // For the same user, Science one matches, while Sports one and the Europe page do
                // not. The subweb tagged Sports is dropped, and with it the Latest science page
                // beneath it, even though that page is tagged Science.
                string navigation = Navigation(farm.SignIn("carol").Get("/default.aspx"));

                Assert.Contains(">Science one</a>", navigation);
                Assert.Contains(">Preferences</a>", navigation);
                Assert.DoesNotContain("Sports one", navigation);
                Assert.DoesNotContain("Science in Europe", navigation);
                Assert.DoesNotContain("/news/", navigation);
            }
        }

        [Fact]
        public void AVisitorWithNoTagsSeesEveryPage()
        {
            using (Farm farm = NewFarm())
            {
                // User 1 has no tags, so nothing is filtered. The limit of 2 takes the first two
                // pages in order, Home and Sports one, and the navigation keeps the subweb's page.
                string page = farm.SignIn("alice").Get("/default.aspx");

                Assert.Equal("<ul class=\"cbq-layout\"><li><a href=\"/default.aspx\">Home</a></li><li><a href=\"/sports1.aspx\">Sports one</a></li></ul>", ContentQuery(page));
                Assert.Contains(">Latest science</a>", Navigation(page));
                Assert.Contains(">Sports one</a>", Navigation(page));
            }
        }
    }
}
