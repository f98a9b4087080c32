// Stand-in for SharePoint's web application, farm and web service: the farm's one web application
// is the content file's <WebApplication WebConfig="PATH"> (added when first asked for), which keeps
// its features, its web.config modifications and those that were applied to its web.config.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web.Hosting;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Administration
{
    public class SPWebApplication
    {
        private static readonly ConditionalWeakTable<XElement, SPWebApplication> loaded = new ConditionalWeakTable<XElement, SPWebApplication>();
        internal readonly XElement Element;
        private readonly Collection<SPWebConfigModification> modifications;

        private SPWebApplication(XElement element)
        {
            Element = element;
            modifications = new Collection<SPWebConfigModification>(element.Elements("WebConfigModification").Select(m => new SPWebConfigModification
            {
                Name = SPContent.Attr(m, "Name"),
                Path = SPContent.Attr(m, "Path"),
                Owner = SPContent.Attr(m, "Owner"),
                Sequence = (uint)m.Attribute("Sequence"),
                Type = (SPWebConfigModification.SPWebConfigModificationType)Enum.Parse(typeof(SPWebConfigModification.SPWebConfigModificationType), SPContent.Attr(m, "Type")),
                Value = SPContent.Attr(m, "Value")
            }).ToList());
        }

        /// <summary>
        /// One object per loaded content file, so that the web service applies the modifications
        /// that the feature's web application holds before they are saved.
        /// </summary>
        internal static SPWebApplication Current
        {
            get
            {
                XElement farm = SPContent.Farm;
                XElement element = farm.Element("WebApplication");
                if (element == null)
                    farm.AddFirst(element = new XElement("WebApplication"));
                return loaded.GetValue(element, e => new SPWebApplication(e));
            }
        }

        /// <summary>
        /// The web.config that the content file names (relative to the content file), else the
        /// host's: the web root's, which is the folder above the host's bin folder.
        /// </summary>
        internal string WebConfigPath
        {
            get
            {
                string path = SPContent.Attr(Element, "WebConfig");
                if (path.Length > 0)
                    return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(SPContent.Path), path);
                if (HostingEnvironment.IsHosted)
                    return System.IO.Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "web.config");
                return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "web.config");
            }
        }

        public Collection<SPWebConfigModification> WebConfigModifications
        {
            get { return modifications; }
        }

        public SPFarm Farm
        {
            get { return new SPFarm(); }
        }

        public SPWebService WebService
        {
            get { return new SPWebService(); }
        }

        internal SPFeatureCollection Features
        {
            get { return new SPFeatureCollection(this, Element); }
        }

        /// <summary>
        /// Saves the web application's modifications in the content file.
        /// </summary>
        public void Update()
        {
            Element.Elements("WebConfigModification").Remove();
            Element.Add(modifications.Select(m => new XElement("WebConfigModification", new XAttribute("Name", m.Name), new XAttribute("Path", m.Path),
                new XAttribute("Owner", m.Owner ?? string.Empty), new XAttribute("Sequence", m.Sequence), new XAttribute("Type", m.Type), new XAttribute("Value", m.Value ?? string.Empty))));
            SPContent.Save();
        }
    }

    public class SPWebConfigModification
    {
        public enum SPWebConfigModificationType
        {
            EnsureChildNode
        }

        public string Name { get; set; }
        public string Path { get; set; }
        public string Owner { get; set; }
        public uint Sequence { get; set; }
        public SPWebConfigModificationType Type { get; set; }
        public string Value { get; set; }
    }

    public class SPFarm
    {
        public SPServiceCollection Services
        {
            get { return new SPServiceCollection(); }
        }
    }

    public class SPServiceCollection
    {
        /// <summary>
        /// The farm's service of that type: the web service is the only one.
        /// </summary>
        public T GetValue<T>() where T : class
        {
            return new SPWebService() as T;
        }
    }

    public class SPWebService
    {
        /// <summary>
        /// Brings the web application's web.config in line with its modifications: nodes that an
        /// earlier call added for a modification that is gone are removed; then, in sequence order,
        /// each EnsureChildNode modification adds its Value under every node at its Path where
        /// its Name matches nothing. What was added is recorded as &lt;Applied Path Name /&gt;.
        /// </summary>
        public void ApplyWebConfigModifications()
        {
            SPWebApplication webApp = SPWebApplication.Current;
            string file = webApp.WebConfigPath;
            XmlDocument config = new XmlDocument();
            config.Load(file);

            foreach (XElement applied in webApp.Element.Elements("Applied").Reverse().ToList())
            {
                string path = SPContent.Attr(applied, "Path"), name = SPContent.Attr(applied, "Name");
                if (webApp.WebConfigModifications.Any(m => m.Path == path && m.Name == name))
                    continue;
                foreach (XmlNode node in config.SelectNodes(path + "/" + name).Cast<XmlNode>().ToList())
                    node.ParentNode.RemoveChild(node);
                applied.Remove();
            }

            foreach (SPWebConfigModification modification in webApp.WebConfigModifications.OrderBy(m => m.Sequence))
            {
                foreach (XmlNode parent in config.SelectNodes(modification.Path))
                {
                    if (parent.SelectSingleNode(modification.Name) != null)
                        continue;
                    XmlDocumentFragment fragment = config.CreateDocumentFragment();
                    fragment.InnerXml = modification.Value;
                    parent.AppendChild(fragment);
                    if (!webApp.Element.Elements("Applied").Any(a => SPContent.Attr(a, "Path") == modification.Path && SPContent.Attr(a, "Name") == modification.Name))
                        webApp.Element.Add(new XElement("Applied", new XAttribute("Path", modification.Path), new XAttribute("Name", modification.Name)));
                }
            }
            config.Save(file);
            SPContent.Save();
        }
    }
}
