// Stand-in for SharePoint's lists, list items, their fields, site columns and content types, on the
// content file.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    public class SPListCollection : IEnumerable<SPList>
    {
        private readonly SPWeb web;

        internal SPListCollection(SPWeb web)
        {
            this.web = web;
        }

        public int Count
        {
            get { return web.Element.Elements("List").Count(); }
        }

        public SPList this[string title]
        {
            get
            {
                XElement list = web.Element.Elements("List").FirstOrDefault(l => string.Equals(SPContent.Attr(l, "Title"), title, StringComparison.OrdinalIgnoreCase));
                if (list == null)
                    throw new ArgumentException(string.Format("List '{0}' does not exist at site with URL '{1}'.", title, web.Url));
                return new SPList(web, list);
            }
        }

        public SPList this[Guid id]
        {
            get
            {
                SPList list = web.Element.Elements("List").Select(l => new SPList(web, l)).FirstOrDefault(l => l.ID == id);
                if (list == null)
                    throw new ArgumentException(string.Format("List '{0}' does not exist at site with URL '{1}'.", id, web.Url));
                return list;
            }
        }

        /// <summary>
        /// Creates a list from the template of an installed feature: the fields come from the
        /// schema.xml in the feature's folder, if it has one.
        /// </summary>
        public Guid Add(string title, string description, string url, string featureId, int templateType, string docTemplateType)
        {
            XElement feature = SPContent.FeatureDefinition(new Guid(featureId));
            if (feature == null)
                throw new ArgumentException(string.Format("The list template {0} of feature {1} is not installed.", templateType, featureId));
            if (web.Element.Elements("List").Any(l => string.Equals(SPContent.Attr(l, "Title"), title, StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("A list, survey, discussion board, or document library with the specified title already exists in this Web site.  Please choose another title.");

            Guid id = Guid.NewGuid();
            XElement list = new XElement("List", new XAttribute("Id", id), new XAttribute("Title", title), new XAttribute("Url", "Lists/" + url),
                new XAttribute("Description", description), new XAttribute("TemplateType", templateType), new XAttribute("FeatureId", featureId));
            string schema = Path.Combine(SPContent.Attr(feature, "Folder"), "schema.xml");
            if (File.Exists(schema))
                foreach (XElement field in XElement.Load(schema).Descendants().Where(e => e.Name.LocalName == "Field"))
                    list.Add(new XElement("Field", field.Attributes().Where(a => !a.IsNamespaceDeclaration)));
            web.Element.Add(list);
            SPContent.Save();
            return id;
        }

        /// <summary>
        /// The list with that id; a missing one throws when throwException is set, else gives null.
        /// </summary>
        public SPList GetList(Guid id, bool throwException)
        {
            SPList list = this.FirstOrDefault(l => l.ID == id);
            if (list == null && throwException)
                throw new SPException("List does not exist.");
            return list;
        }

        public IEnumerator<SPList> GetEnumerator()
        {
            return web.Element.Elements("List").Select(l => new SPList(web, l)).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SPList
    {
        internal readonly XElement Element;
        internal readonly SPWeb Web;

        internal SPList(SPWeb web, XElement element)
        {
            Web = web;
            Element = element;
        }

        public Guid ID
        {
            get { return SPContent.IdOf(Element, Web.ServerRelativeUrl + "/" + SPContent.Attr(Element, "Title")); }
        }

        public string Title
        {
            get { return SPContent.Attr(Element, "Title"); }
        }

        /// <summary>
        /// The list's items in all its folders, without the folders.
        /// </summary>
        public SPListItemCollection Items
        {
            get { return new SPListItemCollection(this, AllItems.Where(i => !i.IsFolder)); }
        }

        /// <summary>
        /// Items and folders, with those inside folders.
        /// </summary>
        private IEnumerable<SPListItem> AllItems
        {
            get { return Element.Descendants("Item").Select(i => new SPListItem(this, i)); }
        }

        /// <summary>
        /// The items that the query's CAML selects, at most RowLimit of them unless it is 0: by
        /// default among the items and folders at the list's top, with the view attribute
        /// Scope='Recursive' the items in all folders, with Scope='RecursiveAll' the folders too.
        /// </summary>
        public SPListItemCollection GetItems(SPQuery query)
        {
            IEnumerable<SPListItem> items = query.ViewAttributes.Contains("'RecursiveAll'") ? AllItems
                : query.ViewAttributes.Contains("'Recursive'") ? Items : Element.Elements("Item").Select(i => new SPListItem(this, i));
            items = Caml.Select(this, items, query.Query);
            return new SPListItemCollection(this, query.RowLimit == 0 ? items : items.Take((int)query.RowLimit));
        }

        /// <summary>
        /// The number of items and folders.
        /// </summary>
        public int ItemCount
        {
            get { return Element.Descendants("Item").Count(); }
        }

        /// <summary>
        /// Hidden lists (Hidden="true") are left out of pickers.
        /// </summary>
        public bool Hidden
        {
            get { return Flag("Hidden"); }
        }

        /// <summary>
        /// The template that the list was made from: its TemplateType, by default a custom list.
        /// </summary>
        public SPListTemplateType BaseTemplate
        {
            get { return (SPListTemplateType)((int?)Element.Attribute("TemplateType") ?? (int)SPListTemplateType.GenericList); }
        }

        public SPBaseType BaseType
        {
            get
            {
                switch (BaseTemplate)
                {
                    case SPListTemplateType.DocumentLibrary:
                    case SPListTemplateType.PictureLibrary:
                    case SPListTemplateType.XMLForm: return SPBaseType.DocumentLibrary;
                    case SPListTemplateType.DiscussionBoard: return SPBaseType.DiscussionBoard;
                    case SPListTemplateType.Survey: return SPBaseType.Survey;
                    default: return SPBaseType.GenericList;
                }
            }
        }

        /// <summary>
        /// The list's views: its &lt;View&gt; elements.
        /// </summary>
        public SPViewCollection Views
        {
            get { return new SPViewCollection(Element.Elements("View").Select(v => new SPView(this, v))); }
        }

        public SPView GetView(Guid id)
        {
            return Views[id];
        }

        /// <summary>
        /// The list's folder, server-relative.
        /// </summary>
        internal string ServerRelativeUrl
        {
            get { return Web.ServerRelativeUrl.TrimEnd('/') + "/" + SPContent.Attr(Element, "Url"); }
        }

        /// <summary>
        /// The server-relative URL of the list's all-items view (in Forms for a library).
        /// </summary>
        public string DefaultViewUrl
        {
            get { return ServerRelativeUrl + (BaseType == SPBaseType.DocumentLibrary ? "/Forms" : string.Empty) + "/AllItems.aspx"; }
        }

        public SPWeb ParentWeb
        {
            get { return Web; }
        }

        /// <summary>
        /// The user who created the list (its Author attribute, a user's Id); else the system account.
        /// </summary>
        public SPUser Author
        {
            get { return SPUser.ById(Web.Site.Element, (int?)Element.Attribute("Author")); }
        }

        public DateTime Created
        {
            get { return (DateTime?)Element.Attribute("Created") ?? DateTime.MinValue; }
        }

        /// <summary>
        /// When an item last changed; the list's creation when it has none.
        /// </summary>
        public DateTime LastItemModifiedDate
        {
            get { return AllItems.Select(i => (DateTime?)i["Modified"] ?? Created).DefaultIfEmpty(Created).Max(); }
        }

        public SPPermissionCollection Permissions
        {
            get { return Web.Permissions; }
        }

        public bool DoesUserHavePermissions(SPBasePermissions permissionMask)
        {
            return Web.DoesUserHavePermissions(permissionMask);
        }

        public bool DoesUserHavePermissions(SPUser user, SPBasePermissions permissionMask)
        {
            return Web.DoesUserHavePermissions(user, permissionMask);
        }

        /// <summary>
        /// The library's top folder, whose URL is the list's URL within the web.
        /// </summary>
        public SPFolder RootFolder
        {
            get { return new SPFolder(this); }
        }

        public SPEventReceiverDefinitionCollection EventReceivers
        {
            get { return new SPEventReceiverDefinitionCollection(Element); }
        }

        public bool ContentTypesEnabled
        {
            get { return Flag("ContentTypesEnabled"); }
            set { Element.SetAttributeValue("ContentTypesEnabled", value); }
        }

        public bool EnableAttachments
        {
            get { return Flag("EnableAttachments"); }
            set { Element.SetAttributeValue("EnableAttachments", value); }
        }

        public bool EnableFolderCreation
        {
            get { return Flag("EnableFolderCreation"); }
            set { Element.SetAttributeValue("EnableFolderCreation", value); }
        }

        public bool EnableVersioning
        {
            get { return Flag("EnableVersioning"); }
            set { Element.SetAttributeValue("EnableVersioning", value); }
        }

        public bool NoCrawl
        {
            get { return Flag("NoCrawl"); }
            set { Element.SetAttributeValue("NoCrawl", value); }
        }

        private bool Flag(string name)
        {
            return (bool?)Element.Attribute(name) ?? false;
        }

        public void Update()
        {
            SPContent.Save();
        }

        public void Delete()
        {
            Element.Remove();
            SPContent.Save();
        }

        /// <summary>
        /// Every field of the list: the built-in ones, then those that it declares.
        /// </summary>
        public SPFieldCollection Fields
        {
            get { return new SPFieldCollection(SPField.BuiltIn.Concat(Element.Elements("Field").Select(SPField.Create)), Element); }
        }

        internal SPField Field(string name)
        {
            return Fields[name];
        }

        /// <summary>
        /// The item with that ID; none throws, as in SharePoint.
        /// </summary>
        public SPListItem GetItemById(int id)
        {
            SPListItem item = Items.FirstOrDefault(i => i.ID == id);
            if (item == null)
                throw new ArgumentException("Item does not exist. It may have been deleted by another user.");
            return item;
        }
    }

    public class SPListItemCollection : IEnumerable<SPListItem>
    {
        private readonly SPList list;
        private readonly List<SPListItem> items;

        internal SPListItemCollection(SPList list, IEnumerable<SPListItem> items)
        {
            this.list = list;
            this.items = items.ToList();
        }

        public int Count
        {
            get { return items.Count; }
        }

        public SPListItem this[int index]
        {
            get { return items[index]; }
        }

        /// <summary>
        /// A new item of the list; it is stored by its first Update().
        /// </summary>
        public SPListItem Add()
        {
            return new SPListItem(list, new XElement("Item"));
        }

        /// <summary>
        /// One column per field, typed by the field; user and lookup fields show their text. An
        /// empty collection gives null, as in SharePoint.
        /// </summary>
        public DataTable GetDataTable()
        {
            if (items.Count == 0)
                return null;
            DataTable table = new DataTable();
            table.Locale = CultureInfo.InvariantCulture;
            List<SPField> fields = list.Fields.ToList();
            foreach (SPField field in fields)
                table.Columns.Add(field.InternalName, field.ColumnType);
            foreach (SPListItem item in items)
            {
                DataRow row = table.NewRow();
                foreach (SPField field in fields)
                {
                    object value = field.ColumnValue(item.Stored(field.InternalName));
                    row[field.InternalName] = value ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }

        public IEnumerator<SPListItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class SPListItem
    {
        internal readonly XElement Element;
        private readonly SPList list;

        internal SPListItem(SPList list, XElement element)
        {
            this.list = list;
            Element = element;
        }

        public int ID
        {
            get { return (int?)Element.Attribute("ID") ?? 0; }
        }

        /// <summary>
        /// A folder (Folder="NAME", e.g. a discussion thread) holds its items as child elements.
        /// </summary>
        internal bool IsFolder
        {
            get { return Element.Attribute("Folder") != null; }
        }

        public Guid UniqueId
        {
            get { return SPContent.IdOf(Element, list.ID + "/" + ID); }
        }

        public string Title
        {
            get { return Stored("Title"); }
        }

        /// <summary>
        /// The name of a document (its File attribute) or folder; a plain item has none.
        /// </summary>
        public string Name
        {
            get { return (string)Element.Attribute("File") ?? (string)Element.Attribute("Folder"); }
        }

        public string DisplayName
        {
            get { return !string.IsNullOrEmpty(Title) ? Title : Name ?? ID.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// The URL relative to the web: the list's folder, the folders that hold the item, then
        /// the item's name, or ID_.000 for a plain item.
        /// </summary>
        public string Url
        {
            get
            {
                IEnumerable<string> folders = Element.Ancestors("Item").Reverse().Select(f => (string)f.Attribute("Folder"));
                return string.Join("/", new[] { SPContent.Attr(list.Element, "Url") }.Concat(folders).Concat(new[] { Name ?? ID + "_.000" }));
            }
        }

        /// <summary>
        /// The item's document; null for a folder or a list's item.
        /// </summary>
        public SPFile File
        {
            get { return Element.Attribute("File") != null ? new SPFile(this) : null; }
        }

        public SPWeb Web
        {
            get { return list.Web; }
        }

        public SPList ParentList
        {
            get { return list; }
        }

        public bool DoesUserHavePermissions(SPBasePermissions permissionMask)
        {
            return list.DoesUserHavePermissions(permissionMask);
        }

        public bool DoesUserHavePermissions(SPUser user, SPBasePermissions permissionMask)
        {
            return list.DoesUserHavePermissions(user, permissionMask);
        }

        public object this[string fieldName]
        {
            get
            {
                SPField field = list.Field(fieldName);
                return field.Value(Stored(field.InternalName), list.Web);
            }
            set
            {
                SPField field = list.Field(fieldName);
                Store(field.InternalName, SPField.ToStored(value));
            }
        }

        public object this[Guid fieldId]
        {
            get { return this[SPBuiltInFieldId.Name(fieldId)]; }
            set { this[SPBuiltInFieldId.Name(fieldId)] = value; }
        }

        internal string Stored(string internalName)
        {
            if (internalName == "ID")
                return (string)Element.Attribute("ID");
            if (internalName == "ItemChildCount")
                return Element.Elements("Item").Count().ToString(CultureInfo.InvariantCulture);
            XElement value = Element.Elements("F").FirstOrDefault(f => SPContent.Attr(f, "N") == internalName);
            return value == null ? null : value.Value;
        }

        private void Store(string internalName, string value)
        {
            if (internalName == "ID" || internalName == "ItemChildCount")
                throw new ArgumentException("The field is read-only.");
            Element.Elements("F").Where(f => SPContent.Attr(f, "N") == internalName).Remove();
            if (value != null)
                Element.Add(new XElement("F", new XAttribute("N", internalName), value));
        }

        /// <summary>
        /// Stores the item: a new one gets the next ID, Created and Author. In a list with
        /// versioning, each update keeps a version: a copy of the item's fields. The change is
        /// written to the site's audit log.
        /// </summary>
        public void Update()
        {
            SPUser user = list.Web.CurrentUser;
            string userValue = user == null ? null : SPField.ToStored(user);
            if (Element.Parent == null)
                Create(user);
            Store("Modified", SPField.ToStored(DateTime.Now));
            Store("Editor", userValue);
            if (list.EnableVersioning)
                Element.Add(new XElement("Version", new XAttribute("Label", Element.Elements("Version").Count() + 1 + ".0"),
                    Element.Elements("F").Select(f => new XElement(f))));
            list.Web.Site.WriteAudit("Update", "ListItem", SPContent.IdOf(Element, list.ID + "/" + ID),
                list.Web.ServerRelativeUrl.TrimEnd('/') + "/" + SPContent.Attr(list.Element, "Url") + "/DispForm.aspx?ID=" + ID, user);
            SPContent.Save();
        }

        /// <summary>
        /// Adds the new item to its list with the next ID, Created and Author; the caller saves.
        /// </summary>
        internal void Create(SPUser user)
        {
            int next = list.Element.Descendants("Item").Select(i => (int)i.Attribute("ID")).DefaultIfEmpty(0).Max() + 1;
            Element.SetAttributeValue("ID", next);
            Store("Created", SPField.ToStored(DateTime.Now));
            Store("Author", user == null ? null : SPField.ToStored(user));
            list.Element.Add(Element);
        }
    }

    /// <summary>
    /// The fields of a list, a content type or a web (its site columns).
    /// </summary>
    public class SPFieldCollection : IEnumerable<SPField>
    {
        private readonly List<SPField> fields;
        private readonly XElement owner;

        internal SPFieldCollection(IEnumerable<SPField> fields, XElement owner)
        {
            this.fields = fields.ToList();
            this.owner = owner;
        }

        /// <summary>
        /// A field by internal or display name; an unknown name throws as SharePoint does.
        /// </summary>
        public SPField this[string name]
        {
            get
            {
                SPField field = Find(name);
                if (field == null)
                    throw new ArgumentException("Value does not fall within the expected range.", name);
                return field;
            }
        }

        public bool ContainsField(string name)
        {
            return Find(name) != null;
        }

        private SPField Find(string name)
        {
            return fields.FirstOrDefault(f => f.InternalName == name) ?? fields.FirstOrDefault(f => f.Title == name);
        }

        /// <summary>
        /// Declares the field of the schema (a &lt;Field&gt; element, as SchemaXml gives it) on the
        /// list; returns its internal name.
        /// </summary>
        public string AddFieldAsXml(string schemaXml, bool addToDefaultView, SPAddFieldOptions op)
        {
            XElement field = XElement.Parse(schemaXml);
            foreach (XElement element in field.DescendantsAndSelf())
                element.Name = element.Name.LocalName;
            owner.Add(field);
            fields.Add(SPField.Create(field));
            return SPContent.Attr(field, "Name");
        }

        public IEnumerator<SPField> GetEnumerator()
        {
            return fields.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return fields.GetEnumerator();
        }
    }

    public enum SPAddFieldOptions
    {
        Default = 0
    }

    /// <summary>
    /// A field of a list, or a site column of a web, declared as &lt;Field Name Type [DisplayName]
    /// [List]&gt;.
    /// </summary>
    public class SPField
    {
        internal static readonly SPField[] BuiltIn = new SPField[]
        {
            new SPField(new XElement("Field", new XAttribute("Name", "ID"), new XAttribute("Type", "Counter"))),
            new SPField(new XElement("Field", new XAttribute("Name", "Title"), new XAttribute("Type", "Text"))),
            new SPField(new XElement("Field", new XAttribute("Name", "Created"), new XAttribute("Type", "DateTime"))),
            new SPField(new XElement("Field", new XAttribute("Name", "Modified"), new XAttribute("Type", "DateTime"))),
            new SPField(new XElement("Field", new XAttribute("Name", "Author"), new XAttribute("DisplayName", "Created By"), new XAttribute("Type", "User"))),
            new SPField(new XElement("Field", new XAttribute("Name", "Editor"), new XAttribute("DisplayName", "Modified By"), new XAttribute("Type", "User"))),
            new SPField(new XElement("Field", new XAttribute("Name", "ItemChildCount"), new XAttribute("Type", "Integer")))
        };

        private readonly XElement element;

        internal SPField(XElement element)
        {
            this.element = element;
        }

        internal static SPField Create(XElement element)
        {
            return SPContent.Attr(element, "Type") == "MultiChoice" ? new SPFieldMultiChoice(element) : new SPField(element);
        }

        /// <summary>
        /// The field's declaration, as the content file holds it.
        /// </summary>
        public string SchemaXml
        {
            get { return element.ToString(SaveOptions.DisableFormatting); }
        }

        internal XElement Element
        {
            get { return element; }
        }

        public string InternalName
        {
            get { return SPContent.Attr(element, "Name"); }
        }

        public string Title
        {
            get { return (string)element.Attribute("DisplayName") ?? InternalName; }
        }

        internal string Type
        {
            get { return SPContent.Attr(element, "Type"); }
        }

        internal Type ColumnType
        {
            get
            {
                switch (Type)
                {
                    case "Counter":
                    case "Integer": return typeof(int);
                    case "Number":
                    case "Currency": return typeof(double);
                    case "Boolean": return typeof(bool);
                    case "DateTime": return typeof(DateTime);
                    default: return typeof(string);
                }
            }
        }

        internal static string ToStored(object value)
        {
            if (value == null)
                return null;
            if (value is SPUser)
                return ((SPUser)value).ID + ";#" + ((SPUser)value).Name;
            if (value is DateTime)
                return ((DateTime)value).ToString("s", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The stored text as the field's type; a lookup value gets its text from the looked-up
        /// list when it has none.
        /// </summary>
        internal object Value(string stored, SPWeb web)
        {
            if (stored == null || (stored.Length == 0 && Type != "Text" && Type != "Note"))
                return null;
            switch (Type)
            {
                case "Guid": return new Guid(stored);
                case "User":
                case "Lookup": return stored;
                case "LookupMulti":
                    SPFieldLookupValueCollection values = new SPFieldLookupValueCollection(stored);
                    for (int i = 0; i < values.Count; i++)
                        if (values[i].LookupValue.Length == 0 && element.Attribute("List") != null)
                            values[i] = new SPFieldLookupValue(values[i].LookupId, LookupText(web, values[i].LookupId));
                    return values;
                default: return ColumnValue(stored);
            }
        }

        private string LookupText(SPWeb web, int id)
        {
            SPListItem target = web.Lists[SPContent.Attr(element, "List")].Items.FirstOrDefault(i => i.ID == id);
            return target == null ? string.Empty : target.Stored("Title") ?? string.Empty;
        }

        /// <summary>
        /// The stored text as the DataTable column's type.
        /// </summary>
        internal object ColumnValue(string stored)
        {
            if (stored == null || (stored.Length == 0 && ColumnType != typeof(string)))
                return null;
            switch (Type)
            {
                case "Counter":
                case "Integer": return int.Parse(stored, CultureInfo.InvariantCulture);
                case "Number":
                case "Currency": return double.Parse(stored, CultureInfo.InvariantCulture);
                case "Boolean": return stored == "1" || string.Equals(stored, "true", StringComparison.OrdinalIgnoreCase);
                case "DateTime": return DateTime.Parse(stored, CultureInfo.InvariantCulture);
                case "User":
                case "Lookup": return SPFieldLookupValue.Text(stored);
                default: return stored;
            }
        }
    }

    public class SPQuery
    {
        private string query = string.Empty;
        private uint rowLimit;

        public SPQuery()
        {
        }

        /// <summary>
        /// The view's query and row limit.
        /// </summary>
        public SPQuery(SPView view)
        {
            query = view.Query;
            rowLimit = view.RowLimit;
        }

        /// <summary>
        /// At most this many items; 0 is no limit.
        /// </summary>
        public uint RowLimit
        {
            get { return rowLimit; }
            set { rowLimit = value; }
        }
        private string viewAttributes = string.Empty;

        public string Query
        {
            get { return query; }
            set { query = value; }
        }

        public string ViewAttributes
        {
            get { return viewAttributes; }
            set { viewAttributes = value; }
        }
    }

    public static class SPBuiltInFieldId
    {
        public static readonly Guid Title = new Guid("fa564e0f-0c70-4ab9-b863-0177e6ddd247");
        public static readonly Guid Author = new Guid("3f1d5a0e-6a43-4c8b-9d0f-2b6e8c1a7d01");
        public static readonly Guid Created = new Guid("3f1d5a0e-6a43-4c8b-9d0f-2b6e8c1a7d02");
        public static readonly Guid Modified = new Guid("3f1d5a0e-6a43-4c8b-9d0f-2b6e8c1a7d03");
        public static readonly Guid DiscussionLastUpdated = new Guid("3f1d5a0e-6a43-4c8b-9d0f-2b6e8c1a7d04");

        internal static string Name(Guid id)
        {
            if (id == Title)
                return "Title";
            if (id == Author)
                return "Author";
            if (id == Created)
                return "Created";
            if (id == Modified)
                return "Modified";
            if (id == DiscussionLastUpdated)
                return "DiscussionLastUpdated";
            throw new ArgumentException("Value does not fall within the expected range.");
        }
    }

    /// <summary>
    /// A field whose values are choices of its &lt;CHOICES&gt;&lt;CHOICE&gt; list.
    /// </summary>
    public class SPFieldMultiChoice : SPField
    {
        internal SPFieldMultiChoice(XElement element)
            : base(element)
        {
        }

        public StringCollection Choices
        {
            get
            {
                StringCollection choices = new StringCollection();
                choices.AddRange(Element.Elements("CHOICES").Elements("CHOICE").Select(c => c.Value).ToArray());
                return choices;
            }
        }
    }

    /// <summary>
    /// A content type of a web, declared as &lt;ContentType Id Name&gt; with a &lt;FieldRef Name&gt;
    /// per linked site column.
    /// </summary>
    public class SPContentType
    {
        private readonly SPWeb web;
        private readonly XElement element;

        internal SPContentType(SPWeb web, XElement element)
        {
            this.web = web;
            this.element = element;
        }

        public SPContentTypeId Id
        {
            get { return new SPContentTypeId(SPContent.Attr(element, "Id")); }
        }

        /// <summary>
        /// The site columns that the content type links to.
        /// </summary>
        public SPFieldCollection Fields
        {
            get
            {
                SPFieldCollection columns = web.AvailableFields;
                return new SPFieldCollection(element.Elements("FieldRef").Select(r => SPContent.Attr(r, "Name")).Where(columns.ContainsField).Select(n => columns[n]), null);
            }
        }

        public SPFieldLinkCollection FieldLinks
        {
            get { return new SPFieldLinkCollection(element); }
        }

        /// <summary>
        /// Saves the content type; with updateChildren, the content types of the site whose ids
        /// derive from its id get its field links too.
        /// </summary>
        public void Update(bool updateChildren, bool throwOnSealedOrReadOnly)
        {
            string id = Id.ToString();
            if (updateChildren)
                foreach (XElement child in web.Site.Element.Descendants("ContentType").Where(c => SPContent.Attr(c, "Id").Length > id.Length && SPContent.Attr(c, "Id").StartsWith(id, StringComparison.OrdinalIgnoreCase)))
                    foreach (XElement link in element.Elements("FieldRef"))
                        new SPFieldLinkCollection(child).Add(new SPFieldLink(SPContent.Attr(link, "Name")));
            SPContent.Save();
        }
    }

    public class SPContentTypeCollection
    {
        private readonly SPWeb web;

        internal SPContentTypeCollection(SPWeb web)
        {
            this.web = web;
        }

        /// <summary>
        /// The web's content type with that id, or null.
        /// </summary>
        public SPContentType this[SPContentTypeId id]
        {
            get
            {
                XElement type = web.Element.Elements("ContentType").FirstOrDefault(c => string.Equals(SPContent.Attr(c, "Id"), id.ToString(), StringComparison.OrdinalIgnoreCase));
                return type == null ? null : new SPContentType(web, type);
            }
        }
    }

    /// <summary>
    /// Links a content type to a site column by name.
    /// </summary>
    public class SPFieldLink
    {
        internal readonly string Name;

        public SPFieldLink(SPField field)
            : this(field.InternalName)
        {
        }

        internal SPFieldLink(string name)
        {
            Name = name;
        }
    }

    public class SPFieldLinkCollection
    {
        private readonly XElement contentType;

        internal SPFieldLinkCollection(XElement contentType)
        {
            this.contentType = contentType;
        }

        /// <summary>
        /// Adds a &lt;FieldRef&gt; unless the content type has one for the column.
        /// </summary>
        public void Add(SPFieldLink link)
        {
            if (!contentType.Elements("FieldRef").Any(r => SPContent.Attr(r, "Name") == link.Name))
                contentType.Add(new XElement("FieldRef", new XAttribute("Name", link.Name)));
        }
    }

    public struct SPContentTypeId
    {
        private string value;

        public SPContentTypeId(string id)
        {
            value = id;
        }

        public override string ToString()
        {
            return value ?? "0x01";
        }
    }
}
