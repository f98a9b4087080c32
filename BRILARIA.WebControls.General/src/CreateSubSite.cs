/*
 * Renders a web part holding a one-cell table with a single button; each click creates a new
 * subsite directly under the site collection's root web. The constructor loads the template name,
 * button text, link text and button width defaults from an embedded resource set, and captures the
 * root web from the current request context. CreateChildControls builds the table and wires the
 * click, so on postback the button must be rebuilt before the click can reach CreateSite.
 * CreateSite adds the web, then appends a row linking to it to the same table, or adds an error
 * message when any step fails.
 */
using System;
using System.Resources;
using System.Reflection;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.WebPartPages;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.Xml.Serialization;

namespace BRILARIA.WebControls.General
{
    /// <summary>
    /// Shared-scope personalizable properties are editable in the tool pane; each Resources
    /// attribute names the three keys that LoadResource resolves for the property's label, category
    /// and description.
    /// </summary>
    public class CreateSubSite : Microsoft.SharePoint.WebPartPages.WebPart
    {
        #region Fields (7)

        /// <summary>
        /// Resource set read by the constructor for defaults, and by LoadResource and CreateSite
        /// for display strings.
        /// </summary>
        private ResourceManager _resourceManager;

        /// <summary>
        /// Parent of every subsite this part creates. It is read once per instance, so the new site
        /// lands under the collection root whatever web hosts the page. This class never disposes
        /// it.
        /// </summary>
        private SPWeb _rootWeb;

        /// <summary>
        /// Button width in pixels; see the constructor for how non-pixel or fractional defaults are
        /// truncated.
        /// </summary>
        private int _buttonWidth;

        private Table _tblNewSite;

        #endregion Fields 

        #region Properties (5)

        [WebBrowsable(true),
         Personalizable(PersonalizationScope.Shared),
         Resources("SiteTemplate_FriendlyName", "SiteTemplate_Category", "SiteTemplate_Description")]
        public string SiteTemplate
        {
            get { return _siteTemplate; }
            set { _siteTemplate = value; }
        }

        [WebBrowsable(true),
         Personalizable(PersonalizationScope.Shared),
         Resources("CreateSiteButtonText_FriendlyName", "CreateSiteButtonText_Category", "CreateSiteButtonText_Description")]
        public string CreateSiteButtonText
        {
            get { return _createSiteButtonText; }
            set { _createSiteButtonText = value; }
        }

        [WebBrowsable(true),
         Personalizable(PersonalizationScope.Shared),
         Resources("NewSiteHyperlinkText_FriendlyName", "NewSiteHyperlinkText_Category", "NewSiteHyperlinkText_Description")]
        public string NewSiteHyperlinkText
        {
            get { return _newSiteHyperlinkText; }
            set { _newSiteHyperlinkText = value; }
        }

        [WebBrowsable(true),
         Personalizable(PersonalizationScope.Shared),
         Resources("ButtonWidth_FriendlyName", "ButtonWidth_Category", "ButtonWidth_Description")]
        public int ButtonWidth
        {
            get { return _buttonWidth; }
            set { _buttonWidth = value; }
        }

        [WebBrowsable(true),
         Personalizable(PersonalizationScope.Shared)]
        public uint LCID
        {
            get { return _lcid; }
            set { _lcid = value; }
        }

        #endregion Properties 

        #region Memebr Variables (5)

        private string _siteTemplate = string.Empty;

        private string _createSiteButtonText = string.Empty;

        private string _newSiteHyperlinkText = string.Empty;

        /// <summary>
        /// Locale ID passed to SPWebCollection.Add. It stays 1033 unless changed in the tool pane,
        /// since the constructor reads no resource default for it.
        /// </summary>
        private uint _lcid = 1033;

       #endregion Memebr Variables 

        public CreateSubSite()
        {
            _resourceManager = new ResourceManager("BRILARIA.WebControls.General.Resources.CreateSubSite", 
                                                   Assembly.GetExecutingAssembly());

            // Defaults come from the resource file. If ButtonWidth_DefaultValue is missing,
            // GetString returns null and Unit.Parse gives an empty unit, so the width becomes 0.
            SiteTemplate        = _resourceManager.GetString("SiteTemplate_DefaultValue");
            CreateSiteButtonText = _resourceManager.GetString("CreateSiteButtonText_DefaultValue");
            NewSiteHyperlinkText = _resourceManager.GetString("NewSiteHyperlinkText_DefaultValue");
            // Only the numeric part survives the cast. "120px" yields 120, "12.7px" yields 12, and
            // "10em" yields 10, which CreateChildControls then applies as 10 pixels.
            ButtonWidth           = (int)Unit.Parse(_resourceManager.GetString("ButtonWidth_DefaultValue"), 
                                           System.Globalization.CultureInfo.InvariantCulture).Value;

            // Read in the constructor, so building this part needs a SharePoint request context
            // with a current web.
            _rootWeb = SPContext.Current.Web.Site.RootWeb;
        }

        /// <summary>
        /// Create all your controls here for rendering.
        /// Try to avoid using the RenderWebPart() method.
        /// </summary>
        protected override void CreateChildControls()
        {
            // Users whose rights equal Personalize get neither the table nor the button, so
            // CreateSite, which writes to _tblNewSite, can't be raised for them.
            if (Permissions == Microsoft.SharePoint.WebPartPages.Permissions.Personalize)
                return;

            // create new subsite button
            Button buttonCreateSite = new Button();
            buttonCreateSite.Text = CreateSiteButtonText;
            buttonCreateSite.Width = Unit.Pixel(_buttonWidth);
            // The handler is attached on every request; ASP.NET raises Click only after this
            // method has rebuilt the button on postback.
            buttonCreateSite.Click += new EventHandler(buttonCreateSite_Click);

            _tblNewSite = new Table();
            _tblNewSite.BorderWidth = 0;
            _tblNewSite.Width = Unit.Percentage(95);
            // The table is added to Controls first, and CreateSite later appends its link row to
            // this same instance.
            Controls.Add(_tblNewSite);

            TableRow tr = new TableRow();
            TableCell td = new TableCell();
            td.BorderWidth = Unit.Pixel(0);
            td.Style["padding-bottom"] = "5px";
            td.CssClass = "ms-vb";
            td.Controls.Add(buttonCreateSite);
            tr.Cells.Add(td);

            // Only the button row is built here, so a link row that CreateSite added in an earlier
            // request is not shown again.
            _tblNewSite.Rows.Add(tr);
        }

        private void buttonCreateSite_Click(object sender, EventArgs e)
        {
            CreateSite();
        }

        private void CreateSite()
        {
            SPWeb newWeb = null;

            try
            {
                Guid webGuid = System.Guid.NewGuid();
                // Format "N" gives 32 hex digits with no hyphens, which makes a fresh relative URL
                // for each click.
                string newSiteUrl = webGuid.ToString("N");

                // Title and description are passed to Webs.Add as empty strings.
                string title = "";
                string description = "";
                uint nLCID = _lcid;
                string webTemplate = SiteTemplate;
                // bUnique goes to Add's unique-permissions argument, so the new web gets its own
                // permissions instead of inheriting the root web's.
                bool bUnique = true;
                bool bRequestAccessEmail = false;

                // use SPWebCollection.Add method for subsite creation
                newWeb =  _rootWeb.Webs.Add(newSiteUrl,
                                                    title,
                                                    description,
                                                    nLCID,
                                                    webTemplate,
                                                    bUnique,
                                                    bRequestAccessEmail);
                //subsite config based on navigation section
                newWeb.Navigation.UseShared = true;

                // Persists the shared-navigation setting made just above; it must run before
                // newWeb is disposed in the finally block.
                newWeb.Update();

                HyperLink hlNewSiteLink = new HyperLink();
                // Url is read while newWeb is still open; the finally block disposes it right
                // after.
                hlNewSiteLink.NavigateUrl = newWeb.Url;
                hlNewSiteLink.Text = NewSiteHyperlinkText;

                TableRow tr = new TableRow();
                TableCell td = new TableCell();
                td.BorderWidth = Unit.Pixel(0);
                td.Style["padding-bottom"] = "5px";
                td.CssClass = "ms-vb";
                td.Controls.Add(hlNewSiteLink);
                tr.Cells.Add(td);

                // The link row lands under the button row for this response only.
                _tblNewSite.Rows.Add(tr);
            }
            catch (Exception ex)
            {
                // A failure anywhere in the try, including Webs.Add or Update, is logged, and the
                // error message is added to the web part beside the table, not inside it.
                BRILARIA.Core.ExceptionHandler.HandleException(ex);

                this.Controls.Add(Core.General.CreateErrorMessage(_resourceManager.GetString("Error_Message")));
            }
            finally
            {
                // newWeb was opened by Webs.Add and is owned here. It is null when Add threw, so
                // there is nothing to release.
                if (newWeb != null)
                {
                    newWeb.Dispose();
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override string LoadResource(string id)
        {
            // SharePoint calls this to turn the keys in each Resources attribute into tool-pane
            // text; a key that is missing from the set yields null.
            return _resourceManager.GetString(id);
        }
    }
}
