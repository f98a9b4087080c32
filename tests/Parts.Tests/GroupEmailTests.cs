/*
 * Drives the group e-mail web part through pages of a farm built from XML. It checks that the tool
 * pane saves, that a non-admin's edits are ignored, and that a group or a list view's addresses
 * are mailed to a captured SMTP server. NewFarm gives the home web and /team the same contacts
 * list and page, and Properties chooses group or list recipients for /team. Tests sign in through
 * Browser, read saved settings back with Setting, and find generated field names with Field; Send
 * fires the mail link's postback and expects one captured message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.XPath;
using Xunit;

namespace Parts.Tests
{
    public class GroupEmailTests
    {
        /// <summary>
        /// Both ids recur in the contacts markup and in Properties, which is how the saved
        /// SourceListID and ListViewID point at that list and its Mailing view.
        /// </summary>
        private const string ListId = "11111111-1111-1111-1111-111111111111", ViewId = "22222222-2222-2222-2222-222222222222";
        private const string Pane = "/default.aspx?ToolPaneView=2&SelectedWebPart=GroupEmail";

        /// <summary>
        /// Home, where the owners' group has Full Control and Team contributes, and its subweb
        /// /team, where Team alone has a role; admin is a site admin in no group. Each web has a contacts list whose view leaves Erin
        /// out, and a page with a template and the group e-mail part (on /team with the given
        /// properties).
        /// </summary>
        private static Farm NewFarm(string teamProperties)
        {
            // Items 1 and 3 share an address, item 4's address has no @, and the view's Neq filter
            // drops Erin. The list test expects To to be exactly carol and dave, so none of these
            // three reaches it twice or at all.
            string contacts = "<List Title='Contacts' Id='" + ListId + "' TemplateType='105'><Field Name='Email' DisplayName='E-mail Address' Type='Text' />"
                + "<View Title='Mailing' Id='" + ViewId + "'><ViewFields><FieldRef Name='Title' /><FieldRef Name='Email' /></ViewFields>"
                + "<Query><Where><Neq><FieldRef Name='Title' /><Value Type='Text'>Erin</Value></Neq></Where></Query></View>"
                + "<Item ID='1'><F N='Title'>Carol</F><F N='Email'>carol@example.org</F></Item><Item ID='2'><F N='Title'>Dave</F><F N='Email'>dave@example.org</F></Item>"
                + "<Item ID='3'><F N='Title'>Carol again</F><F N='Email'>carol@example.org</F></Item><Item ID='4'><F N='Title'>Nobody</F><F N='Email'>no address</F></Item>"
                + "<Item ID='5'><F N='Title'>Erin</F><F N='Email'>erin@example.org</F></Item></List>";
            // {0} is filled with nothing on the home web and with the given properties on /team.
            // The Template part's content is escaped so it stays text in the XML, and the sent
            // mail is expected to carry it as <p>Team news</p>.
            string page = "<Page Url='default.aspx'><WebPart Id='Template' Type='Microsoft.SharePoint.WebPartPages.ContentEditorWebPart, Microsoft.SharePoint' Title='Template'>"
                + "<Property Name='Content'>&lt;p&gt;Team news&lt;/p&gt;</Property></WebPart>"
                + "<WebPart Id='GroupEmail' Type='QUALARO.Obdetec.GroupEmail.GroupEmailWebPart, QUALARO.Obdetec.GroupEmail' Title='Group e-mail'>{0}</WebPart></Page>";
            // Team holds alice, bob and carl, whose address has no @. admin is a site admin in no
            // group, which the mail test uses to check who sees the link.
            return new Farm(@"<Farm><Site Url='/'>
  <User Id='1' Login='owner' Name='Owner' Email='owner@example.org' /><User Id='2' Login='alice' Name='Alice' Email='alice@example.org' />
  <User Id='3' Login='bob' Name='Bob' Email='bob@example.org' /><User Id='4' Login='carl' Name='Carl' Email='carl at example.org' />
  <User Id='5' Login='admin' Name='Admin' Email='admin@example.org' SiteAdmin='true' />
  <Group Id='1' Name='Home Owners'><Member Id='1' /></Group><Group Id='2' Name='Team'><Member Id='2' /><Member Id='3' /><Member Id='4' /></Group>
  <Web Url='/' Title='Home'><Role Group='Home Owners' Level='Full Control' /><Role Group='Team' Level='Contribute' />" + contacts + string.Format(page, "") + @"
    <Web Url='/team' Title='Team'><Role Group='Team' Level='Contribute' />" + contacts + string.Format(page, teamProperties) + @"</Web>
  </Web></Site></Farm>");
        }

        /// <summary>
        /// GroupList 2 is the Team group's id. With fromList, the list, view and column ids are
        /// added, and recipients then come from the contacts view instead.
        /// </summary>
        private static string Properties(bool fromList)
        {
            return "<Property Name='GroupList'>2</Property><Property Name='UseMailServer'>True</Property><Property Name='SmtpServerName'>127.0.0.1</Property>"
                + "<Property Name='NotificationEmailFrom'>portal@example.org</Property><Property Name='EmailSubject'>Team news</Property><Property Name='Message'>Mail the team</Property>"
                + "<Property Name='ContentEditorWebPart'>Template</Property><Property Name='ContentEditorWebPartID'>Template</Property>"
                + (fromList ? "<Property Name='SelectEmail'>True</Property><Property Name='SourceListID'>" + ListId + "</Property><Property Name='ListViewID'>" + ViewId
                    + "</Property><Property Name='EmailColumnID'>Email</Property>" : string.Empty);
        }

        private static string Setting(Farm farm, string web, string name)
        {
            // Returns null when the property element is absent, because casting a missing XElement
            // to string gives null; one test relies on this with ??.
            return (string)farm.Content.XPathSelectElement("//Web[@Url='" + web + "']/Page/WebPart[@Id='GroupEmail']/Property[@Name='" + name + "']");
        }

        /// <summary>
        /// The name of the tool pane's field that shows the value.
        /// </summary>
        private static string Field(string page, string value)
        {
            // The first alternative finds a select whose name precedes any options and then an
            // option with the wanted value (group 1). The second finds an input whose value comes
            // just before its name (group 3). Only one of them captures, so joining both yields
            // the name.
            return Regex.Match(page, "name=\"([^\"]+)\"[^>]*>\\s*(<option [^>]*>[^<]*</option>\\s*)*<option value=\"" + value + "\"|value=\"" + value + "\" name=\"([^\"]+)\"") is Match m
                ? m.Groups[1].Value + m.Groups[3].Value : null;
        }

        /// <summary>
        /// Alice, a member of Team, clicks the mail link on /team.
        /// </summary>
        private static string Send(Farm farm, Smtp smtp)
        {
            Browser alice = farm.SignIn("alice");
            // The link's title must match the Message property before the postback is sent.
            Assert.Contains("title=\"Mail the team\"", alice.Get("/team/default.aspx"));
            // Posting __EVENTTARGET replays the mail link's postback on the part.
            alice.Post("/team/default.aspx", new Dictionary<string, string> { { "__EVENTTARGET", "GroupEmail$lnkSendGroupEmail" } });
            // Fails unless exactly one message was captured, and returns it.
            return Assert.Single(smtp.Messages);
        }

        [Fact]
        public void TheOwnerSavesTheToolPane()
        {
            using (Farm farm = NewFarm(string.Empty))
            {
                Browser owner = farm.SignIn("owner");
                string page = owner.Get(Pane);
                Assert.Contains(">Home Owners</label>", page);
                // Each postback makes the pane render the next control. Choosing the list source
                // with the template box on brings the view list, and choosing the view returns the
                // page whose field names the final post uses.
                owner.Post(Pane, new Dictionary<string, string> { { "__EVENTTARGET", "ToolPart0$_IdListSource" }, { "ToolPart0$_IDCheckTemp", "on" },
                    { "ToolPart0_IDCheckTemp", "true" }, { "ToolPart0$_IdListSource", ListId } });
                page = owner.Post(Pane, new Dictionary<string, string> { { "__EVENTTARGET", "ToolPart0$_IdSelectView" }, { "ToolPart0$_IdListSource", ListId }, { "ToolPart0$_IdSelectView", ViewId } });
                owner.Post(Pane, new Dictionary<string, string> { { "ToolPart0$_IdListSource", ListId }, { "ToolPart0$_IdSelectView", ViewId }, { "ToolPart0$_IdEmailCol", "Email" },
                    { Field(page, "Template"), "Template" }, { Field(page, "SharePoint site notification message"), "Team news" }, { Field(page, "Your SMTP Server"), "127.0.0.1" },
                    { Field(page, "SysAdmin@yourdomain.com"), "portal@example.org" }, { "OK", "OK" } });

                // Saved values are read back in the listed order; GroupList holds ids 1 and 2
                // joined by a semicolon.
                Assert.Equal(new[] { "1;2", "True", ListId, ViewId, "Email", "Template", "Team news", "127.0.0.1", "portal@example.org", "True" },
                    new[] { "GroupList", "SelectEmail", "SourceListID", "ListViewID", "EmailColumnID", "ContentEditorWebPartID", "EmailSubject", "SmtpServerName", "NotificationEmailFrom", "UseMailServer" }
                    .Select(name => Setting(farm, "/", name)));

                // A fresh GET is needed because Field reads names from the current rendering.
                page = owner.Get(Pane);
                // Clearing the SMTP server with the template box unchecked must fail validation:
                // the message is shown, the form stays on the page, and the stored server is
                // unchanged.
                page = owner.Post(Pane, new Dictionary<string, string> { { "ToolPart0$_IDCheckTemp", null }, { Field(page, "127.0.0.1"), "" }, { "OK", "OK" } });
                Assert.Contains("Please enter Mail Server Name.", page);
                Assert.Contains("action=\"/default.aspx\"", page);
                Assert.Equal("127.0.0.1", Setting(farm, "/", "SmtpServerName"));
            }
        }

        [Fact]
        public void AMemberWhoIsNoWebAdminChangesNothing()
        {
            using (Farm farm = NewFarm(string.Empty))
            {
                Browser alice = farm.SignIn("alice");
                string page = alice.Get(Pane);
                alice.Post(Pane, new Dictionary<string, string> { { Field(page, "SharePoint site notification message"), "Changed" }, { "OK", "OK" } });

                // Team has Contribute but is no web admin, so the subject edit must not be stored
                // and GroupList stays unset or empty.
                Assert.NotEqual("Changed", Setting(farm, "/", "EmailSubject"));
                Assert.Equal(string.Empty, Setting(farm, "/", "GroupList") ?? string.Empty);
            }
        }

        [Fact]
        public void AMemberOfTheChosenGroupMailsItsOtherMembers()
        {
            using (Smtp smtp = new Smtp())
            using (Farm farm = NewFarm(Properties(false)))
            {
                // admin belongs to no group, so the mail link is expected to be absent for it.
                Assert.DoesNotContain("Mail the team", farm.SignIn("admin").Get("/team/default.aspx"));

                string message = Send(farm, smtp);
                // The sender goes to Cc and the other members go to To; carl, whose address has no
                // @, is not in To.
                Assert.Contains("To: bob@example.org" + Environment.NewLine + "Cc: alice@example.org" + Environment.NewLine + "Subject: Team news" + Environment.NewLine, message);
                // The body carries the Template part's HTML.
                Assert.Contains("<p>Team news</p>", message);
            }
        }

        [Fact]
        public void TheListColumnsAddressesInTheViewAreMailedOnce()
        {
            using (Smtp smtp = new Smtp())
            using (Farm farm = NewFarm(Properties(true)))
            {
                string message = Send(farm, smtp);
                // From comes from NotificationEmailFrom, and To holds the view's addresses, each
                // once; the sender is still in Cc.
                Assert.Contains("From: portal@example.org" + Environment.NewLine + "To: carol@example.org, dave@example.org" + Environment.NewLine + "Cc: alice@example.org", message);
            }
        }
    }
}
