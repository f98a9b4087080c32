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

        private static Farm NewFarm()
        {
            return new Farm(@"<Farm><WebApplication WebConfig='web.config' /><Site Url='/'>
  <User Id='1' Login='admin' Name='Admin' SiteAdmin='true' /><User Id='2' Login='alice' Name='Alice' />
  <Group Id='1' Name='Owners' /><Group Id='2' Name='Members'><Member Id='2' /></Group>
  <Web Url='/' Title='Home'><Role Group='Owners' Level='Full Control' /><Role Group='Members' Level='Contribute' />
    <Page Url='config.aspx'><WebPart Id='Config' Type='GARDALIX.ConfigurationUtility.ConfigurationUtility, GARDALIX.ConfigurationUtility' /></Page>
    <Web Url='/projects' Title='Projects' />
  </Web></Site></Farm>");
        }

        [Fact]
        public void TheFeatureWritesTheWebConfigEntriesOnceAndDeactivationRemovesThem()
        {
            using (Farm farm = NewFarm())
            {
                string webConfig = Path.Combine(Path.GetDirectoryName(farm.ContentPath), "web.config");
                File.WriteAllText(webConfig, "<configuration><system.web><authentication mode='Forms' /></system.web></configuration>");
                string feature = " --feature GARDALIX.Common.Receiver --url " + farm.Url + "/ --content " + farm.ContentPath;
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

                Programs.Run("SharePointHost.exe", "deactivate" + feature, Programs.Folder);
                Assert.Equal(new[] { "system.web", "authentication" }, XElement.Load(webConfig).Descendants().Select(e => e.Name.LocalName));
            }
        }

        [Fact]
        public void OnlyTheApplicationAdminSeesTheSettings()
        {
            using (Farm farm = NewFarm())
            {
                Assert.Equal(8, Regex.Matches(farm.SignIn("admin").Get("/config.aspx"), "<tr><td>\\w+ <input").Count);
                Assert.DoesNotContain("<table", farm.SignIn("alice").Get("/config.aspx"));
            }
        }

        [Fact]
        public void TheAddUserPageRefusesNonAdminsAndMalformedAddresses()
        {
            using (Farm farm = NewFarm())
            {
                Assert.Contains("/_layouts/AccessDenied.aspx", farm.SignIn("alice").Get(AddUserPage));

                Browser admin = farm.SignIn("admin");
                Assert.Contains("<option value=\"Members\">", admin.Get(AddUserPage));
                Assert.Contains("The user name must be a valid e-mail address.",
                    admin.Post(AddUserPage, new Dictionary<string, string> { { "tbUsername", "someone" }, { "btnLookup.x", "1" }, { "btnLookup.y", "1" } }));
            }
        }
    }
}
