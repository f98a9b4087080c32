/*
 * Tests the site rater and top-rated-sites web parts. Ratings are sent through the rater's client
 * callback, and the tests check the JSON it answers with, the one-rating rule switched in the tool
 * pane, and the upper bound. They also check the ranking of a site and its subsite and the
 * redirect for anonymous visitors. NewFarm builds a home web with a /sub subweb and runs the
 * master rating list feature receiver to create the ratings list unless told not to. Rate signs in
 * as the user and passes the rating as the callback argument.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SharePointHost;
using Xunit;

namespace Parts.Tests
{
    public class RatingTests
    {
        private const string RaterType = "BRILARIA.WebControls.Rating.SiteRater, BRILARIA.WebControls.Rating";

        /// <summary>
        /// A site with a subsite, three users and the rating web parts; the ratings list comes
        /// from the master rating list feature.
        /// </summary>
        internal static Farm NewFarm(bool withRatingsList = true, string raterProperties = "")
        {
            Farm farm = new Farm(@"<Farm><Site Url='/'>
  <User Id='1' Login='admin' Name='Admin' SiteAdmin='true' /><User Id='2' Login='alice' Name='Alice' /><User Id='3' Login='bob' Name='Bob' />
  <Group Id='1' Name='Members'><Member Id='2' /><Member Id='3' /></Group>
  <Web Url='/' Title='Home'><Role Group='Members' Level='Contribute' />
    <Page Url='default.aspx'><WebPart Id='Top' Type='BRILARIA.WebControls.Rating.TopRatedSites, BRILARIA.WebControls.Rating' /></Page>
    <Page Url='rater.aspx'><WebPart Id='Rater' Type='" + RaterType + "'>" + raterProperties + @"</WebPart></Page>
    <Web Url='/sub' Title='Sub'><Page Url='rater.aspx'><WebPart Id='Rater' Type='" + RaterType + @"' /></Page></Web>
  </Web></Site></Farm>");
            // Without this run there is no ratings list, which the error-table test needs.
            if (withRatingsList)
                Features.Run(true, "BRILARIAMasterRatingListFeatureReceiver", farm.Url, new Dictionary<string, string>());
            return farm;
        }

        private static string Rate(Farm farm, string user, string page, int rating)
        {
            // Returns the raw callback reply; refused ratings answer 0|.
            return farm.SignIn(user).Callback(page, "Rater", rating.ToString());
        }

        [Fact]
        public void RatingsAreSavedAndAveraged()
        {
            using (Farm farm = NewFarm())
            {
                Assert.Contains("\"CurrentRating\":4.0,\"TotalRatings\":1", Rate(farm, "alice", "/rater.aspx", 4));
                // CurrentRating is the caller's own rating. With 4 and 2 saved, TotalRatings is 2
                // and AverageRating is (4 + 2) / 2 = 3.0.
                Assert.Contains("\"CurrentRating\":2.0,\"TotalRatings\":2,\"AverageRating\":3.0", Rate(farm, "bob", "/rater.aspx", 2));

                string page = farm.SignIn("alice").Get("/rater.aspx");
                // The rendered page passes alice's rating and the totals to the script object.
                Assert.Contains("new Rater(\"raterRater\", {\"CurrentRating\":4.0,\"TotalRatings\":2,\"AverageRating\":3.0}", page);
            }
        }

        [Fact]
        public void ASecondRatingIsRefusedUnlessTheToolPaneAllowsIt()
        {
            using (Farm farm = NewFarm(raterProperties: "<Property Name='AllowMultipleRatings'>False</Property>"))
            {
                Rate(farm, "alice", "/rater.aspx", 4);
                // A second rating by the same user is refused.
                Assert.Equal("0|", Rate(farm, "alice", "/rater.aspx", 1));

                Browser admin = farm.SignIn("admin");
                admin.Get("/rater.aspx?ToolPaneView=2&SelectedWebPart=Rater");
                // Checking AllowMultipleRatings in the tool pane lifts the rule.
                admin.Post("/rater.aspx?ToolPaneView=2&SelectedWebPart=Rater", new Dictionary<string, string> { { "ToolPart1$AllowMultipleRatings", "on" }, { "OK", "OK" } });

                // The new rating replaces the first: TotalRatings stays 1 and CurrentRating is
                // 1.0.
                Assert.Contains("\"CurrentRating\":1.0,\"TotalRatings\":1", Rate(farm, "alice", "/rater.aspx", 1));
            }
        }

        [Fact]
        public void ARatingOverTheMaximumIsRefused()
        {
            using (Farm farm = NewFarm())
            {
                // 6 is refused and no item is stored anywhere.
                Assert.Equal("0|", Rate(farm, "alice", "/rater.aspx", 6));
                Assert.Empty(farm.Content.Descendants("Item"));
            }
        }

        [Fact]
        public void TopRatedSitesRanksTheSiteAndItsSubsites()
        {
            using (Farm farm = NewFarm())
            {
                XElement content = farm.Content;
                // The title is changed in the saved content file so the farm serves it; the & and
                // < check HTML encoding.
                content.Descendants("Web").Single(w => (string)w.Attribute("Url") == "/sub").SetAttributeValue("Title", "Tom & Jerry <b>");
                content.Save(farm.ContentPath);
                // Home averages (2 + 3) / 2 = 2.5 and /sub has 5, so /sub ranks first.
                Rate(farm, "alice", "/rater.aspx", 2);
                Rate(farm, "bob", "/rater.aspx", 3);
                Rate(farm, "alice", "/sub/rater.aspx", 5);

                string page = farm.SignIn("bob").Get("/default.aspx");
                int sub = page.IndexOf(">1.</td>"), home = page.IndexOf(">2.</td>");
                Assert.True(sub > 0 && home > sub);
                // Each slice of the page between rank cells is checked for that web's encoded
                // title.
                Assert.Contains("/sub\">Tom &amp; Jerry &lt;b&gt; </a>", page.Substring(sub, home - sub));
                Assert.Contains(">Home </a>", page.Substring(home));
            }
        }

        [Fact]
        public void TopRatedSitesWithoutTheRatingsListShowsTheErrorTable()
        {
            using (Farm farm = NewFarm(withRatingsList: false))
            {
                string page = farm.SignIn("bob").Get("/default.aspx");
                // Without the ratings list the part renders its error table.
                Assert.Contains("<td>An error has occured in the Content Rating Web Part.</td>", page);
            }
        }

        [Fact]
        public void AnonymousVisitorsAreSentToSignIn()
        {
            using (Farm farm = NewFarm())
            {
                // The return URL is encoded into ReturnUrl.
                Assert.Contains("Object moved to <a href=\"/_login.aspx?ReturnUrl=%2frater.aspx\"", farm.SignIn(null).Get("/rater.aspx"));
            }
        }
    }
}
