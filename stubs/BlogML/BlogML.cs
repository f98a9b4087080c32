// Stand-in for the BlogML object model: only the members that the blog mover's parts call.
// Written from its callers; not the real library.
using System.Collections.Generic;

namespace BlogML
{
    public enum BlogPostTypes
    {
        Normal
    }
}

namespace BlogML.Xml
{
    public class BlogMLBlog
    {
        public List<BlogMLAuthor> Authors { get; } = new List<BlogMLAuthor>();
        public List<BlogMLCategory> Categories { get; } = new List<BlogMLCategory>();
        public List<BlogMLPost> Posts { get; } = new List<BlogMLPost>();
    }

    public class BlogMLAuthor
    {
        public string ID { get; set; }
    }

    public class BlogMLCategory
    {
        public string ID { get; set; }
        public string Title { get; set; }
    }

    public class BlogMLContent
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// A post's reference to a category of the same blog, by the category's ID.
    /// </summary>
    public class BlogMLCategoryReference
    {
        public string Ref { get; set; }
    }

    public class BlogMLCategoryReferences : List<BlogMLCategoryReference>
    {
        public void Add(string categoryRef)
        {
            Add(new BlogMLCategoryReference { Ref = categoryRef });
        }
    }

    public class BlogMLPost
    {
        public string ID { get; set; }
        public string Title { get; set; }
        public BlogMLContent Content { get; set; }
        public string PostUrl { get; set; }
        public BlogPostTypes PostType { get; set; }
        public BlogMLCategoryReferences Categories { get; } = new BlogMLCategoryReferences();
    }
}
