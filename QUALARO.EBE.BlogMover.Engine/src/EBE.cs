using System;
using System.Collections.Generic;
using BlogML.Xml;
using BlogML;
using Microsoft.SharePoint;
using Briravex.BlogMover.Common;

namespace QUALARO.EBE.BlogMover.Engine
{
    public class EBE : BlogMoverEngine
    {
        private string blogURL;
        public string BlogURL
        {
            get { return blogURL; }
            internal set { blogURL = value; }
        }
        
        private bool isConfigured = false;
        private BlogEngineConfigForm configForm = null;
        private SPWeb blogWeb = null;
        // The destination's copy of each added category, by the source category's ID.
        private Dictionary<string, SPFieldLookupValue> addedCategories = new Dictionary<string, SPFieldLookupValue>();

        /// <summary>
        /// Constructor. Defines local references to the Configuration form.
        /// </summary>
        public EBE()
        {
            configForm = new QUALARO.EBE.BlogMover.Engine.ConfigForm.EBEConfig(this);
        }

        public override bool IsConfigured
        {
            get { return isConfigured; }
        }

        internal void SetConfiguration(bool configValue)
        {
            isConfigured = configValue;
            // The configured event is raised only when the flag becomes true, never when it is
            // cleared.
            if (isConfigured)
                OnEngineConfigured(new System.EventArgs());
        }

        /// <summary>
        /// EngineName implementation. Returns the name of the blog engine.
        /// </summary>
        public override string EngineName
        {
            get { return "QUALARO: Enhanced Blog Edition."; }
        }

        /// <summary>
        /// The Configuration Form. Be sure to initialize this in your constructor.
        /// </summary>
        public override BlogEngineConfigForm ConfigurationForm
        {
            get { return configForm; }
        } 
        
        /// <summary>
        /// Extracts the content from the blog and returns it as a BlogML
        /// structure ready to serialize to a BlogML file.
        /// </summary>
        /// <returns>BlogMLBlog object with the entire blog contents.</returns>
        public override BlogMLBlog ExtractBlogContent()
        {
            BlogMLBlog extractedBlog = new BlogMLBlog();
            // blogWeb is set only by InitializeBlog, so that must run before extraction. Otherwise
            // this line throws NullReferenceException.
            SPList categories = blogWeb.Lists["Categories"];
            SPList posts = blogWeb.Lists["Posts"];

            // The map is keyed by list item ID as a string. This lets post lookups, which carry
            // the same numeric ID, find their category. It must be filled before the posts loop
            // runs.
            Dictionary<string, BlogMLCategory> categoryMap = new Dictionary<string, BlogMLCategory>();

            foreach (SPListItem categoryItem in categories.Items)
            {
                BlogMLCategory newCategory = new BlogMLCategory();
                // Title on each item must be non-null, since ToString is called on it directly.
                newCategory.ID = categoryItem["ID"].ToString();
                newCategory.Title = categoryItem["Title"].ToString();

                extractedBlog.Categories.Add(newCategory);
                // Dictionary.Add throws on a duplicate key. Item IDs are unique within one list,
                // so each category is added once.
                categoryMap.Add(newCategory.ID, newCategory);
            }


            foreach (SPListItem postItem in posts.Items)
            {
                BlogMLPost newPost = new BlogMLPost();
                newPost.ID = postItem["ID"].ToString();
                newPost.Title = postItem["Title"].ToString();
                BlogMLContent newPostContent = new BlogMLContent();
                newPostContent.Text = Convert.ToString(postItem["Body"]);
                newPost.Content = newPostContent;
                newPost.PostUrl = Convert.ToString(postItem["BlogTitleForUrl"]);
                // Every item in the Posts list is exported as a normal post.
                newPost.PostType = BlogPostTypes.Normal;

                // The "as" cast yields null when the field is empty or holds another type. In that
                // case the post is exported with no categories.
                SPFieldLookupValueCollection postCategories = postItem["Categories"] as SPFieldLookupValueCollection;
                if (postCategories != null)
                {
                    foreach (SPFieldLookupValue category in postCategories)
                    {
                        // Each lookup ID must match a category read above, or the dictionary
                        // indexer throws KeyNotFoundException. The ID stored on the post is the
                        // category's own list item ID.
                        newPost.Categories.Add(categoryMap[category.LookupId.ToString()].ID);
                    }
                }

                extractedBlog.Posts.Add(newPost);
            }

            return extractedBlog;
        }

        /// <summary>
        /// Called to initialize the blog engine in preparation for recieving posts and it's metadata.
        /// </summary>
        public override void InitializeBlog()
        {
            // The web and site of an earlier call are released; the ones opened here stay open
            // for the calls that follow.
            if (blogWeb != null)
            {
                blogWeb.Dispose();
                blogWeb.Site.Dispose();
            }

            // blogURL must already be set through the configuration form. SPSite needs an absolute
            // URL of an existing site.
            SPSite workingSite = new SPSite(blogURL);
            
            // This will give the SPWeb of the root web for the site at that URL.
            blogWeb = workingSite.OpenWeb();
        }

        /// <summary>
        /// Called to add a post to the blog.
        /// </summary>
        /// <param name="newPost">The post to add</param>
        public override void AddPost(BlogMLPost newPost)
        {
            SPListItem currentPost = blogWeb.Lists["Posts"].Items.Add();
            currentPost["Title"] = newPost.Title;
            currentPost["Body"] = newPost.Content.Text;
            currentPost["BlogTitleForUrl"] = newPost.PostUrl;

            SPFieldLookupValueCollection categories = new SPFieldLookupValueCollection();
            foreach (BlogMLCategoryReference category in newPost.Categories)
            {
                categories.Add(addedCategories[category.Ref]);
            }

            // The collection is assigned even when empty, which leaves the new post with no
            // categories.
            currentPost["Categories"] = categories;

            // Field values are saved to the list only when Update is called.
            currentPost.Update();
        }

        /// <summary>
        /// Called to add a category to the blog
        /// </summary>
        /// <param name="newCategory">The category to add.</param>
        public override void AddCategory(BlogMLCategory newCategory)
        {
            SPListItem currentCategory = blogWeb.Lists["Categories"].Items.Add();
            // Only the title is written. The list assigns a new ID, which posts added later point at.
            currentCategory["Title"] = newCategory.Title;
            currentCategory.Update(); 
            addedCategories[newCategory.ID] = new SPFieldLookupValue(currentCategory.ID, newCategory.Title);
        }

        /// <summary>
        /// Called to add an author to the blog. Authors are not supported by this
        /// blog engine, so this does nothing.
        /// </summary>
        /// <param name="newAuthor">The author to add.</param>
        public override void AddAuthor(BlogMLAuthor newAuthor)
        {
        }
    }
}
