// Stand-in for SharePoint's folders and files of a document library, on the content file: a file
// is an item of the library with a File attribute, its name.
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

        internal SPFolder(SPList list)
        {
            this.list = list;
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
                string name = Name(urlOfFile);
                XElement item = list.Element.Elements("Item").FirstOrDefault(i => string.Equals(SPContent.Attr(i, "File"), name, StringComparison.OrdinalIgnoreCase));
                if (item == null)
                    throw new ArgumentException(string.Format("The file {0} does not exist.", urlOfFile));
                return new SPFile(new SPListItem(list, item));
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
    }
}
