/*
 * Renders a SharePoint web part that shows an external map control and loads push pins into it
 * through ASP.NET client callbacks. OnInit loads the pin data source by reflection.
 * CreateChildControls adds the script and style references to the page head once. OnPreRender
 * builds the map table and a startup script whose initial position comes from the query string, a
 * cookie or the configured defaults. On a callback, RaiseCallbackEvent parses the viewport and
 * type filter, GetPushPins queries the data source, and CreateJSONStrForPins turns the pins into
 * JavaScript array declarations. That text is stored in CallbackResult for GetCallbackResult to
 * return.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using System.ComponentModel;
using Microsoft.SharePoint;
using Microsoft.Office.Server;
using System.Reflection;
using Microsoft.Office.Server.Diagnostics;

namespace Microsoft.InformationServices.VirtualEarth
{
    [XmlRoot(Namespace = "Microsoft.InformationServices.VirtualEarth")]
    [ToolboxData("<{0}:MapWebPart runat=server></{0}:MapWebPart>")]
    public class MapWebPart : WebPart, ICallbackEventHandler, IMapConnection
    {
        #region Private Variables

        /// <summary>
        /// Pins are only queried when the callback's zoom is at least this value; 12 matches the
        /// DefaultValue attribute on PushPinDisplayLevel.
        /// </summary>
        private int _pushPinDisplayLevel = 12;
        /// <summary>
        /// OnInit can replace this for one request with the DataSourceClass query parameter,
        /// without changing the stored field.
        /// </summary>
        private string _pushPinDataSourceClass;
        private string _pushPinDataSourceAssembly;

        /// <summary>
        /// Stays null when the assembly or type cannot be loaded; GetPushPins and
        /// RaiseCallbackEvent then return no pins and no valid types.
        /// </summary>
        private IPushPinDataSource _dataSource;

        /// <summary>
        /// In OnPreRender a zero default counts as unset: latitude and longitude are applied only
        /// when both are nonzero, and zoom only when nonzero.
        /// </summary>
        private double _defaultLongitude;
        private double _defaultLatitude;
        private int _defaultZoom;
        private MapStyle _defaultStyle;

        /// <summary>
        /// Set by GenerateMainTable to the row that holds the map div.
        /// </summary>
        private TableRow _mapRow;

        /// <summary>
        /// Read only when the request has no S query parameter, so query string values win over the
        /// cookie.
        /// </summary>
        private bool _useCookies;

        #endregion

        #region Constructor

        /// <summary>
        /// The 400px height is the base for the map row, which GenerateMainTable sizes as 400 - 30
        /// = 370px.
        /// </summary>
        public MapWebPart()
        {
            this.Title = "";
            this.Height = new System.Web.UI.WebControls.Unit("400px");
            this.ExportMode = WebPartExportMode.All;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Shared scope means one value for every user of the page; OnInit reads it as the type
        /// name to load.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared),
        WebBrowsable(true),
        Category("Push Pins"),
        WebDisplayName("Push Pin Data Source Class"),
        WebDescription("This is the name of type which implements the push pin data source.")]
        public string DataSourceClass
        {
            get { return _pushPinDataSourceClass; }
            set { _pushPinDataSourceClass = value; }
        }
        [Personalizable(PersonalizationScope.Shared),
        WebBrowsable(true),
        Category("Push Pins"),
        WebDisplayName("Push Pin Data Source Assembly"),
        WebDescription("The assembly which implements the push pin data source.")]
        public string DataSourceAssembly
        {
            get { return _pushPinDataSourceAssembly; }
            set { _pushPinDataSourceAssembly = value; }
        }
        /// <summary>
        /// No range check is applied; a value above every zoom the client sends means no pins are
        /// ever queried.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared),
        WebBrowsable(true),
        DefaultValue(12),
        Category("Push Pins"),
        WebDisplayName("Push Pin Display Zoom Level"),
        WebDescription("The min zoom level to which push pins will display.")]
        public int PushPinDisplayLevel
        {
            get { return _pushPinDisplayLevel; }
            set { _pushPinDisplayLevel = value; }
        }

        [Personalizable(PersonalizationScope.Shared),
        WebBrowsable(true),
        Category("Map Defaults"),
        WebDisplayName("Default Latitude"),
        WebDescription("The default latitude to show the map at. This does not take effect if the cookie is set.")]
        public double DefaultLatitude
        {
            get { return _defaultLatitude; }
            set { _defaultLatitude = value; }
        }

        [Personalizable(PersonalizationScope.Shared),
        WebBrowsable(true),
        Category("Map Defaults"),
        WebDisplayName("Default Longitude"),
        WebDescription("The default longitude to show the map at. This does not take effect if the cookie is set.")]
        public double DefaultLongitude
        {
            get { return _defaultLongitude; }
            set { _defaultLongitude = value; }
        }

        [Personalizable(PersonalizationScope.Shared),
        WebBrowsable(true),
        Category("Map Defaults"),
        WebDisplayName("Default Zoom"),
        WebDescription("The default zoom level to show the map at. This does not take effect if the cookie is set.")]
        public int DefaultZoom
        {
            get { return _defaultZoom; }
            set { _defaultZoom = value; }
        }

        [Personalizable(PersonalizationScope.Shared),
        WebBrowsable(true),
        Category("Map Defaults"),
        WebDisplayName("Default Map Style"),
        WebDescription("The default style to show the map in. This does not take effect if the cookie is set.")]
        public MapStyle DefaultMapStyle
        {
            get { return _defaultStyle; }
            set { _defaultStyle = value; }
        }

        [Personalizable(PersonalizationScope.Shared),
        WebBrowsable(true),
        Category("Persistance"),
        WebDisplayName("Use Cookies"),
        WebDescription("Detrmines if user cookies will be used to show the maps last position and style.")]
        public bool UseCookies
        {
            get { return _useCookies; }
            set { _useCookies = value; }
        }

        #endregion

        /// <summary>
        /// Consumers receive this same instance, whose MapID is the part's ClientID.
        /// </summary>
        [ConnectionProvider("Map ID")]
        public IMapConnection GetMapConnectionInterface()
        {
            return this;
        }

        #region Overriden Properities / Methods

        protected override void OnInit(EventArgs e)
        {
            try
            {
                string assemblyStr = DataSourceAssembly;
                string classStr = DataSourceClass;

                // Non-empty DataSourceAssembly and DataSourceClass query parameters override the
                // personalized values for this request only.
                if ((Page.Request != null) && (Page.Request.QueryString != null))
                {
                    if (!string.IsNullOrEmpty(Page.Request.QueryString["DataSourceAssembly"]))
                    {
                        assemblyStr = Page.Request.QueryString["DataSourceAssembly"];
                    }
                    if (!string.IsNullOrEmpty(Page.Request.QueryString["DataSourceClass"]))
                    {
                        classStr = Page.Request.QueryString["DataSourceClass"];
                    }
                }
                
                // Any failure here is swallowed, including Assembly.Load on a null name, so the
                // page still renders a map with _dataSource left null.
                try
                {
                    //Reflection to create push pin data source.
                    Assembly assembly = Assembly.Load(assemblyStr);
                    // throwOnError is false and ignoreCase is true, so an unknown class name gives
                    // null instead of an exception.
                    Type dataSourceType = assembly.GetType(classStr, false, true);
                    // The type must implement IPushPinDataSource; Activator.CreateInstance needs a
                    // public parameterless constructor.
                    if (dataSourceType != null && typeof(IPushPinDataSource).IsAssignableFrom(dataSourceType))
                    {
                        _dataSource = Activator.CreateInstance(dataSourceType) as IPushPinDataSource;
                    }
                }
                catch
                {
                }

                // Runs after the data source is created, so the base initialization sees it
                // already set.
                base.OnInit(e);
            }
            catch (Exception ex)
            {
                // Errors outside the load step are logged and rethrown as SPException with the
                // original as inner exception.
                string error = string.Format("MapWebPart Error: {0}", ex.ToString());
                PortalLog.LogString(error);
                throw new SPException(error, ex);
            }
        }
        /// <summary>
        /// Several map parts can share one page; checking for a head control with ID VEHEAD keeps
        /// the references from being added twice.
        /// </summary>
        protected override void CreateChildControls()
        {
            try
            {
                //Make sure the script references are added to the header of the page.
                bool scriptRefsFound = false;
                // Page.Header is null on a page without a server-side head; the resulting
                // exception is logged and rethrown by the catch below.
                foreach (Control c in this.Page.Header.Controls)
                {
                    if (c.ID == "VEHEAD")
                    {
                        scriptRefsFound = true;
                    }
                }
                if (!scriptRefsFound)
                {
                    this.Page.Header.Controls.Add(GenerateHeaderLit());
                }
            }
            catch (Exception e)
            {
                string error = string.Format("MapWebPart Error: {0}", e.ToString());
                PortalLog.LogString(error);
                throw new SPException(error, e);
            }
        }
        /// <summary>
        /// Callbacks skip all rendering work because only CallbackResult is sent back to the
        /// client.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (!this.Page.IsCallback)
            {
                // Makes sure the head references exist before the table and scripts that need them
                // are added.
                EnsureChildControls();
                this.Controls.Add(GenerateMainTable());

                StringBuilder sb = new StringBuilder();
                // Position source priority: query string when S is present, then the cookie when
                // UseCookies is true, then the configured defaults.
                if ((Page.Request != null) && (Page.Request.QueryString["S"] != null))
                {
                    // L1, L2 and Z may be missing even when S is present; ToScriptNumber then
                    // emits null for them.
                    string latitude = Page.Request.QueryString["L1"];
                    string longitude = Page.Request.QueryString["L2"];
                    string zoom = Page.Request.QueryString["Z"];
                    string style = Page.Request.QueryString["S"];

                    // Style comes from the request and sits inside single quotes in script, so it
                    // is JavaScript-encoded first.
                    sb.AppendFormat("SetMapStyle('{0}', '{1}'); ", this.ClientID, HttpUtility.JavaScriptStringEncode(style));
                    sb.AppendFormat("SetMapCenterAndZoom('{0}', {1}, {2}, {3}); ", this.ClientID, ToScriptNumber(latitude), ToScriptNumber(longitude), ToScriptNumber(zoom));

                }
                else if ((Page.Request != null) && (Page.Request.Cookies["{97BE22FC-BC57-4ee3-9503-12B32071F0D6}"] != null) && UseCookies)
                {
                    // The cookie value is expected to hold at least four comma-separated parts in
                    // the order latitude, longitude, zoom, style; with fewer, the indexing throws.
                    string[] cookieValues = this.Page.Request.Cookies["{97BE22FC-BC57-4ee3-9503-12B32071F0D6}"].Value.Split(',');
                    string latitude = cookieValues[0];
                    string longitude = cookieValues[1];
                    string zoom = cookieValues[2];
                    string style = cookieValues[3];
                    sb.AppendFormat("SetMapStyle('{0}', '{1}'); ", this.ClientID, HttpUtility.JavaScriptStringEncode(style));
                    sb.AppendFormat("SetMapCenterAndZoom('{0}', {1}, {2}, {3}); ", this.ClientID, ToScriptNumber(latitude), ToScriptNumber(longitude), ToScriptNumber(zoom));
                }
                else
                {
                    // Maps the enum to a one-letter code; GetMapStyle throws for any value other
                    // than Road, Aerial or Hybrid.
                    sb.AppendFormat("SetMapStyle('{0}', '{1}'); ", this.ClientID, GetMapStyle(DefaultMapStyle));
                    if (DefaultZoom != 0)
                    {
                        sb.AppendFormat("SetMapZoomLevel('{0}', {1}); ", this.ClientID, DefaultZoom);
                    }

                    if ((DefaultLatitude != 0) && (DefaultLongitude != 0))
                    {
                        // Invariant culture keeps a dot as decimal separator, so 47.6 is written
                        // as 47.6 and not 47,6 under a comma culture.
                        sb.AppendFormat(CultureInfo.InvariantCulture, "SetMapLatLon('{0}', {1}, {2}); ", this.ClientID, DefaultLatitude, DefaultLongitude);
                    }
                }

                // Braces are doubled to produce literal braces; with ClientID m1 the result is
                // window.onload = function () { GetMap("m1"); SetMapStyle('m1', 'r'); };.
                // Assigning window.onload replaces any earlier handler.
                string onLoadScript = string.Format("window.onload = function () {{ GetMap(\"{0}\"); {1}}};", this.ClientID, sb.ToString());
                // The same type and key pair is registered only once per page, so a second
                // MapWebPart instance does not add its own launch script.
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "LaunchScript", onLoadScript, true);

                // The client passes arg and context; the reply goes to ReceiveServerData, failures
                // go to callError, and the call is asynchronous.
                string cbReference = Page.ClientScript.GetCallbackEventReference(this, "arg", "ReceiveServerData", "context", "callError", true);
                // Naming the function with the ClientID lets the client script reach this part's
                // callback by name.
                string callbackScript = string.Format("function CallServer_{0}(arg, context) {{ {1}; }}", this.ClientID, cbReference);

                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "CallServer", callbackScript, true);
            }
            // Called on both regular requests and callbacks.
            base.OnPreRender(e);
        }

        #endregion

        #region Callback Interface
        /// <summary>
        /// Written by RaiseCallbackEvent and read by GetCallbackResult in the same callback
        /// request; empty until a callback sets it.
        /// </summary>
        private string callbackResult = string.Empty;
        private string CallbackResult
        {
            get { return callbackResult; } 
            set { callbackResult = value; }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Builds a two-column table: the first row has an empty cell and a cell with the print and
        /// e-mail links, and the second row has one cell spanning both columns that holds the map
        /// div.
        /// </summary>
        private Control GenerateMainTable()
        {
            Table mapTable = new Table();
            mapTable.Attributes.Add("width", "100%");

            TableRow row;
            TableCell cell;

            row = new TableRow();
            cell = new TableCell();

            HtmlAnchor mailLink = new HtmlAnchor();
            mailLink.ID = "MailLink";
            mailLink.HRef = "temp";
            // The click hands the part's ClientID to BuildMailLink so the client script can find
            // this map.
            mailLink.Attributes.Add("onclick", string.Format("BuildMailLink('{0}');",this.ClientID));
            mailLink.InnerText = "E-mail";

            Image mailImage = new Image();
            mailImage.ImageUrl = "/Style Library/en-us/Images/mapemail.gif";

            HtmlAnchor printLink = new HtmlAnchor();
            // The href is a javascript: URL, so clicking the link runs PrintMap for this map
            // instead of navigating.
            printLink.HRef = string.Format("javascript:PrintMap('{0}');", this.ClientID);
            printLink.InnerText = "Print";

            Image printImage = new Image();
            printImage.ImageUrl = "/Style Library/en-us/Images/mapprint.gif";

            mapTable.Rows.Add(row);
            row.Cells.Add(new TableCell());
            row.Cells.Add(cell);
            cell.Attributes.Add("class", "PrintTagStyle");
            cell.Controls.Add(printImage);
            cell.Controls.Add(printLink);

            Literal spacer = new Literal();
            spacer.Text = "&nbsp;&nbsp;";
            cell.Controls.Add(spacer);

            cell.Controls.Add(mailImage);
            cell.Controls.Add(mailLink);

            
            HtmlGenericControl mapDiv = new HtmlGenericControl("div");
            mapDiv.ID = "myMap";
            mapDiv.Style.Value = "position:relative;width:100%;height:100%;vertical-align:top;";

            _mapRow = new TableRow();
            // Height.Value is used with a px suffix whatever the unit; 30 is taken off for the
            // link row, so 400px gives 370px.
            _mapRow.Attributes.Add("height", string.Format("{0}px",this.Height.Value - 30));

            cell = new TableCell();
            // Spans both columns of the link row above so the map uses the full table width.
            cell.ColumnSpan = 2;
            cell.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Top;

            mapTable.Rows.Add(_mapRow);
            _mapRow.Cells.Add(cell);
            cell.Controls.Add(mapDiv);
            return mapTable;
        }
        /// <summary>
        /// The VEHEAD ID is what CreateChildControls searches for to detect references already
        /// added by another instance.
        /// </summary>
        private Control GenerateHeaderLit()
        {
            Literal lit = new Literal();
            lit.ID = "VEHEAD";
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<meta http-equiv='Content-Type' content='text/html; charset=utf-8' />");
            sb.AppendLine("<script src='http://dev.virtualearth.net/mapcontrol/mapcontrol.ashx?v=5'></script>");
            sb.AppendLine("<script type='text/javascript' src='/_scripts/VirtualEarth.js'></script>");
            sb.AppendLine("<link rel='stylesheet' type='text/css' href='/Style Library/en-us/Core Styles/Mappins.css'/>");
            lit.Text = sb.ToString();
            return lit;
        }
        /// <summary>
        /// Only a parsed number or the literal null reaches the generated script: "47.61" becomes
        /// 47.61, while "abc", empty or null become null.
        /// </summary>
        private static string ToScriptNumber(string value)
        {
            double number;
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return "null";
        }
        /// <summary>
        /// The corners may arrive in any order, so each axis is sorted first: TopLat 48 and
        /// BottomLat 47 give min 47 and max 48.
        /// </summary>
        private string GetPushPins(decimal TopLat, decimal TopLon, decimal BottomLat, decimal BottomLon, int zoomLevel, bool bGetBackgroundLandmarks, List<int> typeIDs)
        {
            decimal minLatitude;
            decimal maxLatitude;
            decimal minLongitude;
            decimal maxLongitude;
            if (TopLat < BottomLat)
            {
                minLatitude = TopLat;
                maxLatitude = BottomLat;
            }
            else
            {
                minLatitude = BottomLat;
                maxLatitude = TopLat;
            }

            if (TopLon < BottomLon)
            {
                minLongitude = TopLon;
                maxLongitude = BottomLon;
            }
            else
            {
                minLongitude = BottomLon;
                maxLongitude = TopLon;
            }

            try
            {
                List<PushPin> pushPins = new List<PushPin>();
                // With no data source or a zoom below PushPinDisplayLevel the list stays empty,
                // and the client gets the 'empty' arrays.
                if (_dataSource != null && zoomLevel >= this.PushPinDisplayLevel)
                {
                    if (bGetBackgroundLandmarks)
                    {
                        // Background pins are fetched first and all marked with type -1 before the
                        // typed query appends its results, so the ForEach relabels only them.
                        pushPins.AddRange(_dataSource.GetPushPinsForZoomLevel(zoomLevel, maxLatitude, maxLongitude, minLatitude, minLongitude));
                        pushPins.ForEach(delegate(PushPin pin) { pin.PushPinTypeID = -1; });
                    }

                    // The typed query runs only when at least one selected type survived the zoom
                    // filter.
                    if (typeIDs.Count > 0)
                    {
                        pushPins.AddRange(_dataSource.GetPushPinsForZoomLevel(zoomLevel, maxLatitude, maxLongitude, minLatitude, minLongitude, typeIDs.ToArray()));
                    }
                }

                return CreateJSONStrForPins(pushPins, typeIDs);
            }
            catch (Exception exc)
            {
                string error = string.Format("MapWebPart Error: {0}", exc.ToString());
                PortalLog.LogString(error);
                // The error goes back as an alert script; the message is HTML-encoded and single
                // quotes are removed so it stays inside the quoted argument.
                return "alert('" + Page.Server.HtmlEncode(exc.Message).Replace("'","") + "')";
            }
        }

        /// <summary>
        /// Emits parallel JavaScript arrays where index i in every array describes the same pin;
        /// with no pins each array holds the single string 'empty'.
        /// </summary>
        private string CreateJSONStrForPins(List<PushPin> pushPins, List<int> typeIDs)
        {
            StringBuilder sb = new StringBuilder();
            if (pushPins == null || pushPins.Count == 0)
            {
                sb.Append("var pinids=['empty']; var lats=['empty']; var lons=['empty']; var icons=['empty']; var pinlabels=['empty']; var pinpopups=['empty']; var PinTypeIDs=['empty'];");
            }
            else
            {
                sb.AppendFormat("var pinids = [{0}];", string.Join(",", pushPins.ConvertAll(delegate(PushPin val) { return val.PushPinID.ToString(); }).ToArray()));
                // Invariant culture keeps coordinates as valid JavaScript numbers whatever the
                // server culture.
                sb.AppendFormat("var lats = [{0}];", string.Join(",", pushPins.ConvertAll(delegate(PushPin val) { return val.Latitude.ToString(CultureInfo.InvariantCulture); }).ToArray()));
                sb.AppendFormat("var lons = [{0}];", string.Join(",", pushPins.ConvertAll(delegate(PushPin val) { return val.Longitude.ToString(CultureInfo.InvariantCulture); }).ToArray()));
                sb.AppendFormat("var icons = [{0}];", string.Join(",", pushPins.ConvertAll(delegate(PushPin val) { return string.Format("'{0}'", HttpUtility.JavaScriptStringEncode(val.ImageUrl)); }).ToArray()));
                // Labels are JavaScript-encoded and then wrapped in double quotes, so quotes
                // inside a label cannot end the string.
                sb.AppendFormat("var pinlabels = [{0}];", string.Join(",", pushPins.ConvertAll(delegate(PushPin val) { return string.Format("\"{0}\"", HttpUtility.JavaScriptStringEncode(val.Label)); }).ToArray()));
                sb.AppendFormat("var imagesAltText = [{0}];", string.Join(",", pushPins.ConvertAll(delegate(PushPin val) { return string.Format("\"{0}\"", HttpUtility.JavaScriptStringEncode(val.ImageAltText)); }).ToArray()));
                StringBuilder sbPopups = new StringBuilder();
                // One StringBuilder is reused for every pin and cleared at the start of each
                // conversion.
                sb.AppendFormat("var pinpopups = [{0}];", string.Join(",", pushPins.ConvertAll(delegate(PushPin val) {
                    sbPopups.Length = 0;
                    if (!string.IsNullOrEmpty(val.Description))
                    {
                        // Only Environment.NewLine sequences become <br />; Description "A\r\nB"
                        // with UserDescription "C" gives "A<br />B<br />C" on Windows.
                        sbPopups.Append(val.Description.Trim().Replace(Environment.NewLine, "<br />"));
                    }
                    if (!string.IsNullOrEmpty(val.UserDescription))
                    {
                        // The separator is added only when the description already wrote text, so
                        // a pin with only a user description has no leading <br />.
                        sbPopups.AppendFormat("{0}{1}", sbPopups.Length > 0 ? "<br />" : "", val.UserDescription.Trim().Replace(Environment.NewLine, "<br />"));

                    }
                    return string.Format("\"{0}\"", HttpUtility.JavaScriptStringEncode(sbPopups.ToString())); 
                }).ToArray()));
                sb.AppendFormat("var PinTypeIDs = [{0}];", string.Join(",", pushPins.ConvertAll(delegate(PushPin val) { return val.PushPinTypeID.ToString(); }).ToArray()));
            }
            // Written in both branches, echoing the selection left after zoom filtering so the
            // client can restore its filter state.
            sb.AppendFormat("var SelectedTypeIDs = [{0}];", string.Join(",", typeIDs.ConvertAll(delegate(int val) { return val.ToString(); }).ToArray()));
            return sb.ToString();

        }

        /// <summary>
        /// Returns the one-letter style code used in the startup script's SetMapStyle call.
        /// </summary>
        private string GetMapStyle(MapStyle mapStyle)
        {
            switch (mapStyle)
            {
                case MapStyle.Road:
                    return "r";
                case MapStyle.Aerial:
                    return "a";
                case MapStyle.Hybrid:
                    return "h";
                default:
                    // Called from OnPreRender without a catch, so an unsupported style stops the
                    // page render.
                    throw new NotImplementedException("GetMapStyle is not implemented for enumeration: " + mapStyle.ToString());
            }
        }
        #endregion

        #region ICallbackEventHandler Members

        /// <summary>
        /// The callback framework calls RaiseCallbackEvent first in the same request, so this
        /// returns the pin script it built.
        /// </summary>
        string ICallbackEventHandler.GetCallbackResult()
        {
            return CallbackResult;
        }

        /// <summary>
        /// The argument is comma-separated: max latitude, min longitude, min latitude, max
        /// longitude, zoom, then type IDs. For example "48,-123,47,-122,14,3,-1,x" gives zoom 14,
        /// types [3] and background pins on, and x is ignored.
        /// </summary>
        void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
        {

            string[] args = eventArgument.Split(',');

            // The first five values must parse; a malformed or missing one throws here, since this
            // method has no catch.
            decimal maxLatitude = Convert.ToDecimal(args[0], CultureInfo.InvariantCulture);
            decimal minLongitude = Convert.ToDecimal(args[1], CultureInfo.InvariantCulture);
            decimal minLatitude = Convert.ToDecimal(args[2], CultureInfo.InvariantCulture);
            decimal maxLongitude = Convert.ToDecimal(args[3], CultureInfo.InvariantCulture);
            int zoom = Convert.ToInt32(args[4]);

            bool bGetBackgroundLandmarks = false;

            //The selected types from the maps filter.
            List<int> selectedTypeIDs = new List<int>();
            for (int i = 5; i < args.Length; i++)
            {
                int tID;
                // Entries that are not integers are skipped instead of failing the callback.
                if (int.TryParse(args[i], out tID))
                {
                    // -1 is the marker for background landmarks, not a real type, so it is kept
                    // out of the list.
                    if (tID == -1)
                    {
                        bGetBackgroundLandmarks = true;
                    }
                    else
                    {
                        selectedTypeIDs.Add(tID);
                    }
                }
            }

            //The valid types for the given zoom level.
            List<int> validTypeIDs = _dataSource != null ? _dataSource.GetPushPinTypesForZoomLevel(zoom) : new List<int>();
            //Remove any no longer valid types from the selected types.
            selectedTypeIDs.RemoveAll(delegate(int val) { return !validTypeIDs.Contains(val); });

            // The corners are passed as top and bottom, and GetPushPins re-sorts them, so their
            // order here does not change the query.
            CallbackResult = GetPushPins(maxLatitude, minLongitude, minLatitude, maxLongitude, zoom, bGetBackgroundLandmarks, selectedTypeIDs);
        }
        #endregion

        #region IMapConnection Members
        /// <summary>
        /// Returns the same ClientID that the startup and callback scripts use to address this map.
        /// </summary>
        string IMapConnection.MapID
        {
            get
            {
                return this.ClientID;
            }
        }
        #endregion
    }
}
