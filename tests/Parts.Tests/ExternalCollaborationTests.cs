/*
 * Tests the parts of an external-user feature. The first test runs the host program to activate
 * and deactivate the web.config feature, then checks the file's entries and the modifications
 * recorded for the web application. The other tests drive the configuration page and the add-user
 * page through signed-in browsers and check the farm's content afterwards. The farm has one site
 * with an admin and a member, a configuration page and a subweb, plus a second site collection
 * that holds the external account.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.XPath;
using Xunit;

namespace Parts.Tests
{
    /// <summary>
    /// The GARDALIX parts: the web.config feature, the configuration web part, the page that adds
    /// external users. Their SQL Server and ADAM steps can't run here.
    /// </summary>
    public class ExternalCollaborationTests
    {
        private const string AddUserPage = "/_layouts/ExternalCollaboration/AddExternalUserPage.aspx";

        /// <summary>
        /// The external account exists only in the second site collection, so granting access must
        /// create it in the first one.
        /// </summary>
        private static Farm NewFarm()
        {
            return new Farm(@"<Farm><WebApplication WebConfig='web.config' /><Site Url='/'>
  <User Id='1' Login='admin' Name='Admin' SiteAdmin='true' /><User Id='2' Login='alice' Name='Alice' />
  <Group Id='1' Name='Owners' /><Group Id='2' Name='Members'><Member Id='2' /></Group>
  <Web Url='/' Title='Home'><Role Group='Owners' Level='Full Control' /><Role Group='Members' Level='Contribute' />
    <Page Url='config.aspx'><WebPart Id='Config' Type='GARDALIX.ConfigurationUtility.ConfigurationUtility, GARDALIX.ConfigurationUtility' /></Page>
    <Web Url='/projects' Title='Projects' />
  </Web></Site>
  <Site Url='/partners'><User Id='1' Login='ext@example.org' Name='Ext' Email='ext@example.org' /><Web Url='/partners' Title='Partners' /></Site></Farm>");
        }

        [Fact]
        public void TheFeatureWritesTheWebConfigEntriesOnceAndDeactivationRemovesThem()
        {
            using (Farm farm = NewFarm())
            {
                // The web.config is written next to the content file and starts with only forms
                // authentication.
                string webConfig = Path.Combine(Path.GetDirectoryName(farm.ContentPath), "web.config");
                File.WriteAllText(webConfig, "<configuration><system.web><authentication mode='Forms' /></system.web></configuration>");
                string feature = " --feature GARDALIX.Common.Receiver --url " + farm.Url + "/ --content " + farm.ContentPath;
                // The feature is activated, deactivated and activated again, and each entry
                // checked below must still appear exactly once.
                foreach (string command in new[] { "activate", "deactivate", "activate" })
                    Assert.Contains("Operation completed successfully.", Programs.Run("SharePointHost.exe", command + feature, Programs.Folder));

                XElement config = XElement.Load(webConfig);
                foreach (string entry in new[] {
                    "connectionStrings/add[@name='ADAMConnectionString'][@connectionString='LDAP://127.0.0.1:50001/CN=Users,O=ECTS']",
                    "connectionStrings/add[@name='DBConnectionString'][@connectionString='Data Source=127.0.0.1; Database=ECTS; Integrated Security=SSPI']",
                    "system.web/membership[@defaultProvider='ADAMUser']/providers/add[@name='ADAMUser'][@connectionStringName='ADAMConnectionString']",
                    "system.web/authentication/forms[@loginUrl='/_layouts/ExternalCollaboration/login.aspx']",
                    "system.net/mailSettings/smtp[@from='ects@example.org']/network[@host='127.0.0.1']",
                    "location[@path='_layouts/ExternalCollaboration/PasswordReset.aspx']/system.web/authorization/allow[@users='*']" })
                    Assert.Single(config.XPathSelectElements(entry));
                // After the final activation, the web application records 15 modifications.
                Assert.Equal(15, farm.Content.Element("WebApplication").Elements("WebConfigModification").Count());

                Programs.Run("SharePointHost.exe", "deactivate" + feature, Programs.Folder);
                // Deactivation must strip every added entry and leave only the file's starting
                // elements.
                Assert.Equal(new[] { "system.web", "authentication" }, XElement.Load(webConfig).Descendants().Select(e => e.Name.LocalName));
                Assert.Empty(farm.Content.Element("WebApplication").Elements("WebConfigModification"));
            }
        }

        /// <summary>
        /// The admin looks up the address on the page, posts the given forms in turn, the last one
        /// with Grant.
        /// </summary>
        private static string Grant(Farm farm, string page, params Dictionary<string, string>[] forms)
        {
            Browser admin = farm.SignIn("admin");
            admin.Get(page);
            // The lookup has to find the account before any grant form is posted.
            Assert.Contains("The user ext@example.org exists.",
                admin.Post(page, new Dictionary<string, string> { { "tbUsername", "ext@example.org" }, { "btnLookup.x", "1" }, { "btnLookup.y", "1" } }));
            // This changes the caller's last dictionary so that its post presses Grant. The method
            // returns the response to that final post.
            forms.Last()["btnAddAndEmail"] = "Grant";
            string result = null;
            foreach (Dictionary<string, string> form in forms)
                result = admin.Post(page, form);
            return result;
        }

        [Fact]
        public void GrantingAddsTheMembershipUserToTheGroupOrGivesItTheLevelOnTheRootWeb()
        {
            using (Farm farm = NewFarm())
            {
                // Members has ID 2, so a grant into that group ends on the people page filtered to
                // group 2.
                Assert.Contains("/_layouts/people.aspx?MembershipGroupId=2", Grant(farm, AddUserPage, new Dictionary<string, string> { { "ddlGroups", "Members" } }));
                XElement user = farm.Content.Element("Site").Elements("User").Single(u => (string)u.Attribute("Login") == "ext@example.org");
                Assert.Equal("ext@example.org", (string)user.Attribute("Email"));
                Assert.Contains(farm.Content.Element("Site").Elements("Group").Single(g => (string)g.Attribute("Name") == "Members").Elements("Member"), m => (string)m.Attribute("Id") == (string)user.Attribute("Id"));

                // Posted from the subweb, the first form switches the permission type through a
                // postback on the radio button, and the second ticks role boxes 2 and 3. The
                // resulting user page is under the subweb.
                Assert.Contains(farm.Url + "/projects/_layouts/user.aspx", Grant(farm, "/projects" + AddUserPage,
                    new Dictionary<string, string> { { "PermissionType", "radAddToRole" }, { "__EVENTTARGET", "radAddToRole" } },
                    new Dictionary<string, string> { { "cblRoles$2", "on" }, { "cblRoles$3", "on" } }));
                // The roles are checked on the site's first web, the root: Contribute and then
                // Read for the external account.
                Assert.Equal(new[] { "Contribute", "Read" }, farm.Content.Element("Site").Element("Web").Elements("Role").Where(r => (string)r.Attribute("User") == "ext@example.org").Select(r => (string)r.Attribute("Level")));
            }
        }

        [Fact]
        public void OnlyTheApplicationAdminSeesTheSettings()
        {
            using (Farm farm = NewFarm())
            {
                // The admin sees eight settings rows, each a word followed by an input.
                Assert.Equal(8, Regex.Matches(farm.SignIn("admin").Get("/config.aspx"), "<tr><td>\\w+ <input").Count);
                string page = farm.SignIn("alice").Get("/config.aspx");
                // A plain member gets no settings table, only the full-control notice.
                Assert.DoesNotContain("<table", page);
                Assert.Contains("You need full control to change these settings.", page);
            }
        }

        [Fact]
        public void TheAddUserPageRefusesNonAdminsAndMalformedAddresses()
        {
            using (Farm farm = NewFarm())
            {
                // A user who is not an admin is sent to the access-denied page.
                Assert.Contains("/_layouts/AccessDenied.aspx", farm.SignIn("alice").Get(AddUserPage));

                Browser admin = farm.SignIn("admin");
                // The group drop-down lists the site's groups, including Members.
                Assert.Contains("<option value=\"Members\">", admin.Get(AddUserPage));
                // A user name that is not an e-mail address is rejected at lookup with this
                // message.
                Assert.Contains("<span id=\"lblLookupResult\">The user name must be a valid e-mail address.</span>",
                    admin.Post(AddUserPage, new Dictionary<string, string> { { "tbUsername", "someone" }, { "btnLookup.x", "1" }, { "btnLookup.y", "1" } }));
            }
        }
    }
}
