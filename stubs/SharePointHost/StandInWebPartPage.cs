// Stand-in for SharePoint's web part pages: one page class with one zone, filled from a
// <Page> of the content file, and the tool pane (?ToolPaneView=2&SelectedWebPart=ID). The page
// is shown in the web's custom master page when a part ships it (_catalogs/masterpage).
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebPartPages;
using ToolPart = Microsoft.SharePoint.WebPartPages.ToolPart;

namespace SharePointHost
{
    public sealed class StandInWebPartPage : Page
    {
        private readonly XElement page;
        private readonly Zone zone = new Zone();
        private System.Web.UI.WebControls.WebParts.WebPart selected;
        private ToolPart[] toolParts = new ToolPart[0];

        public StandInWebPartPage(XElement page)
        {
            this.page = page;
        }

        /// <summary>
        /// The web that SPSite opens at the path, or null when no site collection holds it.
        /// </summary>
        internal static XElement FindWeb(string path)
        {
            XElement site = SPSite.SiteAt(path);
            return site == null ? null : SPSite.WebAt(site, path);
        }

        internal static XElement FindPage(string path)
        {
            return SPLimitedWebPartManager.PageAt(path);
        }

        /// <summary>
        /// Anonymous visitors of a web they may not open are sent to the sign-in, signed-in users
        /// are refused.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            SPWeb web = SPContext.Current.Web;
            if (!web.CanAccess(web.CurrentUser))
            {
                if (User.Identity.IsAuthenticated)
                    throw new HttpException(403, "Access denied.");
                Response.Redirect("/_login.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.RawUrl), true);
            }
            string master = "~/_catalogs/masterpage/" + VirtualPathUtility.GetFileName(web.CustomMasterUrl);
            if (File.Exists(Server.MapPath(master)))
                MasterPageFile = master;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Control form = Master == null ? null : Master.FindControl("PlaceHolderMain");
            if (form == null)
            {
                form = new HtmlForm();
                form.ID = "aspnetForm";
                Controls.Add(new LiteralControl("<!DOCTYPE html><html>"));
                Controls.Add(new HtmlHead());
                Controls.Add(new LiteralControl("<body>"));
                Controls.Add(form);
                Controls.Add(new LiteralControl("</body></html>"));
            }
            Title = SPContent.Attr(page, "Title");
            SPUser user = SPContext.Current.Web.CurrentUser;
            if (user != null)
                form.Controls.Add(new LiteralControl("<div class=\"welcome\">Welcome " + HttpUtility.HtmlEncode(user.Name) + "</div>"));
            form.Controls.Add(zone);
            ClientScript.RegisterHiddenField("__REQUESTDIGEST", SPContext.Current.Web.FormDigest);

            foreach (XElement definition in page.Elements("WebPart"))
                zone.Controls.Add(SPLimitedWebPartManager.Create(definition));

            if (Request.QueryString["ToolPaneView"] == "2")
            {
                selected = zone.Controls.OfType<System.Web.UI.WebControls.WebParts.WebPart>().FirstOrDefault(p => p.ID == Request.QueryString["SelectedWebPart"]);
                if (selected != null)
                    OpenToolPane(form);
            }
        }

        private void OpenToolPane(Control form)
        {
            Microsoft.SharePoint.WebPartPages.WebPart part = selected as Microsoft.SharePoint.WebPartPages.WebPart;
            toolParts = part != null ? part.GetToolParts()
                : new ToolPart[] { new Microsoft.SharePoint.WebPartPages.WebPartToolPart(), new Microsoft.SharePoint.WebPartPages.CustomPropertyToolPart() };
            Microsoft.SharePoint.WebPartPages.ToolPane pane = new Microsoft.SharePoint.WebPartPages.ToolPane();
            pane.ID = "ToolPane";
            pane.SelectedWebPart = selected;
            form.Controls.Add(pane);
            // The builder that a tool part's Editor button calls: a prompt for the field's value, in place of the zoom builder dialog.
            ClientScript.RegisterClientScriptBlock(GetType(), "MSOPGrid_doBuilder",
                "function MSOPGrid_doBuilder(url, field, features) { var value = window.prompt('', field.value); if (value != null) field.value = value; }", true);
            for (int i = 0; i < toolParts.Length; i++)
            {
                toolParts[i].ID = "ToolPart" + i;
                toolParts[i].WebPartToEdit = selected;
                pane.Controls.Add(toolParts[i]);
            }
            Button ok = new Button();
            ok.ID = "OK";
            ok.Text = "OK";
            ok.CausesValidation = false;
            ok.Click += ApplyToolPane;
            pane.Controls.Add(ok);
        }

        /// <summary>
        /// Connects the page's parts as its &lt;Connection Provider ProviderMethod Consumer
        /// ConsumerMethod /&gt; elements say: the consumer's method gets what the provider's returns.
        /// </summary>
        protected override void OnLoadComplete(EventArgs e)
        {
            base.OnLoadComplete(e);
            foreach (XElement connection in page.Elements("Connection"))
            {
                Control provider = zone.FindControl(SPContent.Attr(connection, "Provider"));
                Control consumer = zone.FindControl(SPContent.Attr(connection, "Consumer"));
                object data = provider.GetType().GetMethod(SPContent.Attr(connection, "ProviderMethod")).Invoke(provider, null);
                consumer.GetType().GetMethod(SPContent.Attr(connection, "ConsumerMethod")).Invoke(consumer, new object[] { data });
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!IsPostBack && !IsCallback)
            {
                foreach (ToolPart toolPart in toolParts)
                    toolPart.SyncChanges();
                SPWeb web = SPContext.Current.Web;
                web.Site.WriteAudit("View", "Document", SPContent.IdOf(page, web.ServerRelativeUrl + "/" + SPContent.Attr(page, "Url")), Request.Path, web.CurrentUser);
                SPContent.Save();
            }
        }

        /// <summary>
        /// OK applies every tool part, then stores the part's title and its personalizable and
        /// [WebPartStorage] properties in the content file.
        /// </summary>
        private void ApplyToolPane(object sender, EventArgs e)
        {
            foreach (ToolPart toolPart in toolParts)
                toolPart.ApplyChanges();
            XElement definition = page.Elements("WebPart").First(d => SPContent.Attr(d, "Id") == selected.ID);
            definition.SetAttributeValue("Title", selected.Title);
            definition.Elements("Property").Remove();
            foreach (PropertyInfo property in selected.GetType().GetProperties().Where(p => (p.CanWrite && p.IsDefined(typeof(PersonalizableAttribute), true)) || Microsoft.SharePoint.WebPartPages.WebPartStorageAttribute.IsStored(p)))
                definition.Add(new XElement("Property", new XAttribute("Name", property.Name),
                    TypeDescriptor.GetProperties(selected)[property.Name].Converter.ConvertToInvariantString(property.GetValue(selected, null))));
            SPContent.Save();
            // The page answers the OK itself, as SharePoint does: with the pane closed and the form
            // posting to the page, the part shows its new values and what was reported on applying.
            ((Control)sender).Parent.Visible = false;
            Form.Action = Request.Path;
        }

        /// <summary>
        /// Renders each part under its title through the part's own Render or RenderContents: Mono
        /// does not implement the rendering of the ASP.NET WebPart panel.
        /// </summary>
        private sealed class Zone : Control
        {
            protected override void Render(HtmlTextWriter writer)
            {
                foreach (Control control in Controls)
                {
                    System.Web.UI.WebControls.WebParts.WebPart part = control as System.Web.UI.WebControls.WebParts.WebPart;
                    if (part == null || !part.Visible)
                        continue;
                    writer.Write("<div class=\"ms-WPHeader\" id=\"WebPartTitle" + part.ClientID + "\">" + HttpUtility.HtmlEncode(part.Title) + "</div><div class=\"ms-WPBody\" id=\"WebPart" + part.ClientID + "\">");
                    MethodInfo render = part.GetType().GetMethod("Render", BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(HtmlTextWriter) }, null);
                    if (render.DeclaringType.Assembly == typeof(Control).Assembly)
                        render = part.GetType().GetMethod("RenderContents", BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(HtmlTextWriter) }, null);
                    render.Invoke(part, new object[] { writer });
                    writer.Write("</div>");
                }
            }
        }
    }
}
