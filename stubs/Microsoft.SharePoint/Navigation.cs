// Stand-in for SharePoint's navigation nodes: a web's global navigation is its <GlobalNavigation>
// element, with a <Node Title Url Type> per node.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Navigation
{
    public class SPNavigationNode
    {
        internal readonly XElement Element;

        public SPNavigationNode(string title, string url)
        {
            Element = new XElement("Node", new XAttribute("Title", title), new XAttribute("Url", url));
        }

        internal SPNavigationNode(XElement element)
        {
            Element = element;
        }

        public string Url
        {
            get { return SPContent.Attr(Element, "Url"); }
        }
    }

    public class SPNavigationNodeCollection : IEnumerable<SPNavigationNode>
    {
        private readonly XElement web;
        private readonly string name;

        internal SPNavigationNodeCollection(XElement web, string name)
        {
            this.web = web;
            this.name = name;
        }

        /// <summary>
        /// Adds the node at the end and saves it.
        /// </summary>
        public SPNavigationNode AddAsLast(SPNavigationNode node)
        {
            XElement nodes = web.Element(name);
            if (nodes == null)
                web.Add(nodes = new XElement(name));
            nodes.Add(node.Element);
            SPContent.Save();
            return node;
        }

        public IEnumerator<SPNavigationNode> GetEnumerator()
        {
            return web.Elements(name).Elements("Node").Select(n => new SPNavigationNode(n)).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
