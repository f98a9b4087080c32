/*
 * Tests a blog content move and the wizard's engine selection. Move builds a farm of two blog
 * sites from XML, configures a source and a destination engine for two site addresses, runs
 * ContentMover, and returns the collected log along with the farm's content, which the facts then
 * query with XPath. The theory checks that a site that cannot be found is reported in the log and
 * that no posts reach the destination. The last fact drives MainForm's button handlers through
 * reflection, switches engines after going back, and checks which engine object is stored and
 * which configuration form is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;
using BlogML.Xml;
using Briravex.BlogMover;
using Briravex.BlogMover.BO;
using Briravex.BlogMover.Common;
using Briravex.BlogMover.ConfigScreens;
using Briravex.BlogMover.ConfigScreens.MoveContentHelpers;
using QUALARO.EBE.BlogMover.Engine;
using Xunit;

namespace Parts.Tests
{
    public class BlogMoverTests
    {
        private const string Blog1 = "http://127.0.0.1:8080/sites/blog1";
        private const string Blog2 = "http://127.0.0.1:8080/sites/blog2";

        /// <summary>
        /// Builds one site whose single web holds a Categories list and a Posts list. The Posts
        /// list declares Body, BlogTitleForUrl and a multi-value Categories lookup into the
        /// Categories list, and the given item markup is spliced into each list unchanged.
        /// </summary>
        private static string Site(string name, string categories, string posts)
        {
            return "<Site Url=\"/sites/" + name + "\"><Web Url=\"/sites/" + name + "\" Title=\"" + name + "\">"
                + "<List Title=\"Categories\" Url=\"Lists/Categories\">" + categories + "</List>"
                + "<List Title=\"Posts\" Url=\"Lists/Posts\"><Field Name=\"Body\" Type=\"Note\" /><Field Name=\"BlogTitleForUrl\" Type=\"Text\" />"
                + "<Field Name=\"Categories\" Type=\"LookupMulti\" List=\"Categories\" />" + posts + "</List></Web></Site>";
        }

        /// <summary>
        /// Writes a farm with two blogs (blog2 already has a category, so copies get new IDs), moves
        /// from source to destination through ContentMover, and returns the log.
        /// </summary>
        private static string Move(string source, string destination, out XElement content)
        {
            // In the source, Tech has ID 2, and the first post points at it as "2;#Tech" (the ID,
            // then the title). The destination already uses ID 1 for its own category, so a copied
            // category that kept its source ID would collide.
            Farm farm = new Farm("<Farm Url=\"http://127.0.0.1:8080\">"
                + Site("blog1", "<Item ID=\"1\"><F N=\"Title\">News</F></Item><Item ID=\"2\"><F N=\"Title\">Tech</F></Item>",
                    "<Item ID=\"1\"><F N=\"Title\">Hello</F><F N=\"Body\">First post</F><F N=\"BlogTitleForUrl\">hello</F><F N=\"Categories\">2;#Tech</F></Item>"
                    + "<Item ID=\"2\"><F N=\"Title\">Notes</F></Item>")
                + Site("blog2", "<Item ID=\"1\"><F N=\"Title\">Old</F></Item>", "") + "</Farm>");

            MainForm form = new MainForm();
            form.sourceEngine = Engine(source);
            form.destinationEngine = Engine(destination);
            // The second engine is marked as not a source on the form before ContentMover is
            // constructed from that form.
            form.destinationEngine.IsSource = false;
            ContentMover mover = new ContentMover(form);
            StringBuilder log = new StringBuilder();
            // Each log event's message becomes one line, so the tests search the whole log text
            // with Contains instead of checking exact lines.
            mover.LogEvent += (sender, e) => log.AppendLine(e.LogMessage);
            mover.StartContentMove();

            // The farm's content is read only after StartContentMove returns, so the caller's
            // XPath checks run against the state after the move.
            content = farm.Content;
            return log.ToString();
        }

        /// <summary>
        /// Creates an EBE engine for a blog address and configures it with SetConfiguration(true)
        /// before it is placed on the form.
        /// </summary>
        private static EBE Engine(string url)
        {
            EBE engine = new EBE();
            engine.BlogURL = url;
            engine.SetConfiguration(true);
            return engine;
        }

        [Fact]
        public void MovesCategoriesAndPostsPointingAtTheDestinationsCategories()
        {
            XElement content;
            string log = Move(Blog1, Blog2, out content);

            Assert.Contains("Adding post: Hello", log);
            XElement blog2 = content.XPathSelectElement("Site[@Url='/sites/blog2']");
            // The count is 3: the destination's own category plus the two copied ones (1 + 2).
            Assert.Equal(3, blog2.XPathSelectElements(".//List[@Title='Categories']/Item").Count());
            XElement tech = blog2.XPathSelectElement(".//List[@Title='Categories']/Item[F[@N='Title']='Tech']");
            XElement post = blog2.XPathSelectElement(".//List[@Title='Posts']/Item[F[@N='Title']='Hello']");
            Assert.Equal("First post", post.XPathSelectElement("F[@N='Body']").Value);
            Assert.Equal("hello", post.XPathSelectElement("F[@N='BlogTitleForUrl']").Value);
            // The copied post's lookup must use the destination Tech item's ID followed by
            // ";#Tech", not the source ID 2.
            Assert.Equal(tech.Attribute("ID").Value + ";#Tech", post.XPathSelectElement("F[@N='Categories']").Value);
            // The second post has no body and no categories, but it must still be copied.
            Assert.NotNull(blog2.XPathSelectElement(".//List[@Title='Posts']/Item[F[@N='Title']='Notes']"));
        }

        /// <summary>
        /// Each row appends one character to a single address, so either the source site or the
        /// destination site cannot be found.
        /// </summary>
        [Theory]
        [InlineData(Blog1 + "x", Blog2)]
        [InlineData(Blog1, Blog2 + "x")]
        public void ASiteThatIsNotThereIsLogged(string source, string destination)
        {
            XElement content;
            string log = Move(source, destination, out content);

            // The failure must be logged, and the move must still reach its end message.
            Assert.Contains("Unrecoverable errors occurred during blog content extract or destination blog reset", log);
            Assert.Contains("Ended moving content", log);
            // No post items may exist in the destination after the failed move.
            Assert.Empty(content.XPathSelectElements("Site[@Url='/sites/blog2']//List[@Title='Posts']/Item"));
        }

        /// <summary>
        /// Presses the wizard's button (the form is not shown, so PerformClick would do nothing).
        /// </summary>
        private static void Press(MainForm form, string button)
        {
            // Handlers named button + "Button_Click" are non-public instance methods and are
            // invoked with the form as sender. If the name is wrong, GetMethod returns null and
            // the call throws NullReferenceException.
            typeof(MainForm).GetMethod(button + "Button_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Picks the engine in the shown selector and presses Next.
        /// </summary>
        private static void Choose(MainForm form, int engine)
        {
            ((EngineSelector)form.mainPanel.Controls[0]).enginesDropDown.SelectedIndex = engine;
            Press(form, "next");
        }

        [Fact]
        public void AnotherEngineChosenAfterGoingBackIsTheOneConfiguredAndUsed()
        {
            using (MainForm form = new MainForm())
            {
                // Index 0 in the selectors is the EBE type and index 1 is the other engine; these
                // are the indexes that Choose passes.
                form.allEnginesTypes = new List<EngineType> { new EngineType(typeof(EBE), "EBE"), new EngineType(typeof(OtherEngine), "Other") };
                HelperFunctions.StartWizard(form);
                // Choosing the other engine, going back and choosing EBE must replace the stored
                // source engine, and the panel must show the new engine's own configuration form.
                Choose(form, 1);
                Press(form, "previous");
                Choose(form, 0);
                Assert.IsType<EBE>(form.sourceEngine);
                Assert.Same(form.sourceEngine.ConfigurationForm, form.mainPanel.Controls[0]);

                ((EBE)form.sourceEngine).SetConfiguration(true);
                // After the source is configured, Next leads to the destination selector, where
                // the same switch is repeated.
                Press(form, "next");
                Choose(form, 1);
                Press(form, "previous");
                Choose(form, 0);
                Assert.IsType<EBE>(form.destinationEngine);
                // The engine that replaces the destination must still be flagged as not a source.
                Assert.False(form.destinationEngine.IsSource);
                Assert.Same(form.destinationEngine.ConfigurationForm, form.mainPanel.Controls[0]);
            }
        }
    }

    /// <summary>
    /// A second engine type for the wizard's selectors; it is never configured.
    /// </summary>
    public class OtherEngine : BlogMoverEngine
    {
        /// <summary>
        /// Reports itself as never configured and throws on every content operation, so it can only
        /// be chosen in a selector, never used for a move.
        /// </summary>
        private readonly BlogEngineConfigForm configForm = new BlogEngineConfigForm();

        public override bool IsConfigured { get { return false; } }
        public override BlogEngineConfigForm ConfigurationForm { get { return configForm; } }
        public override BlogMLBlog ExtractBlogContent() { throw new NotSupportedException(); }
        public override void InitializeBlog() { throw new NotSupportedException(); }
        public override void AddPost(BlogMLPost newPost) { throw new NotSupportedException(); }
        public override void AddCategory(BlogMLCategory newCategory) { throw new NotSupportedException(); }
        public override void AddAuthor(BlogMLAuthor newAuthor) { throw new NotSupportedException(); }
    }
}
