/*
 * Tests sign-in through the live-auth handler on a farm whose home web allows anonymous access.
 * That web holds a Blog User Profiles list keyed by login in Title, with Email and Locked. SignIn
 * follows the handler's login redirect, posts the id on the sign-in page, then posts to the
 * handler, whose redirect each test checks. A known unlocked profile signs in and out, and an
 * unknown id is sent to liveinfo.aspx to give its e-mail. A locked profile is denied, and a token
 * with its uid altered signs nobody in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Parts.Tests
{
    public class LiveAuthTests
    {
        private const string Handler = "/_layouts/LiveAuthHandler.aspx";

        private static Farm NewFarm()
        {
            return new Farm(@"<Farm><Site Url='/'>
  <Web Url='/' Title='Home' AnonymousAccess='true'>
    <List Title='Blog User Profiles' Url='Lists/BlogUserProfiles'><Field Name='Email' Type='Text' /><Field Name='Locked' Type='Boolean' />
      <Item ID='1'><F N='Title'>carol</F><F N='Email'>carol@example.org</F><F N='Locked'>False</F></Item>
      <Item ID='2'><F N='Title'>mallory</F><F N='Email'>mallory@example.org</F><F N='Locked'>True</F></Item>
    </List>
    <Page Url='default.aspx' Title='Home' />
  </Web></Site></Farm>");
        }

        /// <summary>
        /// The handler's login redirect, the stand-in's sign-in page with the id, then the token
        /// posted back to the handler as the sign-in page's form posts it; returns the handler's
        /// answer.
        /// </summary>
        private static string SignIn(Browser browser, string id)
        {
            string redirect = browser.Get(Handler + "?action=login&ReturnUrl=/default.aspx");
            // The href is HTML-encoded in the redirect body, so it is decoded before use.
            string login = WebUtility.HtmlDecode(Regex.Match(redirect, "Object moved to <a href=\"([^\"]*)\"").Groups[1].Value);
            // The return URL is expected to travel to the sign-in page as appctx.
            Assert.Equal("/_layouts/WindowsLive/Login.aspx?appctx=/default.aspx", login);
            browser.Get(login);
            browser.Post(login, new Dictionary<string, string> { { "login", id } });
            // No fields are added here; the handler's reply, a redirect page, is returned.
            return browser.Post(Handler, new Dictionary<string, string>());
        }

        [Fact]
        public void ALiveIdSignsInOnItsReturnAddressAndOut()
        {
            using (Farm farm = NewFarm())
            {
                // A null login gives an anonymous browser.
                Browser browser = farm.SignIn(null);
                Assert.Contains("Object moved to <a href=\"/default.aspx\"", SignIn(browser, "carol"));
                Assert.Contains("Welcome carol", browser.Get("/default.aspx"));
                // The profile's e-mail is expected on the farm's user for that login.
                Assert.Equal("carol@example.org", (string)farm.Content.Descendants("User").Single(u => (string)u.Attribute("Login") == "carol").Attribute("Email"));

                // Signing out goes through the same handler with action=logout.
                browser.Get(Handler + "?action=logout");
                Assert.DoesNotContain("Welcome", browser.Get("/default.aspx"));
            }
        }

        [Fact]
        public void ANewLiveIdGetsAProfileAndGivesItsEmail()
        {
            using (Farm farm = NewFarm())
            {
                Browser browser = farm.SignIn(null);
                // dave has no profile, so the handler sends him to liveinfo.aspx with the return
                // URL encoded as Source.
                Assert.Contains("Object moved to <a href=\"/_layouts/liveinfo.aspx?Source=%2fdefault.aspx\"", SignIn(browser, "dave"));
                browser.Get("/_layouts/liveinfo.aspx?Source=%2fdefault.aspx");
                Assert.Contains("Object moved to <a href=\"/default.aspx\"", browser.Post("/_layouts/liveinfo.aspx?Source=%2fdefault.aspx", new Dictionary<string, string> { { "Email", "dave@example.org" }, { "Save", "Save" } }));

                // A profile item holding the login and the given e-mail is expected.
                Assert.Contains(farm.Content.Descendants("Item"), i => i.Elements("F").Any(f => f.Value == "dave") && i.Elements("F").Any(f => f.Value == "dave@example.org"));
                Assert.Equal("dave@example.org", (string)farm.Content.Descendants("User").Single(u => (string)u.Attribute("Login") == "dave").Attribute("Email"));
            }
        }

        [Fact]
        public void ALockedProfileIsSignedOutAndSentToTheLockedPage()
        {
            using (Farm farm = NewFarm())
            {
                Browser browser = farm.SignIn(null);
                // mallory's profile has Locked set to True.
                Assert.Contains("Object moved to <a href=\"/_layouts/AccessDenied.aspx\"", SignIn(browser, "mallory"));
                Assert.DoesNotContain("Welcome", browser.Get("/default.aspx"));
            }
        }

        [Fact]
        public void AForgedTokenSignsNobodyIn()
        {
            using (Farm farm = NewFarm())
            {
                Browser browser = farm.SignIn(null);
                browser.Get("/_layouts/WindowsLive/Login.aspx?appctx=/default.aspx");
                string posted = browser.Post("/_layouts/WindowsLive/Login.aspx", new Dictionary<string, string> { { "login", "carol" } });
                // The hidden stoken value is decoded and its uid changed from carol to eve.
                string forged = WebUtility.HtmlDecode(Regex.Match(posted, "name=\"stoken\" value=\"([^\"]*)\"").Groups[1].Value).Replace("uid=carol", "uid=eve");

                // The handler still redirects, but no one is signed in and no eve profile is
                // created.
                Assert.Contains("Object moved to <a href=\"/default.aspx\"", browser.Post(Handler, new Dictionary<string, string> { { "stoken", forged } }));
                Assert.DoesNotContain("Welcome", browser.Get("/default.aspx"));
                Assert.DoesNotContain(farm.Content.Descendants("F"), f => f.Value == "eve");
            }
        }
    }
}
