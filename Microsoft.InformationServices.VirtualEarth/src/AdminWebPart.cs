/*
 * Hosts an administration console page in an iframe on a SharePoint page and hands it the settings
 * an editor enters in the web part's tool pane. A map web part supplies the map ID through a web
 * part connection, which SetMapConnectionInterface stores. CreateChildControls builds the frame
 * and a warning label, and OnPreRender then decides what shows. With no map connected, the label
 * shows. When the user passes the group check, the frame shows and its settings are copied to
 * AdminConsole; otherwise the part collapses to zero height. Both steps are skipped on callbacks.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;

using Microsoft.InformationServices.VirtualEarth;
using System.ComponentModel;

namespace Microsoft.InformationServices.VirtualEarth
{
    /// <summary>
    /// The shared Personalizable properties below are stored once for every user of the page, and
    /// WebBrowsable makes them editable in the tool pane.
    /// </summary>
    [XmlRoot(Namespace = "Microsoft.InformationServices.VirtualEarth"), ToolboxData("<{0}:AdminWebPart runat=server></{0}:AdminWebPart>")]
    public class AdminWebPart : WebPart
    {
        private string _pushPinDataSourceClass;

        private string _pushPinDataSourceAssembly;

        private string _imageFolder;

        private string _pushPinText;

        private string _pushPinTypeText;

        private string _administrationGroup;

        /// <summary>
        /// Set only through SetMapConnectionInterface and null while no provider is connected;
        /// OnPreRender treats null as the not-connected case.
        /// </summary>
        private IMapConnection _mapConnection;

        /// <summary>
        /// The frame and the label are created only outside callbacks, so both are null during a
        /// callback; OnPreRender reads them only under the same check.
        /// </summary>
        private HtmlIFrame _frameControl;

        private Label _lblNoMapConnection;
        

        [Category("Push Pins")]
        [Personalizable(PersonalizationScope.Shared)]
        [WebBrowsable(true)]
        [WebDescription("This is the name of type which implements the push pin data source.")]
        [WebDisplayName("Push Pin Data Source Class")]
        public string DataSourceClass
        {
            get
            {
                return _pushPinDataSourceClass;
            }
            set
            {
                _pushPinDataSourceClass = value;
            }
        }

        [Category("Push Pins")]
        [Personalizable(PersonalizationScope.Shared)]
        [WebBrowsable(true)]
        [WebDescription("This is the path to the Picture Library where the push pin images are stored.")]
        [WebDisplayName("Folder which contains the push pin images.")]
        public string ImageFolder
        {
            get
            {
                return _imageFolder;
            }
            set
            {
                _imageFolder = value;
            }
        }

        [Category("Appearance")]
        [Personalizable(PersonalizationScope.Shared)]
        [WebBrowsable(true)]
        [WebDescription("The friendly name for the \"Push Pin\" entity.")]
        [WebDisplayName("Push Pin Display Text")]
        public string PushPinText
        {
            get
            {
                // A null or empty setting falls back to the default label, so the console always
                // receives a non-empty name.
                if (string.IsNullOrEmpty(_pushPinText))
                {
                    return "Push Pin";
                }

                return _pushPinText;
            }
            set
            {
                _pushPinText = value;
            }
        }

        [Category("Appearance")]
        [Personalizable(PersonalizationScope.Shared)]
        [WebBrowsable(true)]
        [WebDescription("The friendly name for the \"Push Pin Type\" entity.")]
        [WebDisplayName("Push Pin Type Display Text")]
        public string PushPinTypeText
        {
            get
            {
                // Same fallback as PushPinText: an unset or empty value yields the default text.
                if (string.IsNullOrEmpty(_pushPinTypeText))
                {
                    return "Push Pin Type";
                }

                return _pushPinTypeText;
            }
            set
            {
                _pushPinTypeText = value;
            }
        }

        [Category("Push Pins")]
        [Personalizable(PersonalizationScope.Shared)]
        [WebBrowsable(true)]
        [WebDescription("A SharePoint group which will be allowed to use the administration console.")]
        [WebDisplayName("Administration Group")]
        public string AdministrationGroup
        {
            get
            {
                return _administrationGroup;
            }
            set
            {
                _administrationGroup = value;
            }
        }

        [Category("Push Pins")]
        [Personalizable(PersonalizationScope.Shared)]
        [WebBrowsable(true)]
        [WebDescription("The assembly which implements the push pin data source.")]
        [WebDisplayName("Push Pin Data Source Assembly")]
        public string DataSourceAssembly
        {
            get
            {
                return _pushPinDataSourceAssembly;
            }
            set
            {
                _pushPinDataSourceAssembly = value;
            }
        }
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string MapID
        {
            get
            {
                // Reads through the connection on each call, so it reflects the provider's current
                // value; with no connection it returns an empty string rather than null.
                if (_mapConnection != null)
                {
                    return _mapConnection.MapID;
                }

                return "";
            }
        }

        /// <summary>
        /// The web part framework calls this when an editor connects this part to a provider
        /// exposing IMapConnection; the provider is kept for MapID and for the connection check in
        /// OnPreRender.
        /// </summary>
        [ConnectionConsumer("Map ID")]
        public void SetMapConnectionInterface(IMapConnection mapConnection)
        {
            _mapConnection = mapConnection;
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            // Callbacks skip building the frame and label; OnPreRender applies the same test, so
            // these fields are not dereferenced in a callback.
            if (!Page.IsCallback)
            {
                _frameControl = new HtmlIFrame();
                _frameControl.ID = "AdminConsolePage";
                Controls.Add(_frameControl);
                _frameControl.PageUrl = "/_layouts/VirtualEarth/AdminConsole.aspx";
                _frameControl.ShowFrameBorder = false;
                // Full width and height make the frame fill the space of the web part.
                _frameControl.Width = new Unit("100%");
                _frameControl.Height = new Unit("100%");

                _lblNoMapConnection = new Label();
                _lblNoMapConnection.Text = "Please connect this administration web part to a Virtual Earth map web part.";
                _lblNoMapConnection.ForeColor = System.Drawing.Color.Red;
                this.Controls.Add(_lblNoMapConnection);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!Page.IsCallback)
            {
                // Makes sure the frame and label exist before their Visible flags are set, even if
                // nothing has built the child controls yet in this request.
                EnsureChildControls();

                //Only confirgure the administration console if we are conncted to a map web part.
                if (_mapConnection != null)
                {
                    _lblNoMapConnection.Visible = false;

                    // With no group configured, every user passes this check; see UserIsInGroup.
                    if (UserIsInGroup(AdministrationGroup))
                    {
                        _frameControl.Visible = true;
                        AdminConsole.DataSourceAssembly = DataSourceAssembly;
                        AdminConsole.DataSourceClass = DataSourceClass;
                        // HtmlIFrame also renders ClientID as the iframe's name attribute, so
                        // FrameID matches the frame's name on the client.
                        AdminConsole.FrameID = _frameControl.ClientID;
                        AdminConsole.MapID = MapID;
                        AdminConsole.ImageFolder = ImageFolder;
                        AdminConsole.PushPinText = PushPinText;
                        AdminConsole.PushPinTypeText = PushPinTypeText;
                    }
                    else
                    {
                        _frameControl.Visible = false;
                        // Hiding only the frame would still leave the part's space; a zero height
                        // collapses it for users outside the group.
                        this.Height = Unit.Parse("0px");
                    }
                }
                else
                {
                    // Without a connection the frame is hidden and only the warning label is
                    // shown.
                    _frameControl.Visible = false;
                    _lblNoMapConnection.Visible = true;
                }
            }

            base.OnPreRender(e);
        }

        /// <summary>
        /// Returns true when no group name is configured. Otherwise it looks up the group by name
        /// among the site groups of the current SharePoint web and reports whether the current user
        /// belongs to it. Any exception from the lookup or the membership check makes it return
        /// false, so the console stays hidden.
        /// </summary>
        private bool UserIsInGroup(string administrationGroup)
        {
            if (string.IsNullOrEmpty(administrationGroup))
            {
                return true;
            }

            try
            {
                Microsoft.SharePoint.SPWeb web = Microsoft.SharePoint.SPContext.Current.Web;
                Microsoft.SharePoint.SPGroup group = web.SiteGroups[administrationGroup]; 
                return group.ContainsCurrentUser;
            }
            catch
            {
                return false;
            }
        }
    }
}
