// Stand-in for SharePoint's publishing classes: the publishing web's global navigation, the site
// map of a site collection's webs and pages (the content file's <Web> and <Page> elements, a
// page's column values in its <F N> elements) and the content query web part over those pages.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Xml.XPath;
using Microsoft.SharePoint.Navigation;

namespace Microsoft.SharePoint.Publishing
{
    public class PublishingWeb
    {
        private readonly SPWeb web;

        private PublishingWeb(SPWeb web)
        {
            this.web = web;
        }

        public static PublishingWeb GetPublishingWeb(SPWeb web)
        {
            return new PublishingWeb(web);
        }

        /// <summary>
        /// The web's global navigation.
        /// </summary>
        public SPNavigationNodeCollection GlobalNavigationNodes
        {
            get { return new SPNavigationNodeCollection(web.Element, "GlobalNavigation"); }
        }
    }

    [Flags]
    public enum NodeTypes
    {
        None = 0,
        Area = 1,
        Page = 2,
        AuthoredLinkPlain = 4
    }

    public static class ContentTypeId
    {
        /// <summary>
        /// The Page content type: a document (0x0101) with its own suffix.
        /// </summary>
        public static readonly SPContentTypeId Page = new SPContentTypeId("0x0101008E1E1D2E5A4B4C7BA1C3D9F07E2B6A11");
    }
}

namespace Microsoft.SharePoint.Publishing.Navigation
{
    public static class SPNavigationSiteMapNode
    {
        /// <summary>
        /// Adds a node of the given type at the end of the collection.
        /// </summary>
        public static SPNavigationNode CreateSPNavigationNode(string name, string url, NodeTypes type, SPNavigationNodeCollection collection)
        {
            SPNavigationNode node = new SPNavigationNode(name, url);
            node.Element.SetAttributeValue("Type", type);
            return collection.AddAsLast(node);
        }
    }

    /// <summary>
    /// A node of the site map: a web (Area), a page, or a link of a web's global navigation.
    /// </summary>
    public class PortalSiteMapNode
    {
        private readonly PortalWebSiteMapNode webNode;
        private readonly string title, url;
        private readonly NodeTypes type;

        internal PortalSiteMapNode(PortalWebSiteMapNode webNode, string title, string url, NodeTypes type)
        {
            this.webNode = webNode ?? (PortalWebSiteMapNode)this;
            this.title = title;
            this.url = url;
            this.type = type;
        }

        public string Title
        {
            get { return title; }
        }

        public string Url
        {
            get { return url; }
        }

        public NodeTypes Type
        {
            get { return type; }
        }

        /// <summary>
        /// The web's node: the node itself for a web, else the web that holds it.
        /// </summary>
        public PortalWebSiteMapNode WebNode
        {
            get { return webNode; }
        }

        internal virtual IEnumerable<PortalSiteMapNode> Children
        {
            get { return Enumerable.Empty<PortalSiteMapNode>(); }
        }
    }

    public class PortalWebSiteMapNode : PortalSiteMapNode
    {
        internal readonly SPWeb Web;

        internal PortalWebSiteMapNode(SPWeb web)
            : base(null, web.Title, web.ServerRelativeUrl.TrimEnd('/') + "/", NodeTypes.Area)
        {
            Web = web;
        }

        /// <summary>
        /// A value of the web's property bag, whose keys are lower case.
        /// </summary>
        public object GetProperty(string key)
        {
            return Web.Properties[key];
        }

        /// <summary>
        /// The subwebs, the pages, then the links of the global navigation.
        /// </summary>
        internal override IEnumerable<PortalSiteMapNode> Children
        {
            get
            {
                return Web.Element.Elements("Web").Select(w => (PortalSiteMapNode)new PortalWebSiteMapNode(new SPWeb(Web.Site, w)))
                    .Concat(Web.Element.Elements("Page").Select(p => new PortalListItemSiteMapNode(this, p)))
                    .Concat(Web.Element.Elements("GlobalNavigation").Elements("Node").Select(n => new PortalSiteMapNode(this, SPContent.Attr(n, "Title"), SPContent.Attr(n, "Url"),
                        (NodeTypes)Enum.Parse(typeof(NodeTypes), (string)n.Attribute("Type") ?? "AuthoredLinkPlain"))));
            }
        }
    }

    /// <summary>
    /// A page of a web; its indexer gives the page's column values.
    /// </summary>
    public class PortalListItemSiteMapNode : PortalSiteMapNode
    {
        private readonly XElement page;

        internal PortalListItemSiteMapNode(PortalWebSiteMapNode webNode, XElement page)
            : base(webNode, (string)page.Attribute("Title") ?? SPContent.Attr(page, "Url"), webNode.Url + SPContent.Attr(page, "Url"), NodeTypes.Page)
        {
            this.page = page;
        }

        public object this[string fieldName]
        {
            get { return PageValue(page, fieldName); }
        }

        internal static string PageValue(XElement page, string fieldName)
        {
            XElement value = page.Elements("F").FirstOrDefault(f => SPContent.Attr(f, "N") == fieldName);
            return value == null ? null : value.Value;
        }
    }

    /// <summary>
    /// A node as the data source hands it to a control: shown or not, as TrimNode decides.
    /// </summary>
    public class PortalHierarchyData : IHierarchyData, INavigateUIData
    {
        private readonly PortalSiteMapDataSource source;
        private readonly PortalSiteMapNode node;
        private readonly PortalHierarchyData parent;
        private List<PortalHierarchyData> children;
        private bool showNode = true;

        internal PortalHierarchyData(PortalSiteMapDataSource source, PortalSiteMapNode node, PortalHierarchyData parent)
        {
            this.source = source;
            this.node = node;
            this.parent = parent;
        }

        public PortalSiteMapNode PortalSiteMapNode
        {
            get { return node; }
        }

        public bool ShowNode
        {
            get { return showNode; }
            set { showNode = value; }
        }

        /// <summary>
        /// The node's children that are shown, each trimmed once its parent is.
        /// </summary>
        private List<PortalHierarchyData> Children
        {
            get { return children ?? (children = source.Shown(node.Children, this)); }
        }

        bool IHierarchyData.HasChildren
        {
            get { return Children.Count > 0; }
        }

        object IHierarchyData.Item
        {
            get { return node; }
        }

        string IHierarchyData.Path
        {
            get { return node.Url; }
        }

        string IHierarchyData.Type
        {
            get { return node.Type.ToString(); }
        }

        IHierarchicalEnumerable IHierarchyData.GetChildren()
        {
            return new HierarchyList(Children);
        }

        IHierarchyData IHierarchyData.GetParent()
        {
            return parent;
        }

        string INavigateUIData.Name
        {
            get { return node.Title; }
        }

        string INavigateUIData.NavigateUrl
        {
            get { return node.Url; }
        }

        string INavigateUIData.Value
        {
            get { return node.Url; }
        }

        string INavigateUIData.Description
        {
            get { return node.Title; }
        }

        public override string ToString()
        {
            return node.Title;
        }

        internal sealed class HierarchyList : List<PortalHierarchyData>, IHierarchicalEnumerable
        {
            internal HierarchyList(IEnumerable<PortalHierarchyData> items)
                : base(items)
            {
            }

            public IHierarchyData GetHierarchyData(object enumeratedItem)
            {
                return (IHierarchyData)enumeratedItem;
            }
        }
    }

    /// <summary>
    /// The current site collection's root web, its subwebs, pages and navigation links as a
    /// hierarchy for a navigation control; each node passes TrimNode before it is shown.
    /// </summary>
    public class PortalSiteMapDataSource : HierarchicalDataSourceControl
    {
        protected override HierarchicalDataSourceView GetHierarchicalView(string viewPath)
        {
            return new View(this);
        }

        /// <summary>
        /// Leaves out the webs, and the nodes of the webs, that the current user may not open.
        /// </summary>
        protected virtual void TrimNode(PortalHierarchyData data)
        {
            SPWeb web = data.PortalSiteMapNode.WebNode.Web;
            if (!web.CanAccess(web.CurrentUser))
                data.ShowNode = false;
        }

        internal List<PortalHierarchyData> Shown(IEnumerable<PortalSiteMapNode> nodes, PortalHierarchyData parent)
        {
            List<PortalHierarchyData> shown = new List<PortalHierarchyData>();
            foreach (PortalSiteMapNode node in nodes)
            {
                PortalHierarchyData data = new PortalHierarchyData(this, node, parent);
                TrimNode(data);
                if (data.ShowNode)
                    shown.Add(data);
            }
            return shown;
        }

        private sealed class View : HierarchicalDataSourceView
        {
            private readonly PortalSiteMapDataSource source;

            internal View(PortalSiteMapDataSource source)
            {
                this.source = source;
            }

            public override IHierarchicalEnumerable Select()
            {
                SPWeb root = SPContext.Current.Site.RootWeb;
                return new PortalHierarchyData.HierarchyList(source.Shown(new PortalSiteMapNode[] { new PortalWebSiteMapNode(root) }, null));
            }
        }
    }
}

namespace Microsoft.SharePoint.Publishing.WebControls
{
    /// <summary>
    /// Lists the pages of the current site collection that the user may open: Title, FileRef and
    /// the SystemViewFields ("Name,Type;..."), as text, at most ItemLimit of them (0 or less: all).
    /// ProcessDataDelegate may change the table; the rows that it leaves are rendered as links.
    /// </summary>
    public class ContentByQueryWebPart : Microsoft.SharePoint.WebPartPages.WebPart
    {
        public delegate DataTable ProcessData(DataTable data);

        private int itemLimit = 15;
        private string systemViewFields = string.Empty;
        private ProcessData processDataDelegate;

        [WebBrowsable(true), Personalizable(PersonalizationScope.Shared)]
        public int ItemLimit
        {
            get { return itemLimit; }
            set { itemLimit = value; }
        }

        public string SystemViewFields
        {
            get { return systemViewFields; }
            set { systemViewFields = value; }
        }

        public ProcessData ProcessDataDelegate
        {
            get { return processDataDelegate; }
            set { processDataDelegate = value; }
        }

        /// <summary>
        /// The rows as &lt;Rows&gt;&lt;Row&gt;&lt;Title/&gt;&lt;FileRef/&gt;...&lt;/Row&gt;&lt;/Rows&gt;.
        /// </summary>
        protected virtual XPathNavigator GetXPathNavigator(string viewPath)
        {
            DataTable table = new DataTable("Row");
            table.Columns.Add("Title");
            table.Columns.Add("FileRef");
            string[] fields = systemViewFields.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(f => f.Split(',')[0]).Distinct().ToArray();
            foreach (string field in fields)
                table.Columns.Add(field);

            SPSite site = SPContext.Current.Site;
            SPUser user = SPContext.Current.Web.CurrentUser;
            foreach (XElement page in site.Element.Descendants("Page"))
            {
                if (itemLimit > 0 && table.Rows.Count >= itemLimit)
                    break;
                SPWeb web = new SPWeb(site, page.Parent);
                if (!web.CanAccess(user))
                    continue;
                DataRow row = table.NewRow();
                row["Title"] = (string)page.Attribute("Title") ?? SPContent.Attr(page, "Url");
                row["FileRef"] = web.ServerRelativeUrl.TrimEnd('/') + "/" + SPContent.Attr(page, "Url");
                foreach (string field in fields)
                    row[field] = Navigation.PortalListItemSiteMapNode.PageValue(page, field) ?? string.Empty;
                table.Rows.Add(row);
            }

            if (processDataDelegate != null)
                table = processDataDelegate(table);
            table.AcceptChanges();
            DataSet rows = new DataSet("Rows");
            rows.Tables.Add(table);
            return new XPathDocument(new StringReader(rows.GetXml())).CreateNavigator();
        }

        protected override void RenderWebPart(HtmlTextWriter output)
        {
            output.Write("<ul class=\"cbq-layout\">");
            foreach (XPathNavigator row in GetXPathNavigator(string.Empty).Select("/Rows/Row"))
                output.Write("<li><a href=\"{0}\">{1}</a></li>", HttpUtility.HtmlAttributeEncode(row.SelectSingleNode("FileRef").Value), HttpUtility.HtmlEncode(row.SelectSingleNode("Title").Value));
            output.Write("</ul>");
        }
    }
}
