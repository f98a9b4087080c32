/*
 * Tests map parts served by the host farm: an installation receiver that creates a group, where
 * the map takes its starting view, the script written for pins, a description box used outside a
 * part page, and an admin part that depends on a connection to a map. Each test builds a farm from
 * XML whose pages hold part definitions. Pages are then fetched through a signed-in or anonymous
 * browser, or through a bare WebClient when a raw cookie header is needed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Microsoft.InformationServices.VirtualEarth;
using SharePointHost;
using Xunit;

namespace Parts.Tests
{
    public class CampusMapsTests
    {
        /// <summary>
        /// Map is left without its closing tag so that each page can append its own properties,
        /// such as UseCookies, before closing it. Admin is complete as written.
        /// </summary>
        private const string Map = "<WebPart Id='Map' Type='Microsoft.InformationServices.VirtualEarth.MapWebPart, Microsoft.InformationServices.VirtualEarth'>"
            + "<Property Name='DefaultLatitude'>47.64</Property><Property Name='DefaultLongitude'>-122.13</Property>"
            + "<Property Name='DefaultZoom'>15</Property><Property Name='DefaultMapStyle'>Aerial</Property>";
        private const string Admin = "<WebPart Id='Admin' Type='Microsoft.InformationServices.VirtualEarth.AdminWebPart, Microsoft.InformationServices.VirtualEarth'>"
            + "<Property Name='AdministrationGroup'>Campus Maps Admins</Property><Property Name='PushPinText'>Landmark</Property><Property Name='DataSourceAssembly'>Microsoft.InformationServices.CampusMaps</Property>"
            + "<Property Name='DataSourceClass'>Microsoft.InformationServices.CampusMaps.CampusMapsPushPinDataSource</Property></WebPart>";
        /// <summary>
        /// Sent as a raw Cookie header. The four comma-separated items in its value reappear in the
        /// script that the cookie-enabled page must produce.
        /// </summary>
        private const string Cookie = "{97BE22FC-BC57-4ee3-9503-12B32071F0D6}=1.5,2.5,9,r";

        /// <summary>
        /// Users 1 and 2 are both in Members, but only user 1 is in the administration group. The
        /// root web grants Members Contribute and allows anonymous access, so SignIn(null) can load
        /// pages.
        /// </summary>
        private static Farm NewFarm(string pages)
        {
            return new Farm(@"<Farm><Site Url='/'>
  <User Id='1' Login='alice' Name='Alice' /><User Id='2' Login='bob' Name='Bob' />
  <Group Id='1' Name='Members'><Member Id='1' /><Member Id='2' /></Group>
  <Group Id='2' Name='Campus Maps Admins'><Member Id='1' /></Group>
  <Web Url='/' Title='Campus' AnonymousAccess='true'><Role Group='Members' Level='Contribute' />" + pages + "</Web></Site></Farm>");
        }

        [Fact]
        public void InstallationCreatesTheAdministrationGroupOnce()
        {
            // The farm starts with no groups, so Single at 516 proves that exactly one group
            // exists after three activations.
            using (Farm farm = new Farm("<Farm><Site Url='/'><Web Url='/' Title='Campus' /></Site></Farm>"))
            {
                // The first activation goes through the host program, with the group name passed
                // as a feature property. The calls that follow deactivate it without properties
                // and then activate it again.
                string activate = "activate --feature InstallationReceiver --url " + farm.Url + "/ --property \"AdministrationGroup=Campus Maps Admins\" --content " + farm.ContentPath;
                Assert.Contains("Operation completed successfully.", Programs.Run("SharePointHost.exe", activate, Programs.Folder));
                Features.Run(false, "InstallationReceiver", farm.Url, new Dictionary<string, string>());
                Features.Run(true, "InstallationReceiver", farm.Url, new Dictionary<string, string> { { "AdministrationGroup", "Campus Maps Admins" } });

                XElement group = farm.Content.Descendants("Group").Single();
                Assert.Equal("Campus Maps Admins", (string)group.Attribute("Name"));
                // The created group is owned by the system account.
                Assert.Equal("SHAREPOINT\\system", (string)group.Attribute("Owner"));
            }
        }

        /// <summary>
        /// Served in a comma-decimal culture: the host's application domain, made when the farm is
        /// first served, takes its culture from the process's LANG.
        /// </summary>
        [Fact]
        public void TheMapStartsFromTheQueryStringElseItsCookieElseItsSettings()
        {
            string lang = Environment.GetEnvironmentVariable("LANG");
            Environment.SetEnvironmentVariable("LANG", "de_DE.UTF-8");
            try
            {
                MapStarts();
            }
            finally
            {
                // Restoring the variable in finally leaves it unchanged for other tests even when
                // an assertion fails.
                Environment.SetEnvironmentVariable("LANG", lang);
            }
        }

        private static void MapStarts()
        {
            // Only map.aspx turns on UseCookies, so the same cookie must be ignored on
            // nocookies.aspx.
            using (Farm farm = NewFarm("<Page Url='map.aspx'>" + Map + "<Property Name='UseCookies'>True</Property></WebPart></Page>"
                + "<Page Url='nocookies.aspx'>" + Map + "</WebPart></Page>"))
            {
                Browser browser = farm.SignIn(null);
                // With no query string and no cookie, the settings apply: Aerial becomes style
                // 'a', zoom is 15, and the coordinates keep decimal points despite the comma
                // culture.
                Assert.Contains("GetMap(\"Map\"); SetMapStyle('Map', 'a'); SetMapZoomLevel('Map', 15); SetMapLatLon('Map', 47.64, -122.13); }", browser.Get("/map.aspx"));
                // The query values override the settings: S=h gives style 'h', L1 and L2 set the
                // center (10.5, 20.25), and Z=7 sets the zoom.
                Assert.Contains("GetMap(\"Map\"); SetMapStyle('Map', 'h'); SetMapCenterAndZoom('Map', 10.5, 20.25, 7); }", browser.Get("/map.aspx?S=h&L1=10.5&L2=20.25&Z=7"));

                WebClient client = new WebClient();
                client.Headers[HttpRequestHeader.Cookie] = Cookie;
                Assert.Contains("SetMapStyle('Map', 'r'); SetMapCenterAndZoom('Map', 1.5, 2.5, 9); }", client.DownloadString(farm.Url + "/map.aspx"));
                client.Headers[HttpRequestHeader.Cookie] = Cookie;
                // The same cookie on the page without UseCookies falls back to the settings: style
                // 'a', zoom 15.
                Assert.Contains("SetMapStyle('Map', 'a'); SetMapZoomLevel('Map', 15);", client.DownloadString(farm.Url + "/nocookies.aspx"));

                // No data source: the pin callback answers with empty arrays.
                Assert.Contains("var pinids=['empty'];", browser.Callback("/map.aspx", "Map", "48,-123,47,-122,15,-1"));
            }
        }

        [Fact]
        public void ThePinsCallbackWritesCoordinatesAndTextForScriptInAnyCulture()
        {
            // The label holds an apostrophe and double quotes; the description holds an ampersand,
            // a tag, a newline and a backslash. Together they exercise the escaping for script
            // strings.
            PushPin pin = new PushPin();
            pin.Latitude = 47.64m;
            pin.Longitude = -122.13m;
            pin.Label = "Tom's \"place\"";
            pin.UserDescription = "Tom & Jerry <b>" + Environment.NewLine + "C:\\maps";
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // In de-DE, decimals are written with a comma, but the assertion at 582 expects points
            // in the script.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            string script;
            try
            {
                // The private method is invoked through reflection with the single pin and an
                // empty list of ints.
                script = (string)typeof(MapWebPart).GetMethod("CreateJSONStrForPins", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(new MapWebPart(), new object[] { new List<PushPin> { pin }, new List<int>() });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Contains("var lats = [47.64];var lons = [-122.13];", script);
            // Takes the first quoted string of the named array, and Regex.Unescape undoes the
            // backslash escapes so that the result can be compared with the raw text.
            Func<string, string> text = name => Regex.Unescape(Regex.Match(script, "var " + name + " = \\[\"(.*?)\"\\];").Groups[1].Value);
            Assert.Equal("Tom's \"place\"", text("pinlabels"));
            // The newline must become <br />, while the ampersand and tag stay unencoded.
            Assert.Equal("Tom & Jerry <b><br />C:\\maps", text("pinpopups"));
        }

        /// <summary>
        /// A page without a server-side head that sets the box's size in its markup, before the
        /// box is on the page.
        /// </summary>
        [Fact]
        public void TheDescriptionBoxTakesItsValuesBeforeItIsOnAPage()
        {
            using (Farm farm = NewFarm(string.Empty))
            {
                // The farm is served from a new web root, and the test page is written into it.
                farm.Root = GeneralTests.NewWebRoot(config => config);
                File.WriteAllText(Path.Combine(farm.Root, "box.aspx"), "<%@ Page Language=\"C#\" %><%@ Register TagPrefix=\"VE\" Namespace=\"Microsoft.InformationServices.VirtualEarth\" Assembly=\"Microsoft.InformationServices.VirtualEarth\" %>"
                    + "<html><body><form runat=\"server\"><VE:RichTextBox ID=\"box\" Rows=\"8\" runat=\"server\" /></form></body></html>");

                // Rows=8 set in the page's markup must reach the rendered box, while the column
                // count, which the page never sets, renders as 20.
                Assert.Contains("cols=\"20\" rows=\"8\"", farm.SignIn(null).Get("/box.aspx"));
            }
        }

        [Fact]
        public void TheAdminPartShowsTheConsoleToItsGroupWhenConnectedToAMap()
        {
            // map.aspx connects the admin part to the map through the named methods. alone.aspx
            // holds the admin part with no map.
            using (Farm farm = NewFarm("<Page Url='map.aspx'>" + Map + "</WebPart>" + Admin
                + "<Connection Provider='Map' ProviderMethod='GetMapConnectionInterface' Consumer='Admin' ConsumerMethod='SetMapConnectionInterface' /></Page>"
                + "<Page Url='alone.aspx'>" + Admin + "</Page>"))
            {
                Browser alice = farm.SignIn("alice");
                // A member of the administration group gets the admin console frame on the
                // connected page.
                Assert.Contains("<iframe src=\"/_layouts/VirtualEarth/AdminConsole.aspx\"", alice.Get("/map.aspx"));
                string console = alice.Get("/_layouts/VirtualEarth/AdminConsole.aspx");
                Assert.Contains(">Landmarks<", console);
                // The console lists the landmarks and shows no data-source error, since the admin
                // part names its data source assembly and class.
                Assert.DoesNotContain("Please check the data source properties.", console);

                // A member outside the administration group sees the map, but neither the console
                // nor the connect prompt.
                string page = farm.SignIn("bob").Get("/map.aspx");
                Assert.Contains("GetMap(\"Map\")", page);
                Assert.DoesNotContain("<iframe", page);
                Assert.DoesNotContain("Please connect", page);

                // Without a connection, even an administrator gets the prompt to connect the part
                // to a map.
                Assert.Contains("Please connect this administration web part to a Virtual Earth map web part.", alice.Get("/alone.aspx"));
            }
        }
    }
}
