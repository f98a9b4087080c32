// Stand-in for SharePoint's web part classes: the web part base, its resource attribute, the
// tool parts that the host's tool pane shows, and the web part page base of application pages.
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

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
        /// Resolves the keys of ResourcesAttribute; by default the key itself.
        /// </summary>
        public virtual string LoadResource(string id)
        {
            return id;
        }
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
    [AttributeUsage(AttributeTargets.Property)]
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

    /// <summary>
    /// One section of the tool pane, editing WebPartToEdit.
    /// </summary>
    public abstract class ToolPart : Control, INamingContainer
    {
        private System.Web.UI.WebControls.WebParts.WebPart webPartToEdit;
        private string title = string.Empty;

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
            writer.Write("<fieldset><legend>" + System.Web.HttpUtility.HtmlEncode(title) + "</legend>");
            RenderToolPart(writer);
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
}
