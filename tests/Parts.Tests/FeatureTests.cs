/*
 * xUnit tests that drive the BRILARIA feature receivers through Features.Run on a farm from
 * RatingTests.NewFarm, then read the farm's XML content to check what the activation or
 * deactivation left behind. Activation passes true and deactivation passes false, with the site or
 * web URL to act on. Each test builds its own farm inside a using block. Some tests first add a
 * clashing list with AddList, or delete a list through SPSite, to force the failure paths that the
 * feature runs must handle.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.SharePoint;
using SharePointHost;
using Xunit;

namespace Parts.Tests
{
    public class FeatureTests
    {
        /// <summary>
        /// An empty property set, passed to every Features.Run call in this class.
        /// </summary>
        private static readonly Dictionary<string, string> NoProperties = new Dictionary<string, string>();

        private static XElement List(Farm farm, string title)
        {
            // SingleOrDefault returns null when no list has the title, which the deletion checks
            // rely on, and throws if two lists share it.
            return farm.Content.Descendants("List").SingleOrDefault(l => (string)l.Attribute("Title") == title);
        }

        [Fact]
        public void MembershipActivatesTheReviewListFeatureWhichCreatesAndDeletesItsList()
        {
            using (Farm farm = RatingTests.NewFarm(withRatingsList: false))
            {
                // Activation names the receiver with its namespace while the deactivation below
                // uses the bare class name; the test expects both forms to resolve.
                Features.Run(true, "BRILARIA.Features.BRILARIAMembershipFeatureReceiver", farm.Url + "/sub", NoProperties);

                XElement list = List(farm, "BRILARIA Membership Review List");
                // The list's parent is its Web element, so this shows the list landed on the /sub
                // web that was passed in, not on the root.
                Assert.Equal("/sub", (string)list.Parent.Attribute("Url"));
                // Assert.Equal compares sequences in order, so ItemUpdated must be registered
                // before ItemAdded.
                Assert.Equal(new[] { "ItemUpdated", "ItemAdded" }, list.Elements("Receiver").Select(r => (string)r.Attribute("Type")));
                // Element returns only the first Receiver, here the ItemUpdated one.
                Assert.Equal("BRILARIA.EventHandlers.BRILARIAMembershipReviewHandler", (string)list.Element("Receiver").Attribute("Class"));
                Assert.True((bool)list.Attribute("NoCrawl") && !(bool)list.Attribute("EnableVersioning") && !(bool)list.Attribute("EnableAttachments"));
                Assert.Equal(2, list.Parent.Elements("Feature").Count());

                Features.Run(false, "BRILARIAMembershipFeatureReceiver", farm.Url + "/sub", NoProperties);

                Assert.Null(List(farm, "BRILARIA Membership Review List"));
                // Deactivation must leave no Feature record anywhere in the farm, not just remove
                // the list.
                Assert.Empty(farm.Content.Descendants("Feature"));
            }
        }

        /// <summary>
        /// Puts a list of that title, without fields or receivers, on the web with that URL.
        /// </summary>
        private static void AddList(Farm farm, string webUrl, string title)
        {
            XElement content = farm.Content;
            // Single throws unless exactly one web has that URL.
            content.Descendants("Web").Single(w => (string)w.Attribute("Url") == webUrl).Add(new XElement("List", new XAttribute("Title", title), new XAttribute("Url", "Lists/Old")));
            // Edits to the element from farm.Content stay in memory until saved to ContentPath.
            content.Save(farm.ContentPath);
        }

        [Fact]
        public void AReviewListThatCannotBeCreatedFailsTheMembershipActivation()
        {
            using (Farm farm = RatingTests.NewFarm(withRatingsList: false))
            {
                // A list with the review list's title already on /sub makes the feature's own list
                // creation clash.
                AddList(farm, "/sub", "BRILARIA Membership Review List");

                Assert.ThrowsAny<System.Exception>(() => Features.Run(true, "BRILARIAMembershipFeatureReceiver", farm.Url + "/sub", NoProperties));
                // A failed activation must leave no Feature record behind.
                Assert.Empty(farm.Content.Descendants("Feature"));
            }
        }

        [Fact]
        public void ARatingsListThatCannotBeCreatedFailsTheActivation()
        {
            using (Farm farm = RatingTests.NewFarm(withRatingsList: false))
            {
                AddList(farm, "/", "BRILARIA Master Ratings List");

                Assert.ThrowsAny<System.Exception>(() => Features.Run(true, "BRILARIAMasterRatingListFeatureReceiver", farm.Url, NoProperties));
                Assert.Empty(farm.Content.Descendants("Feature"));
            }
        }

        [Fact]
        public void MasterRatingListFeatureCreatesAndDeletesTheRatingsList()
        {
            using (Farm farm = RatingTests.NewFarm())
            {
                XElement list = List(farm, "BRILARIA Master Ratings List");
                // The ratings list from the default farm must carry the EntityAdjRating field as a
                // Number.
                Assert.Contains(list.Elements("Field"), f => (string)f.Attribute("Name") == "EntityAdjRating" && (string)f.Attribute("Type") == "Number");

                Features.Run(false, "BRILARIAMasterRatingListFeatureReceiver", farm.Url, NoProperties);

                Assert.Null(List(farm, "BRILARIA Master Ratings List"));
            }
        }

        [Fact]
        public void AMissingListIsLoggedThroughTheGlobalPolicy()
        {
            using (Farm farm = RatingTests.NewFarm())
            {
                // The old log is deleted so the checks below only see what this deactivation
                // writes.
                string log = Path.Combine(Programs.Folder, "BRILARIA.log");
                File.Delete(log);
                // The list is removed through the object model, so the deactivation then finds
                // nothing to delete.
                new SPSite(farm.Url).RootWeb.Lists["BRILARIA Master Ratings List"].Delete();

                Features.Run(false, "BRILARIAMasterRatingListFeatureReceiver", farm.Url, NoProperties);

                // The feature record is still removed although the list deletion failed.
                Assert.Empty(farm.Content.Descendants("Feature"));
                Assert.Contains("Title: BRILARIA Exception", File.ReadAllText(log));
                Assert.Contains("List 'BRILARIA Master Ratings List' does not exist", File.ReadAllText(log));
            }
        }
    }
}
