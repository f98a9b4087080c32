/*
 * Renders three search drop-downs for regions, campuses and buildings, each filled from a stored
 * procedure in a SQL database whose server and catalog come from site configuration. On a normal
 * request OnPreRender builds the lists and registers the client script. For the campus and
 * building lists it also emits client functions that start an ASP.NET client callback.
 * RaiseCallbackEvent parses the callback argument, queries a filtered campus or building list,
 * renders it and keeps only its option markup, which GetCallbackResult then returns. A lock taken
 * in RaiseCallbackEvent is released only in GetCallbackResult, so the two must be called in that
 * order on the same thread.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using Microsoft.SharePoint.WebControls;
using System.Collections.Generic;
using Microsoft.InformationServices.Configuration;
using System.Xml;
using Microsoft.InformationServices.VirtualEarth;
using System.IO;
using System.ComponentModel;
using System.Text;
using System.Threading;

namespace Microsoft.InformationServices.CampusMaps.WebParts
{
    /// <summary>
    /// Consumes a map ID from a connected provider and answers client callbacks through
    /// ICallbackEventHandler. The XmlRoot namespace applies when the part's properties are
    /// XML-serialized.
    /// </summary>
    [ToolboxData("<{0}:SearchWebPart runat=server></{0}:SearchWebPart>")]
    [XmlRoot(Namespace = "Microsoft.InformationServices.CampusMaps.WebParts")]
    public class SearchWebPart : WebPart, ICallbackEventHandler
    {
        /// <summary>
        /// Held from the start of RaiseCallbackEvent until GetCallbackResult returns, so on this
        /// instance one callback's result is computed and read at a time.
        /// </summary>
        Object _callbackLock = new Object();
        IMapConnection _mapConnection;
        /// <summary>
        /// Reset to empty at the start of each callback, so an empty or unrecognised argument
        /// yields an empty result.
        /// </summary>
        string _callbackResult;

        #region connection methods
        /// <summary>
        /// Called by the web part connection framework with the provider; until that happens MapID
        /// returns an empty string.
        /// </summary>
        [ConnectionConsumer("Map ID")]
        public void SetMapConnectionInterface(IMapConnection mapConnection)
        {
            _mapConnection = mapConnection;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string MapID
        {
            get
            {
                if (_mapConnection != null)
                {
                    return _mapConnection.MapID;
                }
                // With no provider connected, the handlers are rendered with an empty ID, for
                // example OnRegionListChanged('');.
                return "";
            }
        }
        #endregion

        protected override void OnPreRender(EventArgs e)
        {
            // A callback does not render the page, so the table, lists and scripts are built only
            // on a normal request.
            if (!this.Page.IsCallback)
            {
                // register the script
                if (!Page.ClientScript.IsClientScriptIncludeRegistered(this.GetType(), "MapsSearchUI"))
                {
                    // Registration is keyed by type and name, so several instances of this part on
                    // one page share one script tag.
                    Page.ClientScript.RegisterClientScriptInclude(this.GetType(), "MapsSearchUI", "/_scripts/CampusMapsSearch.js");
                }

                // One row of three equal-width cells holding the region, campus and building
                // lists, in that order.
                Table uiTable = new Table();
                uiTable.Width = new Unit("100%");
                uiTable.ID = "SearchTable";
                this.Controls.Add(uiTable);

                // A zero token reverts the thread to the process identity, so the
                // integrated-security connection authenticates as the process account rather than
                // the requesting user. Disposing the context restores the user.
                using (WindowsIdentity.Impersonate(IntPtr.Zero))
                {
                    // load up region drop down
                    using (SqlConnection con = GetConnection(GetConfigurationData()))
                    {
                        DropDownList dd = null;
                        // One open connection serves all three list queries in turn; each reader
                        // is disposed before the next query runs.
                        con.Open();

                        TableRow uiRow = new TableRow();
                        uiTable.Rows.Add(uiRow);
                        TableCell uiCell1 = new TableCell();
                        uiCell1.Width = new Unit("33%");
                        uiRow.Cells.Add(uiCell1);
                        uiCell1.Controls.Add(GetRegionList(con));

                        TableCell uiCell2 = new TableCell();
                        uiCell2.Width = new Unit("33%");
                        uiRow.Cells.Add(uiCell2);
                        // The campus and building lists start unfiltered because null is passed
                        // for every ID; callbacks later reload them with filters.
                        dd = GetCampusList(con, null);
                        uiCell2.Controls.Add(dd);
                        // Only the campus and building lists get refresh functions, so the region
                        // list is never reloaded by callback.
                        CreateListCallback(dd, "RefreshCampusList", "Search_ReceiveCampusData");

                        TableCell uiCell3 = new TableCell();
                        uiCell3.Width = new Unit("33%");
                        uiRow.Cells.Add(uiCell3);
                        dd = GetBuildingList(con, null, null);
                        uiCell3.Controls.Add(dd);
                        CreateListCallback(dd, "RefreshBuildingList", "Search_ReceiveBuildingData");

                    }
                }
            }
            base.OnPreRender(e);
        }

        /// <summary>
        /// Emits a client function functionName(arg) that disables the list and then sends arg to
        /// the server callback. The list's quoted client ID is passed as the context to
        /// callbackFunctionName together with the returned markup. Doubled braces are the escapes
        /// for literal braces in string.Format. A second registration under the same functionName
        /// is ignored for the page.
        /// </summary>
        private void CreateListCallback(DropDownList list, string functionName, string callbackFunctionName)
        {
            // sloppy, but the safest way to create this generic script is unfortunately at runtime
            Page.ClientScript.RegisterClientScriptBlock(
                this.GetType(),
                functionName,
                string.Format(
                    @"function {0} (arg) {{
    document.getElementById('{2}').disabled = true;
    {1}
}}",
                    functionName,
                    Page.ClientScript.GetCallbackEventReference(this, "arg", callbackFunctionName, string.Format("'{0}'", list.ClientID)),
                    list.ClientID),
                true);
        }

        /// <remarks>
        /// The dropdown list is rendered as
        /// <select name="ddMapViewAreaSelect" id="ddMapViewAreaSelect" class="SearchDropDown" style="width:160px;">
        ///  <option selected="selected" value="">Region</option>
        ///  <option value="Region,2,98.044600,12.201400,27">Caspian Sea</option>
        /// </select>
        /// 
        /// The Building dropdown list is generated on two conditions: (1) a new Region is selected, which
        /// will invoke RefreshBuildingList(',regionID') where regionID is the ID for selected Region, or
        /// (2) a new Campus is selected, which will invoke RefreshBuildingList('campusID,AnyRegion') where
        /// campusID is the ID for selected Campus
        /// </remarks>
        private DropDownList GetRegionList(SqlConnection connection)
        {
            DropDownList ret = new DropDownList();
            ret.CssClass = "SearchDropDown";
            ret.ID = "lstRegions";
            // The map ID is embedded as a quoted JavaScript string literal in the handler call.
            ret.Attributes.Add("onchange", string.Format("OnRegionListChanged('{0}');", MapID));
            // The empty-valued first item is the placeholder label. Each data row's value packs
            // type, ID, latitude, longitude and zoom, so a row with RegionID 4 becomes
            // Region,4,lat,lon,zoom.
            ret.Items.Add(new ListItem("Region", ""));

            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandText = "spSearchGetRegions";
            cmd.CommandType = CommandType.StoredProcedure;

            using (IDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    ret.Items.Add(new ListItem((string)reader["Name"],
                        // we might still just send back the int id
                        string.Format("Region,{0},{1},{2},{3}", 
                            reader["RegionID"],
                            reader["Latitude"], reader["Longitude"], reader["ZoomLevel"])));
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Builds the campus list filtered by regionID; a null regionID is assigned as the
        /// parameter value for the unfiltered list built in OnPreRender.
        /// </summary>
        private DropDownList GetCampusList(SqlConnection connection, int? regionID)
        {
            DropDownList ret = new DropDownList();
            ret.CssClass = "SearchDropDown";
            ret.ID = "lstCampuses";
            ret.Attributes.Add("onchange", string.Format("OnCampusListChanged('{0}');", MapID));
            ret.Items.Add(new ListItem("Campus", ""));

            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandText = "spSearchGetCampuses";
            cmd.Parameters.Add("@RegionID", SqlDbType.Int);
            cmd.Parameters["@RegionID"].Value = regionID;
            cmd.CommandType = CommandType.StoredProcedure;

            using (IDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    ret.Items.Add(new ListItem((string)reader["Name"],
                        string.Format("Campus,{0},{1},{2},{3}", 
                            reader["CampusID"], 
                            reader["Latitude"], reader["Longitude"], reader["ZoomLevel"])));
                }
            }


            return ret;
        }

        /// <summary>
        /// Same shape as the campus list, but with both a region filter and a campus filter, either
        /// of which may be null. Item values start with Building and otherwise follow the same
        /// comma layout as region and campus values.
        /// </summary>
        private DropDownList GetBuildingList(SqlConnection connection, int? regionID, int? campusID)
        {
            DropDownList ret = new DropDownList();
            ret.CssClass = "SearchDropDown";
            ret.ID = "lstBuildings";
            ret.Attributes.Add("onchange", string.Format("OnBuildingListChanged('{0}');", MapID));
            ret.Items.Add(new ListItem("Building", ""));
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandText = "spSearchGetBuildings";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@RegionID", SqlDbType.Int);
            cmd.Parameters.Add("@CampusID", SqlDbType.Int);
            cmd.Parameters["@RegionID"].Value = regionID;
            cmd.Parameters["@CampusID"].Value = campusID;
            using (IDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    ret.Items.Add(new ListItem((string)reader["Name"],
                        string.Format("Building,{0},{1},{2},{3}", 
                            reader["BuildingID"],
                            reader["Latitude"], reader["Longitude"], reader["ZoomLevel"])));
                }
            }

            return ret;
        }

        /// <summary>
        /// Uses Windows integrated authentication with the ServerName and DatabaseName entries; a
        /// missing key throws KeyNotFoundException. The connection is returned unopened, and the
        /// caller opens and disposes it.
        /// </summary>
        private SqlConnection GetConnection(Dictionary<string, string> configData)
        {
            string connectionString = string.Format(
                @"Data Source={0};Connect Timeout=30;Initial Catalog={1};Integrated Security=SSPI;Persist Security Info=True;",
            configData["ServerName"], configData["DatabaseName"]);
            return new SqlConnection(connectionString);
        }

        private Dictionary<string, string> GetConfigurationData()
        {
            ConfigurationManager config = new CachedConfigurationManager();
            // Configuration is read for the SharePoint site of the current HTTP request, so a
            // request context must exist.
            return config.GetConfiguration(SPControl.GetContextSite(System.Web.HttpContext.Current), "CampusMapsData", "MapsDataSource");

        }

        /// <remarks>
        /// GetCallbackResult must return an empty string if the web method does not complete properly.  Since 
        /// we are generating this on the fly, we can just pass back nothing.
        /// </remarks>
        string ICallbackEventHandler.GetCallbackResult()
        {
            try
            {
                return _callbackResult;
            }
            finally
            {
                // Exits the monitor entered in RaiseCallbackEvent after the result is captured;
                // Monitor.Exit throws if this thread does not hold the lock.
                Monitor.Exit(_callbackLock);
            }
        }

        void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
        {
            // Deliberately not released here; GetCallbackResult exits the monitor.
            Monitor.Enter(_callbackLock);
            _callbackResult = "";
            // An empty argument skips the database entirely and leaves the result empty.
            if (!string.IsNullOrEmpty(eventArgument))
            {
                DropDownList list = null;
                using (WindowsImpersonationContext impersonation = WindowsIdentity.Impersonate(IntPtr.Zero))
                {
                    using (SqlConnection sqlcon = GetConnection(GetConfigurationData()))
                    {
                        sqlcon.Open();
                        // The first field picks the list type case-insensitively:
                        // building,regionID,campusID or campus,regionID. A building argument must
                        // have at least three fields for arg[2] to exist.
                        string[] arg = eventArgument.Split(new char[] { ',' });
                        switch (arg[0].ToLower())
                        {
                            case "building":
                                int outint;
                                int? region = null;
                                // Empty or non-integer fields leave a filter null; for example
                                // building,,7 gives region null and campus 7.
                                if (int.TryParse(arg[1], out outint)) region = outint;

                                int? campus = null;
                                if (int.TryParse(arg[2], out outint)) campus = outint;

                                list = GetBuildingList(sqlcon, region, campus);
                                break;

                            case "campus":
                                int outc;
                                int? reg = null;
                                // Only the second field is read, so campus,3 asks for the campuses
                                // of region 3.
                                if (int.TryParse(arg[1], out outc)) reg = outc;

                                list = GetCampusList(sqlcon, reg);
                                break;
                        }
                    }
                }
                // Any other first field leaves list null, so the result stays empty.
                if (list != null)
                {
                    // since ASP.NET controls don't store class information, we need to parse the built html
                    // which includes the opening and closing selects
                    StringBuilder b = new StringBuilder();
                    using (StringWriter sw = new StringWriter(b))
                    {
                        using (HtmlTextWriter hw = new HtmlTextWriter(sw))
                        {
                            // Rendering writes the whole select element, including its options.
                            list.RenderControl(hw);
                            XmlDocument doc = new XmlDocument();
                            doc.XmlResolver = null;
                            // The rendered markup is parsed as XML. With XmlResolver null, no
                            // external resources are fetched while loading.
                            doc.LoadXml(b.ToString());
                            // ChildNodes[0] is the select element, so InnerXml keeps only the
                            // option elements, and these become the callback result.
                            _callbackResult = doc.ChildNodes[0].InnerXml;
                        }
                    }
                }
            }
        }
    }

}
