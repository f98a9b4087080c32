// Stand-in for SharePoint's list views and list kinds, on the content file's <View> elements of a
// <List>: <View Title [Hidden] [Type] [BaseViewID] [RowLimit]><ViewFields><FieldRef Name/>...
// </ViewFields><Query>CAML</Query></View>.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    /// <summary>
    /// Each view's title, flags, fields and CAML query are read straight from its &lt;View&gt;
    /// element on every access, so views here are read-only, whereas SharePoint's SPView lets
    /// Title, Hidden and Query be set and saved with Update.
    /// </summary>
    public class SPView
    {
        private readonly SPList list;
        private readonly XElement element;

        internal SPView(SPList list, XElement element)
        {
            this.list = list;
            this.element = element;
        }

        public Guid ID
        {
            get { return SPContent.IdOf(element, list.ID + "/" + Title); }
        }

        public string Title
        {
            get { return SPContent.Attr(element, "Title"); }
        }

        public bool Hidden
        {
            get { return (bool?)element.Attribute("Hidden") ?? false; }
        }

        /// <summary>
        /// How the view shows its items; by default "HTML".
        /// </summary>
        public string Type
        {
            get { return (string)element.Attribute("Type") ?? "HTML"; }
        }

        public string BaseViewID
        {
            get { return (string)element.Attribute("BaseViewID") ?? "1"; }
        }

        public SPList ParentList
        {
            get { return list; }
        }

        public SPViewFieldCollection ViewFields
        {
            get
            {
                XElement fields = element.Element("ViewFields");
                return new SPViewFieldCollection(fields == null ? new string[0] : fields.Elements("FieldRef").Select(f => SPContent.Attr(f, "Name")));
            }
        }

        /// <summary>
        /// The CAML inside the view's &lt;Query&gt;.
        /// </summary>
        public string Query
        {
            get
            {
                XElement query = element.Element("Query");
                return query == null ? string.Empty : string.Concat(query.Nodes());
            }
        }

        /// <summary>
        /// RowLimit is internal in this stub, unlike SharePoint, which exposes it publicly as a
        /// settable uint.
        /// </summary>
        internal uint RowLimit
        {
            get { return (uint?)element.Attribute("RowLimit") ?? 0; }
        }
    }

    public class SPViewCollection : IEnumerable<SPView>
    {
        private readonly List<SPView> views;

        internal SPViewCollection(IEnumerable<SPView> views)
        {
            this.views = views.ToList();
        }

        public SPView this[Guid id]
        {
            get
            {
                SPView view = views.FirstOrDefault(v => v.ID == id);
                if (view == null)
                    throw new ArgumentException("Value does not fall within the expected range.");
                return view;
            }
        }

        /// <summary>
        /// The view with that title; none throws.
        /// </summary>
        public SPView this[string strDisplayName]
        {
            get
            {
                SPView view = views.FirstOrDefault(v => string.Equals(v.Title, strDisplayName, StringComparison.OrdinalIgnoreCase));
                if (view == null)
                    throw new ArgumentException("Value does not fall within the expected range.", strDisplayName);
                return view;
            }
        }

        public IEnumerator<SPView> GetEnumerator()
        {
            return views.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return views.GetEnumerator();
        }
    }

    /// <summary>
    /// The internal names of a view's columns.
    /// </summary>
    public class SPViewFieldCollection
    {
        private readonly List<string> names;

        internal SPViewFieldCollection(IEnumerable<string> names)
        {
            this.names = names.ToList();
        }

        public int Count
        {
            get { return names.Count; }
        }

        public bool Exists(string internalName)
        {
            return names.Contains(internalName);
        }
    }

    /// <summary>
    /// This stub lacks some of SharePoint's members, such as Issue = 5 and UnspecifiedBaseType =
    /// -1.
    /// </summary>
    public enum SPBaseType
    {
        GenericList = 0,
        DocumentLibrary = 1,
        DiscussionBoard = 3,
        Survey = 4
    }

    /// <summary>
    /// The list templates, by their SharePoint numbers (a list's TemplateType).
    /// </summary>
    public enum SPListTemplateType
    {
        GenericList = 100,
        DocumentLibrary = 101,
        Survey = 102,
        Announcements = 104,
        Contacts = 105,
        Events = 106,
        DiscussionBoard = 108,
        PictureLibrary = 109,
        XMLForm = 115,
        CustomGrid = 120
    }
}
