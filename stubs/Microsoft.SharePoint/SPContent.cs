// Stand-in for SharePoint's content and configuration databases: one XML content file, named by
// the host's --content option or the SP_CONTENT environment variable.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    /// <summary>
    /// Holds the farm's XML. The file is read again when it changed on disk, and every Update()
    /// writes it back, so the host and a console program see the same farm.
    /// </summary>
    internal static class SPContent
    {
        internal static readonly object Sync = new object();
        private static string loadedPath;
        private static DateTime loadedTime;
        private static XDocument document;

        /// <summary>
        /// The content file: set by the host, else the SP_CONTENT environment variable.
        /// </summary>
        internal static string Path
        {
            get
            {
                string path = AppDomain.CurrentDomain.GetData("SP_CONTENT") as string;
                if (string.IsNullOrEmpty(path))
                    path = Environment.GetEnvironmentVariable("SP_CONTENT");
                if (string.IsNullOrEmpty(path))
                    throw new InvalidOperationException("No content file: set SP_CONTENT to the farm's XML file.");
                return System.IO.Path.GetFullPath(path);
            }
        }

        internal static XElement Farm
        {
            get
            {
                lock (Sync)
                {
                    string path = Path;
                    DateTime time = File.GetLastWriteTimeUtc(path);
                    if (document == null || path != loadedPath || time != loadedTime)
                    {
                        document = XDocument.Load(path);
                        loadedPath = path;
                        loadedTime = time;
                    }
                    return document.Root;
                }
            }
        }

        internal static void Save()
        {
            lock (Sync)
            {
                if (document == null)
                    return;
                document.Save(loadedPath);
                loadedTime = File.GetLastWriteTimeUtc(loadedPath);
            }
        }

        /// <summary>
        /// The scheme and authority of absolute URLs: the current request's, else the farm's Url.
        /// </summary>
        internal static string BaseUrl
        {
            get
            {
                HttpContext context = HttpContext.Current;
                if (context != null)
                    return context.Request.Url.GetLeftPart(UriPartial.Authority);
                return ((string)Farm.Attribute("Url") ?? "http://127.0.0.1:8080").TrimEnd('/');
            }
        }

        /// <summary>
        /// An element's Id attribute, else a Guid derived from its kind and key, so hand-written
        /// content needs no ids.
        /// </summary>
        internal static Guid IdOf(XElement element, string key)
        {
            string id = (string)element.Attribute("Id");
            if (!string.IsNullOrEmpty(id))
                return new Guid(id);
            using (MD5 md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(element.Name.LocalName + ":" + key.ToLowerInvariant())));
        }

        internal static string Attr(XElement element, string name)
        {
            return (string)element.Attribute(name) ?? string.Empty;
        }

        /// <summary>
        /// Where feature.xml files are looked for: FEATURES beside the program or in its bin.
        /// </summary>
        internal static IEnumerable<XElement> FeatureDefinitions()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string folder in new string[] { System.IO.Path.Combine(root, "FEATURES"), System.IO.Path.Combine(root, "bin", "FEATURES") })
            {
                if (!Directory.Exists(folder))
                    continue;
                foreach (string file in Directory.GetFiles(folder, "feature.xml", SearchOption.AllDirectories))
                {
                    XElement feature = XElement.Load(file);
                    feature.SetAttributeValue("Folder", System.IO.Path.GetDirectoryName(file));
                    yield return feature;
                }
            }
        }

        internal static XElement FeatureDefinition(Guid id)
        {
            return FeatureDefinitions().FirstOrDefault(f => new Guid(Attr(f, "Id")) == id);
        }
    }
}
