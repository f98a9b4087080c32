// Stand-in for SharePoint's web part classes: the web part base with its permissions, its resource
// attribute, the filter provider interface, the content editor part, the tool pane and the tool parts
// that it shows, the web part manager of a page of the content file, and the web part page base of
// application pages.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.SharePoint.WebPartPages
{
    /// <summary>
    /// Renders through RenderWebPart (by default its child controls), not through the ASP.NET
    /// panel, whose rendering Mono does not implement.
    /// </summary>
    public class WebPart : System.Web.UI.WebControls.WebParts.WebPart
    {
        protected override void Render(HtmlTextWriter writer)
        {
            RenderWebPart(writer);
        }

        protected virtual void RenderWebPart(HtmlTextWriter output)
        {
            RenderChildren(output);
        }

        /// <summary>
        /// The tool parts of the tool pane: by default the common one and one for the part's own
        /// browsable properties.
        /// </summary>
        public virtual ToolPart[] GetToolParts()
        {
            return new ToolPart[] { new WebPartToolPart(), new CustomPropertyToolPart() };
        }

        /// <summary>
        /// What the current user may do with the page's parts, from the user's permissions on the
        /// web: change the shared parts, or only personalize them.
        /// </summary>
        public Permissions Permissions
        {
            get
            {
                SPWeb web = SPContext.Current.Web;
                Permissions permissions = Permissions.None;
                if (web.DoesUserHavePermissions(SPBasePermissions.AddAndCustomizePages))
                    permissions |= Permissions.ModifySharedProperty;
                if (web.DoesUserHavePermissions(SPBasePermissions.UpdatePersonalWebParts))
                    permissions |= Permissions.Personalize;
                return permissions;
            }
        }

        /// <summary>
        /// Resolves the keys of ResourcesAttribute; by default the key itself.
        /// </summary>
        public virtual string LoadResource(string id)
        {
            return id;
        }
    }

    [Flags]
    public enum Permissions
    {
        None = 0,
        Personalize = 1,
        ModifySharedProperty = 2
    }

    /// <summary>
    /// A filter provider's values, as a connected consumer reads them.
    /// </summary>
    public interface ITransformableFilterValues
    {
        bool AllowAllValue { get; }
        bool AllowEmptyValue { get; }
        bool AllowMultipleValues { get; }
        string ParameterName { get; }
        System.Collections.ObjectModel.ReadOnlyCollection<string> ParameterValues { get; }
    }

    /// <summary>
    /// The base of pages that hold web parts; an application page under /_layouts derives from it.
    /// </summary>
    public class WebPartPage : System.Web.UI.Page
    {
    }

    /// <summary>
    /// Names the resource keys of a property's friendly name, category and description.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ResourcesAttribute : Attribute
    {
        private readonly string friendlyName, category, description;

        public ResourcesAttribute(string friendlyNameKey, string categoryKey, string descriptionKey)
        {
            friendlyName = friendlyNameKey;
            category = categoryKey;
            description = descriptionKey;
        }

        public string FriendlyName
        {
            get { return friendlyName; }
        }
    }

    public enum Storage
    {
        None,
        Personal,
        Shared
    }

    /// <summary>
    /// Marks a property that the page stores for the part (unless None): the tool pane shows it,
    /// unless it is not [Browsable], and its OK saves it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class WebPartStorageAttribute : Attribute
    {
        private readonly Storage storage;

        public WebPartStorageAttribute(Storage storage)
        {
            this.storage = storage;
        }

        public Storage Storage
        {
            get { return storage; }
        }

        internal static bool IsStored(PropertyInfo property)
        {
            WebPartStorageAttribute attribute = (WebPartStorageAttribute)GetCustomAttribute(property, typeof(WebPartStorageAttribute), true);
            return property.CanWrite && attribute != null && attribute.Storage != Storage.None;
        }
    }

    /// <summary>
    /// The name that the tool pane shows for a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class FriendlyNameAttribute : Attribute
    {
        private readonly string friendlyName;

        public FriendlyNameAttribute(string friendlyName)
        {
            this.friendlyName = friendlyName;
        }

        public string FriendlyName
        {
            get { return friendlyName; }
        }
    }

    /// <summary>
    /// The tool pane: the tool parts of the web part selected for editing.
    /// </summary>
    public class ToolPane : Panel
    {
        private System.Web.UI.WebControls.WebParts.WebPart selectedWebPart;

        public System.Web.UI.WebControls.WebParts.WebPart SelectedWebPart
        {
            get { return selectedWebPart; }
            set { selectedWebPart = value; }
        }
    }

    public enum FrameType
    {
        Default,
        None,
        Standard,
        TitleBarOnly
    }

    /// <summary>
    /// One section of the tool pane, editing WebPartToEdit. It is drawn in a frame with its title
    /// unless its chrome or frame type is None.
    /// </summary>
    public abstract class ToolPart : Control, INamingContainer
    {
        private System.Web.UI.WebControls.WebParts.WebPart webPartToEdit;
        private string title = string.Empty;
        private bool useDefaultStyles = true, allowMinimize = true;
        private PartChromeType chromeType = PartChromeType.Default;
        private FrameType frameType = FrameType.Default;

        public bool UseDefaultStyles
        {
            get { return useDefaultStyles; }
            set { useDefaultStyles = value; }
        }

        public bool AllowMinimize
        {
            get { return allowMinimize; }
            set { allowMinimize = value; }
        }

        public PartChromeType ChromeType
        {
            get { return chromeType; }
            set { chromeType = value; }
        }

        public FrameType FrameType
        {
            get { return frameType; }
            set { frameType = value; }
        }

        public System.Web.UI.WebControls.WebParts.WebPart WebPartToEdit
        {
            get { return webPartToEdit; }
            set { webPartToEdit = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public ToolPane ParentToolPane
        {
            get { return Parent as ToolPane; }
        }

        /// <summary>
        /// Names the controls of an added subtree in tree order, as ASP.NET does when they join:
        /// Mono names them when first asked, so a postback would find them under other names.
        /// </summary>
        protected override void AddedControl(Control control, int index)
        {
            base.AddedControl(control, index);
            NameInTreeOrder(control);
        }

        private static void NameInTreeOrder(Control control)
        {
            if (!(control is LiteralControl))
                control.ClientID.ToString();
            foreach (Control child in control.Controls)
                if (!(child is INamingContainer))
                    NameInTreeOrder(child);
        }

        public virtual void ApplyChanges()
        {
        }

        public virtual void SyncChanges()
        {
        }

        public virtual void CancelChanges()
        {
        }

        protected override void Render(HtmlTextWriter writer)
        {
            bool frame = chromeType != PartChromeType.None && frameType != FrameType.None;
            if (frame)
                writer.Write("<fieldset><legend>" + System.Web.HttpUtility.HtmlEncode(title) + "</legend>");
            RenderToolPart(writer);
            if (frame)
                writer.Write("</fieldset>");
        }

        protected virtual void RenderToolPart(HtmlTextWriter output)
        {
            RenderChildren(output);
        }
    }

    /// <summary>
    /// Edits the part's title.
    /// </summary>
    public class WebPartToolPart : ToolPart
    {
        private TextBox titleBox;

        public WebPartToolPart()
        {
            Title = "Appearance";
        }

        protected override void CreateChildControls()
        {
            titleBox = new TextBox();
            titleBox.ID = "Title";
            Controls.Add(new LiteralControl("Title "));
            Controls.Add(titleBox);
        }

        public override void SyncChanges()
        {
            EnsureChildControls();
            titleBox.Text = WebPartToEdit.Title;
        }

        public override void ApplyChanges()
        {
            EnsureChildControls();
            WebPartToEdit.Title = titleBox.Text;
        }
    }

    /// <summary>
    /// One field per [WebBrowsable] or [Browsable] stored property of the part: a check box for
    /// yes/no, else a text box whose text is converted by the property's type converter. Names
    /// come from the part's ResourcesAttribute keys through LoadResource, else from FriendlyNameAttribute.
    /// </summary>
    public class CustomPropertyToolPart : ToolPart
    {
        public CustomPropertyToolPart()
        {
            Title = "Miscellaneous";
        }

        private PropertyInfo[] Properties
        {
            get
            {
                return WebPartToEdit.GetType().GetProperties().Where(p => p.CanWrite && (p.GetCustomAttributes(typeof(WebBrowsableAttribute), true).Cast<WebBrowsableAttribute>().Any(a => a.Browsable)
                    || (WebPartStorageAttribute.IsStored(p) && p.GetCustomAttributes(typeof(BrowsableAttribute), true).Cast<BrowsableAttribute>().All(a => a.Browsable)))).ToArray();
            }
        }

        protected override void CreateChildControls()
        {
            WebPart part = WebPartToEdit as WebPart;
            foreach (PropertyInfo property in Properties)
            {
                ResourcesAttribute names = (ResourcesAttribute)property.GetCustomAttributes(typeof(ResourcesAttribute), true).FirstOrDefault();
                FriendlyNameAttribute friendlyName = (FriendlyNameAttribute)property.GetCustomAttributes(typeof(FriendlyNameAttribute), true).FirstOrDefault();
                string label = names != null && part != null ? part.LoadResource(names.FriendlyName) ?? property.Name
                    : friendlyName != null ? friendlyName.FriendlyName : property.Name;
                Controls.Add(new LiteralControl("<div>" + System.Web.HttpUtility.HtmlEncode(label) + " "));
                Control field = property.PropertyType == typeof(bool) ? (Control)new CheckBox() : new TextBox();
                field.ID = property.Name;
                Controls.Add(field);
                Controls.Add(new LiteralControl("</div>"));
            }
        }

        public override void SyncChanges()
        {
            EnsureChildControls();
            foreach (PropertyInfo property in Properties)
            {
                object value = property.GetValue(WebPartToEdit, null);
                Control field = FindControl(property.Name);
                if (field is CheckBox)
                    ((CheckBox)field).Checked = (bool)value;
                else
                    ((TextBox)field).Text = TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(value);
            }
        }

        public override void ApplyChanges()
        {
            EnsureChildControls();
            foreach (PropertyInfo property in Properties)
            {
                Control field = FindControl(property.Name);
                if (field is CheckBox)
                    property.SetValue(WebPartToEdit, ((CheckBox)field).Checked, null);
                else
                    property.SetValue(WebPartToEdit, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(((TextBox)field).Text), null);
            }
        }
    }

    /// <summary>
    /// Shows its content, HTML kept in a &lt;Content&gt; element (in the content file: the text of
    /// its Content property).
    /// </summary>
    public class ContentEditorWebPart : WebPart
    {
        private XmlElement content = ContentConverter.ToElement(string.Empty);

        [WebBrowsable(false), Personalizable(PersonalizationScope.Shared), TypeConverter(typeof(ContentConverter))]
        public XmlElement Content
        {
            get { return content; }
            set { content = value; }
        }

        protected override void RenderWebPart(HtmlTextWriter output)
        {
            output.Write(content.InnerText);
        }

        /// <summary>
        /// Converts the content's HTML text to its element and back.
        /// </summary>
        internal sealed class ContentConverter : TypeConverter
        {
            internal static XmlElement ToElement(string html)
            {
                XmlDocument document = new XmlDocument();
                XmlElement element = document.CreateElement("Content");
                element.AppendChild(document.CreateCDataSection(html));
                return element;
            }

            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                return sourceType == typeof(string);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                return ToElement((string)value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                return ((XmlElement)value).InnerText;
            }
        }
    }

    /// <summary>
    /// The web parts of one &lt;Page&gt; of the content file, made from its &lt;WebPart&gt;
    /// elements as the page makes them.
    /// </summary>
    public class SPLimitedWebPartManager : IDisposable
    {
        private readonly SPLimitedWebPartCollection webParts;
        private readonly SPWeb web;

        internal SPLimitedWebPartManager(XElement page, SPSite site)
        {
            webParts = new SPLimitedWebPartCollection(page.Elements("WebPart").Select(Create).ToArray());
            web = new SPWeb(site, page.Parent);
        }

        public SPLimitedWebPartCollection WebParts
        {
            get { return webParts; }
        }

        /// <summary>
        /// The page's web, opened for the manager.
        /// </summary>
        public SPWeb Web
        {
            get { return web; }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The &lt;Page&gt; at the path, or null.
        /// </summary>
        internal static XElement PageAt(string path)
        {
            XElement site = SPSite.SiteAt(path);
            if (site == null)
                return null;
            XElement web = SPSite.WebAt(site, path);
            string name = path.Substring(Math.Min(path.Length, SPContent.Attr(web, "Url").TrimEnd('/').Length)).TrimStart('/');
            return web.Elements("Page").FirstOrDefault(p => string.Equals(SPContent.Attr(p, "Url"), name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A web part of its Type with its Id, Title and Property values, each converted from text
        /// by the property's type converter.
        /// </summary>
        internal static System.Web.UI.WebControls.WebParts.WebPart Create(XElement definition)
        {
            System.Web.UI.WebControls.WebParts.WebPart part = (System.Web.UI.WebControls.WebParts.WebPart)Activator.CreateInstance(Type.GetType(SPContent.Attr(definition, "Type"), true));
            part.ID = SPContent.Attr(definition, "Id");
            part.Title = SPContent.Attr(definition, "Title");
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(part);
            foreach (XElement property in definition.Elements("Property"))
            {
                PropertyDescriptor descriptor = properties[SPContent.Attr(property, "Name")];
                descriptor.SetValue(part, descriptor.Converter.ConvertFromInvariantString(property.Value));
            }
            return part;
        }
    }

    public class SPLimitedWebPartCollection
    {
        private readonly System.Web.UI.WebControls.WebParts.WebPart[] parts;

        internal SPLimitedWebPartCollection(System.Web.UI.WebControls.WebParts.WebPart[] parts)
        {
            this.parts = parts;
        }

        public int Count
        {
            get { return parts.Length; }
        }

        public System.Web.UI.WebControls.WebParts.WebPart this[int index]
        {
            get { return parts[index]; }
        }
    }
}
