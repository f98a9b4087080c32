// Stand-in for SharePoint's folders and files of a document library, on the content file: a file
// is an item of the library with a File attribute, its name; an uploaded file's bytes are its
// <Content>, in base64.
using System;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    public enum SPTemplateFileType
    {
        WikiPage = 1
    }

    public class SPFolder
    {
        private readonly SPList list;

        /// <summary>
        /// The top folder of a library; of none when list is null.
        /// </summary>
        internal SPFolder(SPList list)
        {
            this.list = list;
        }

        /// <summary>
        /// The top folder of the web's library at a URL within the web or server-relative.
        /// </summary>
        internal static SPFolder At(SPWeb web, string url)
        {
            string path = url.Trim();
            string webUrl = web.ServerRelativeUrl.TrimEnd('/');
            if (path.StartsWith("/") && SPSite.IsUnder(path, webUrl))
                path = path.Substring(webUrl.Length);
            path = path.Trim('/');
            XElement list = web.Element.Elements("List").FirstOrDefault(l => string.Equals(SPContent.Attr(l, "Url").Trim('/'), path, StringComparison.OrdinalIgnoreCase));
            return new SPFolder(list == null ? null : new SPList(web, list));
        }

        public bool Exists
        {
            get { return list != null; }
        }

        /// <summary>
        /// The folder's URL within its web.
        /// </summary>
        public string Url
        {
            get { return SPContent.Attr(list.Element, "Url"); }
        }

        public SPFileCollection Files
        {
            get { return new SPFileCollection(list, this); }
        }

        /// <summary>
        /// The file of that name in the folder; one that is not there does not exist.
        /// </summary>
        internal SPFile File(string name)
        {
            XElement item = list == null ? null : list.Element.Elements("Item").FirstOrDefault(i => string.Equals(SPContent.Attr(i, "File"), name, StringComparison.OrdinalIgnoreCase));
            return new SPFile(new SPListItem(list, item ?? new XElement("Item")));
        }
    }

    public class SPFileCollection
    {
        private readonly SPList list;
        private readonly SPFolder folder;

        internal SPFileCollection(SPList list, SPFolder folder)
        {
            this.list = list;
            this.folder = folder;
        }

        /// <summary>
        /// A file by its name or its URL within the web; one that is not there throws.
        /// </summary>
        public SPFile this[string urlOfFile]
        {
            get
            {
                SPFile file = folder.File(Name(urlOfFile));
                if (!file.Exists)
                    throw new ArgumentException(string.Format("The file {0} does not exist.", urlOfFile));
                return file;
            }
        }

        /// <summary>
        /// Adds an empty page to the library as a new item; its content comes with its item's
        /// updates.
        /// </summary>
        public SPFile Add(string urlOfFile, SPTemplateFileType templateFileType)
        {
            SPListItem item = new SPListItem(list, new XElement("Item", new XAttribute("File", Name(urlOfFile))));
            item.Create(list.Web.CurrentUser);
            SPContent.Save();
            return new SPFile(item);
        }

        /// <summary>
        /// Uploads a new file as an item of the library. In a library that forces check-out it is
        /// checked out to the user that the web acts as; in a moderated one it waits for approval.
        /// </summary>
        public SPFile Add(string urlOfFile, byte[] file)
        {
            string name = Name(urlOfFile);
            if (list.Element.Elements("Item").Any(i => string.Equals(SPContent.Attr(i, "File"), name, StringComparison.OrdinalIgnoreCase)))
                throw new SPException(string.Format("A file with the name {0} already exists.", urlOfFile));
            SPUser user = list.Web.CurrentUser;
            XElement element = new XElement("Item", new XAttribute("File", name), new XElement("Content", Convert.ToBase64String(file)));
            if ((bool?)list.Element.Attribute("ForceCheckout") == true && user != null)
                element.SetAttributeValue("CheckedOutTo", user.LoginName);
            if ((bool?)list.Element.Attribute("EnableModeration") == true)
                element.SetAttributeValue("ModerationStatus", "Pending");
            SPListItem item = new SPListItem(list, element);
            item.Create(user);
            SPContent.Save();
            return new SPFile(item);
        }

        private string Name(string urlOfFile)
        {
            string prefix = folder.Url + "/";
            return urlOfFile.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ? urlOfFile.Substring(prefix.Length) : urlOfFile;
        }
    }

    public class SPFile
    {
        private readonly SPListItem item;

        internal SPFile(SPListItem item)
        {
            this.item = item;
        }

        public SPListItem Item
        {
            get { return item; }
        }

        public bool Exists
        {
            get { return item.Element.Parent != null; }
        }

        public void Delete()
        {
            item.Element.Remove();
            SPContent.Save();
        }

        public void CheckIn(string comment)
        {
            if (item.Element.Attribute("CheckedOutTo") == null)
                throw new SPException("The file is not checked out.");
            item.Element.SetAttributeValue("CheckedOutTo", null);
            SPContent.Save();
        }

        public void Approve(string comment)
        {
            if ((bool?)item.Element.Parent.Attribute("EnableModeration") != true)
                throw new SPException("Content approval is not enabled for this list.");
            item.Element.SetAttributeValue("ModerationStatus", "Approved");
            SPContent.Save();
        }

        public string Name
        {
            get { return item.Name; }
        }
    }
}
