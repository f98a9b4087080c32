/*
 * Tests the comment web part on a blog post page of an anonymous-access web. An empty body is
 * refused, and a comment is stored on the Comments list with the post lookup and the author. The
 * anonymous box stores the system account as author, and a page without ID is answered with 500
 * and logged. A script set in the tool pane is written into the page. Post loads the page, then
 * posts title, body, the anonymous box and the submit button; Comments and Field read the stored
 * items back from the farm content.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Parts.Tests
{
    public class PostCommentTests
    {
        private const string Submit = "PostComment$ctl00$btnSubmitComment";

        /// <summary>
        /// A blog web open to anonymous visitors, with a post, its comments list and the
        /// PostComment web part on the post's page.
        /// </summary>
        private static Farm NewFarm()
        {
            return new Farm(@"<Farm><Site Url='/'>
  <User Id='1' Login='admin' Name='Admin' SiteAdmin='true' /><User Id='2' Login='alice' Name='Alice' />
  <Web Url='/' Title='Home'><Web Url='/blog' Title='Blog' AnonymousAccess='true'>
    <List Title='Posts' Url='Lists/Posts'><Field Name='Body' Type='Note' /><Item ID='1'><F N='Title'>First</F></Item></List>
    <List Title='Comments' Url='Lists/Comments'><Field Name='Body' Type='Note' /><Field Name='PostTitle' DisplayName='Post Title' Type='Lookup' List='Posts' /></List>
    <Page Url='Post.aspx'><WebPart Id='PostComment' Type='Microsoft.InformationServices.AnonymousBlog.PostCommentWebPart, Microsoft.InformationServices.AnonymousBlog'>
      <Property Name='ShowAnonymousCheckBox'>True</Property></WebPart></Page>
  </Web></Web></Site></Farm>");
        }

        private static string Post(Browser browser, string page, string body, bool anonymously = false)
        {
            browser.Get(page);
            // chkAnonymous is "on" only when anonymously is set.
            return browser.Post(page, new Dictionary<string, string> { { "PostComment$ctl00$txtTitle", "Nice" }, { "PostComment$ctl00$txtBody", body },
                { "PostComment$ctl00$chkAnonymous", anonymously ? "on" : null }, { Submit, "Submit Comment" } });
        }

        private static XElement[] Comments(Farm farm)
        {
            return farm.Content.Descendants("List").Single(l => (string)l.Attribute("Title") == "Comments").Elements("Item").ToArray();
        }

        private static string Field(XElement item, string name)
        {
            // Throws unless the item has exactly one field of that name.
            return item.Elements("F").Single(f => (string)f.Attribute("N") == name).Value;
        }

        [Fact]
        public void ACommentIsPostedForThePostAsTheUserOnceItHasABody()
        {
            using (Farm farm = NewFarm())
            {
                Browser alice = farm.SignIn("alice");
                // An empty body shows the validation message and stores nothing.
                Assert.Contains("Please enter a comment.</span>", Post(alice, "/blog/Post.aspx?ID=1", ""));
                Assert.Empty(Comments(farm));

                Post(alice, "/blog/Post.aspx?ID=1", "Great post");
                XElement comment = Comments(farm).Single();
                Assert.Equal("Great post", Field(comment, "Body"));
                // The lookup holds the post id from the query string with nothing after ;#, and
                // Author holds user id 2 and the name.
                Assert.Equal("1;#", Field(comment, "PostTitle"));
                Assert.Equal("2;#Alice", Field(comment, "Author"));
            }
        }

        [Fact]
        public void AnAnonymousCommentIsPostedAsTheSystemAccount()
        {
            using (Farm farm = NewFarm())
            {
                Post(farm.SignIn("alice"), "/blog/Post.aspx?ID=1", "Who am I", anonymously: true);
                // Although alice is signed in, the checked box makes the author the system
                // account.
                Assert.Equal("1073741823;#System Account", Field(Comments(farm).Single(), "Author"));
            }
        }

        [Fact]
        public void ACommentWithoutBlogIdIsRefusedAndLogged()
        {
            using (Farm farm = NewFarm())
            {
                // No ID in the query string.
                string page = Post(farm.SignIn("alice"), "/blog/Post.aspx", "Lost");
                Assert.StartsWith("500 ", page);
                Assert.Contains("Blog ID is missing", page);
                // The last line of PortalLog.log under the web root ends with the message.
                Assert.EndsWith(" Blog ID is missing", File.ReadAllLines(Path.Combine(Farm.WebRoot, "PortalLog.log")).Last());
                Assert.Empty(Comments(farm));
            }
        }

        [Fact]
        public void TheToolPaneSavesTheReplacementScriptThatThePageEmits()
        {
            using (Farm farm = NewFarm())
            {
                Browser admin = farm.SignIn("admin");
                admin.Get("/blog/Post.aspx?ToolPaneView=2&SelectedWebPart=PostComment");
                // The hidden field carries the script text, saved by OK.
                admin.Post("/blog/Post.aspx?ToolPaneView=2&SelectedWebPart=PostComment",
                    new Dictionary<string, string> { { "ToolPart2$Query_HIDDEN", "document.title = 'Blog';" }, { "OK", "OK" } });

                // Anonymous visitors get the script inside an HTML comment with CRLF line breaks.
                Assert.Contains("<!--\r\ndocument.title = 'Blog';\r\n//-->", farm.SignIn(null).Get("/blog/Post.aspx?ID=1"));
            }
        }
    }
}
