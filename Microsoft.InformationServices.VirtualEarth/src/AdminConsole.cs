/*
 * Runs an administration page for map push pins and push pin types, with a menu that switches a
 * two-view MultiView between the two editors. On every load it relabels the menu and resets the
 * status labels. It also wires map links to client script and creates the data source by
 * reflection from the shared static settings. In each editor, choosing an entry in a list fills
 * the form, and Save builds an object from the form, adds or updates it through the data source,
 * then rebinds the lists and refills the form from the returned object. Saving a type can also
 * upload an icon file into a SharePoint folder. Errors go to the status labels and, in most
 * handlers, to the server log.
 */
using System;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.SharePoint.WebPartPages;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint;
using Microsoft.Office.Server;
using Microsoft.Office.Server.Diagnostics;
using System.IO;
using System.Drawing;

namespace Microsoft.InformationServices.VirtualEarth
{
    public class AdminConsole : WebPartPage
    {
        /// <summary>
        /// Script include registered once in OnLoad; the onclick handlers and the startup script
        /// set up below call client functions by name, so those functions must be on the page.
        /// </summary>
        private const string JsPath = "/_scripts/VirtualEarthAdmin.js";

        /// <summary>
        /// Marker URL meaning "this type has no icon": saving with No Image checked stores it, and
        /// FillPushPinTypeDetails ticks that box when a type's ImageUrl matches it, ignoring case.
        /// </summary>
        internal const string InvisibleImage = "/_layouts/VirtualEarth/blank.gif";
        /// <summary>
        /// Created in OnLoad before any control event runs. Assembly.CreateInstance returns null
        /// when the type is not found, and the as cast returns null when the type does not
        /// implement the interface, so this can stay null without an exception.
        /// </summary>
        private IPushPinAdministration _adminDataSource;

        #region private variables
        /// <summary>
        /// These settings are static, so one value is shared by every page instance and request in
        /// the application domain, and it must be set before OnLoad reads it.
        /// </summary>
        private static string _imageFolder;

        private static string _dataSourceAssembly;

        /// <summary>
        /// Type name passed to CreateInstance with ignoreCase set to true, so the casing does not
        /// have to match.
        /// </summary>
        private static string _dataSourceClass;

        /// <summary>
        /// Passed as the first argument to the client map functions in OnLoad and
        /// RegisterMapRefresh.
        /// </summary>
        private static string _mapID;

        /// <summary>
        /// Passed to GetLatLonFromMap instead of the map id.
        /// </summary>
        private static string _frameID;

        /// <summary>
        /// Singular display noun; the menu, the "&lt;New ...&gt;" entry and the messages build on
        /// it, and plurals just append "s", so "Store" becomes "Stores".
        /// </summary>
        private static string _pushPinText;

        private static string _pushPinTypeText;

        #endregion

        #region controls

        /// <summary>
        /// Each item's Value is parsed as the MultiView index in MapsAdminView_MenuItemClick, and
        /// OnLoad relabels Items[0] and Items[1], so the menu needs at least two items.
        /// </summary>
        protected System.Web.UI.WebControls.Menu MapsAdminView;
        protected System.Web.UI.WebControls.MultiView MainMultiView;
        protected System.Web.UI.WebControls.View View_PushPin;
        protected System.Web.UI.WebControls.Label lblPushPinStatus;
        /// <summary>
        /// Layout after FillPushPins: index 0 is blank, index 1 is "&lt;New ...&gt;" with value -1,
        /// and real pins follow with their ids as values. The handlers branch on these indexes.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList lstPushPins;
        protected System.Web.UI.WebControls.TextBox txtPushPinName;
        protected System.Web.UI.WebControls.TextBox txtLatitude;
        protected System.Web.UI.WebControls.TextBox txtLongitude;
        /// <summary>
        /// Index 0 is a blank entry meaning "no zoom level".
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList drpZoomLevel;
        protected System.Web.UI.WebControls.TextBox txtLandMarkLabel;
        /// <summary>
        /// List of types being edited in the types view: index 0 is blank, index 1 is "&lt;New
        /// ...&gt;", and real types follow with their ids as values.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList lstPushPinTypes;
        /// <summary>
        /// FillPushPinDetails maps Visible true to index 0, and Save parses SelectedValue with
        /// Convert.ToBoolean, so the item values must read as booleans.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList drpVisible;
        protected System.Web.UI.WebControls.Button btnPushPinSave;
        protected System.Web.UI.WebControls.Button btnPushPinDelete;
        protected System.Web.UI.WebControls.Button btnPushPinCancel;
        protected System.Web.UI.HtmlControls.HtmlAnchor hypLnkLatLon;
        protected System.Web.UI.HtmlControls.HtmlAnchor hypLnkZoom;
        protected RichTextBox txtDescription;
        protected System.Web.UI.WebControls.View View_Types;
        protected System.Web.UI.WebControls.Label lblPushPinTypesStatus;
        /// <summary>
        /// Type chooser for the pin being edited, with a blank first item. Save converts its value
        /// to an int, so a blank choice fails the save.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList lstPushPinType;
        protected System.Web.UI.WebControls.TextBox txtPushPinTypeName;
        protected System.Web.UI.WebControls.FileUpload filePushPinTypeIcon;
        protected System.Web.UI.WebControls.DropDownList drpMinZoomLevel;
        protected System.Web.UI.WebControls.DropDownList drpMaxZoomLevel;
        protected System.Web.UI.WebControls.Button btnPushPinTypeSave;
        protected System.Web.UI.WebControls.Button btnPushPinTypeDelete;
        protected System.Web.UI.WebControls.Button btnPushPinTypeCancel;
        /// <summary>
        /// When checked, Save stores InvisibleImage as the icon URL and skips any upload.
        /// </summary>
        protected System.Web.UI.WebControls.CheckBox chkPushPinTypeNoImage;
        /// <summary>
        /// An icon is uploaded only while this validator reports the file as valid.
        /// </summary>
        protected System.Web.UI.WebControls.RegularExpressionValidator regExFile;
        protected System.Web.UI.WebControls.TextBox txtPushPinTypeAltText;
        protected System.Web.UI.WebControls.CheckBox chkPushPinTypeVisibleByDefault;
        protected System.Web.UI.HtmlControls.HtmlAnchor hypLnkMinZoom;
        protected System.Web.UI.HtmlControls.HtmlAnchor hypLnkMaxZoom;

        #endregion



        #region properties

        /// <summary>
        /// Static accessors over the shared settings fields above.
        /// </summary>
        internal static string ImageFolder
        {
            get { return _imageFolder; }
            set { _imageFolder = value; }
        }


        internal static string DataSourceAssembly
        {
            get { return _dataSourceAssembly; }
            set { _dataSourceAssembly = value; }
        }

        internal static string DataSourceClass
        {
            get { return _dataSourceClass; }
            set { _dataSourceClass = value; }
        }

        internal static string MapID
        {
            get { return _mapID; }
            set { _mapID = value; }
        }

        internal static string FrameID
        {
            get { return _frameID; }
            set { _frameID = value; }
        }

        internal static string PushPinText
        {
            get { return _pushPinText; }
            set { _pushPinText = value; }
        }

        internal static string PushPinTypeText
        {
            get { return _pushPinTypeText; }
            set { _pushPinTypeText = value; }
        }

        #endregion


        /// <summary>
        /// Runs on every request, postbacks included, before the control event handlers. The status
        /// labels are blanked and set to blue here, so a message shows only for the request that
        /// produced it; error paths turn the label red.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            try
            {

                // Plural labels for the two menu items.
                MapsAdminView.Items[0].Text = String.Format("{0}s", PushPinText);
                MapsAdminView.Items[1].Text = String.Format("{0}s", PushPinTypeText);

                lblPushPinTypesStatus.Text = String.Empty;
                lblPushPinTypesStatus.ForeColor = Color.Blue;
                lblPushPinStatus.Text = String.Empty;
                lblPushPinStatus.ForeColor = Color.Blue;

                // Not registered on callbacks, and only once per page type.
                if (!Page.IsCallback && !Page.ClientScript.IsClientScriptIncludeRegistered(this.GetType(), "MapsWebPartClientScript"))
                {
                    Page.ClientScript.RegisterClientScriptInclude(this.GetType(), "MapsWebPartClientScript", JsPath);
                }

                // Each zoom link passes the map id and the client id of the dropdown to fill. The
                // handler's return value decides whether the anchor goes on to navigate.
                hypLnkZoom.Attributes.Add("onclick", String.Format("return GetZoomFromMap('{0}', '{1}');", MapID, this.drpZoomLevel.ClientID));
                hypLnkMinZoom.Attributes.Add("onclick", String.Format("return GetZoomFromMap('{0}', '{1}');", MapID, this.drpMinZoomLevel.ClientID));
                hypLnkMaxZoom.Attributes.Add("onclick", String.Format("return GetZoomFromMap('{0}', '{1}');", MapID, this.drpMaxZoomLevel.ClientID));
                hypLnkLatLon.Attributes.Add("onclick", String.Format("return GetLatLonFromMap('{0}');", FrameID));
               
                #region Loading Data Source

                
                // Because postback events fire after Load, the data source is ready before any
                // handler below uses it.
                try
                {
                    Assembly assembly = Assembly.Load(DataSourceAssembly);
                        
                    _adminDataSource = assembly.CreateInstance(DataSourceClass, true) as IPushPinAdministration;
                }
                catch
                {
                    // On a load failure, the page's controls are replaced with a single red hint.
                    // The outer catch is not reached, and base.OnLoad still runs.
                    this.Controls.Clear();
                    Label lbl = new Label();
                    lbl.Text = "Please check the data source properties.";
                    lbl.ForeColor = Color.Red;
                    this.Controls.Add(lbl);
                 }


                #endregion

            }
            catch (Exception ex)
            {
                // Logged and swallowed; the page goes on rendering.
                HandleException(ex);
            }

            base.OnLoad(e);         
            
        }


        /// <summary>
        /// Handles exceptions generically and does not propagate up the stack
        /// </summary>
        /// <param name="ex">Exception to handle</param>
        private void HandleException(Exception ex)
        {
            // Writes the full exception text, including the stack trace, to the server log.
            // Nothing is rethrown.
            PortalLog.LogString(ex.ToString());
        }

        /// <summary>
        /// Emits one deferred startup call per request. Invariant culture keeps '.' as the decimal
        /// separator, so 47.6, -122.3 and zoom 12 with map id "m" become
        /// SetMapSearchView('m',47.6,-122.3,12). Under a comma culture, the numbers would split
        /// into extra arguments.
        /// </summary>
        private void RegisterMapRefresh(decimal Lat, decimal Long, int Zoom)
        {
            if(!Page.IsCallback && !Page.ClientScript.IsStartupScriptRegistered(this.GetType(), "MapRefreshValues"))
            {
                string scriptMapRestValues = string.Format(System.Globalization.CultureInfo.InvariantCulture, "<script DEFER>SetMapSearchView('{0}',{1},{2},{3});</script>", MapID, Lat, Long, Zoom);
                Page.ClientScript.RegisterStartupScript(this.GetType(), "MapRefreshValues", scriptMapRestValues);
            }
        }

        /// <summary>
        /// Populates the dropdown with the PushPin 
        /// </summary>
        private void FillPushPins(int pushPinID)
        {
            try
            {
                // The header items are inserted after DataBind, so they sit at indexes 0 and 1
                // ahead of the bound pins.
                lstPushPins.DataSource = _adminDataSource.GetPushPins();
                lstPushPins.DataBind();
                lstPushPins.Items.Insert(0, new ListItem(String.Empty, String.Empty));
                lstPushPins.Items.Insert(1, new ListItem(String.Format("<New {0}>", PushPinText), "-1"));

                #region FillPushPins PushPinTypes

                // This chooser is cleared explicitly before rebinding, then gets only a blank
                // header.
                lstPushPinType.Items.Clear();
                lstPushPinType.DataSource = _adminDataSource.GetAllPushPinTypes();
                lstPushPinType.DataBind();
                lstPushPinType.Items.Insert(0, new ListItem(String.Empty, String.Empty));

                #endregion

                #region FillPushPins ZoomLevels
                drpZoomLevel.DataSource = _adminDataSource.GetZoomLevels();
                drpZoomLevel.DataBind();
                drpZoomLevel.Items.Insert(0, new ListItem(String.Empty, String.Empty));


                #endregion

                // Reselects a pin by id after a save. When the id is 0, no pin is selected here.
                if (pushPinID > 0)
                {
                    lstPushPins.SelectedValue = pushPinID.ToString();
                }
                // Delete is enabled only when a real pin, past the blank and "<New>" entries, is
                // selected.
                btnPushPinDelete.Enabled = lstPushPins.SelectedIndex > 1;


            }
            catch (Exception ex)
            {
                // Any failure from the data source turns into a generic load message plus a log
                // entry.
                lblPushPinStatus.Text = String.Format("Error loading {0}s.", PushPinText);
                HandleException(ex);
            }

        }

        /// <summary>
        /// Copies a stored pin into the form. Setting SelectedValue to a value missing from the
        /// list throws, which lands in the catch and shows that message.
        /// </summary>
        private void FillPushPinDetails(PushPin pushPin)
        {
            try
            {
                txtPushPinName.Text = pushPin.Name;
                txtLatitude.Text = pushPin.Latitude.ToString();
                txtLongitude.Text = pushPin.Longitude.ToString();
                txtLandMarkLabel.Text = pushPin.Label;
                lstPushPinType.SelectedValue = pushPin.PushPinTypeID.ToString();
                drpVisible.SelectedIndex = (pushPin.Visible == true) ? 0 : 1;
                txtDescription.Text = pushPin.UserDescription;
                // A null zoom leaves the dropdown on its current selection.
                if (pushPin.ZoomLevel != null)
                {
                    drpZoomLevel.SelectedValue = pushPin.ZoomLevel.Value.ToString();
                }
                // Pins marked Permanent cannot be deleted from here.
                btnPushPinDelete.Enabled = !pushPin.Permanent;

            }
            catch (Exception ex)
            {
                lblPushPinStatus.Text = ex.Message;
                HandleException(ex);
            }
        }

        /// <summary>
        /// The lookup runs outside the other overload's try, so exceptions from GetPushPinByID
        /// reach the caller.
        /// </summary>
        private void FillPushPinDetails(int pushPinID)
        {
            PushPin pushPin = _adminDataSource.GetPushPinByID(pushPinID);
            FillPushPinDetails(pushPin);
        }

        /// <summary>
        /// bIsNew true is used when starting a new pin: the fields are cleared, but the list stays
        /// on "&lt;New&gt;" and the buttons stay as the caller set them. False also returns the
        /// list to blank and disables all three buttons. Both cases hide the map links, and callers
        /// re-show them when needed.
        /// </summary>
        private void PushPinCancel(bool bIsNew)
        {
            try
            {
                if (!bIsNew)
                {
                    lstPushPins.SelectedIndex = 0;
                    btnPushPinSave.Enabled = false;
                    btnPushPinDelete.Enabled = false;
                    btnPushPinCancel.Enabled = false;
                }
                txtPushPinName.Text = "";
                txtLatitude.Text = "";
                txtLongitude.Text = "";
                drpZoomLevel.SelectedIndex = 0;
                txtLandMarkLabel.Text = "";
                txtDescription.Text = "";
                lstPushPinType.SelectedIndex = 0;
                drpVisible.SelectedIndex = 0;
                hypLnkLatLon.Visible = false;
                hypLnkZoom.Visible = false;
            }
            catch
            { }

        }

        /// <summary>
        /// Clears the type form and disables its buttons, then rebinds all type lists through
        /// FillPushPinTypes(0), so the page reflects the current stored types.
        /// </summary>
        private void PushPinTypeCancel()
        {
            txtPushPinTypeAltText.Text = "";
            chkPushPinTypeVisibleByDefault.Checked = false;
            btnPushPinTypeSave.Enabled = false;
            btnPushPinTypeCancel.Enabled = false;
            btnPushPinTypeDelete.Enabled = false;
            txtPushPinTypeName.Text = String.Empty;
            drpMinZoomLevel.SelectedIndex = 0;
            drpMaxZoomLevel.SelectedIndex = 0;
            chkPushPinTypeNoImage.Checked = false;
            hypLnkMinZoom.Visible = false;
            hypLnkMaxZoom.Visible = false;

            FillPushPinTypes(0);

        }

        /// <summary>
        /// Fills the dropdown with push pin types.  If the PushPinTypeID value specified is greater than zero,
        /// it sets as the shown item in the drop down.
        /// </summary>
        /// <param name="pushPinTypeID">PushPinTypeID value for the item to be selected</param>
        private void FillPushPinTypes(int pushPinTypeID)
        {
            try
            {
                // Each zoom dropdown gets its own GetZoomLevels result and a blank first entry,
                // which stands for "no limit".
                drpMinZoomLevel.DataSource = _adminDataSource.GetZoomLevels();
                drpMinZoomLevel.DataBind();
                drpMinZoomLevel.Items.Insert(0, new ListItem(String.Empty, String.Empty));
                drpMaxZoomLevel.DataSource = _adminDataSource.GetZoomLevels();
                drpMaxZoomLevel.DataBind();
                drpMaxZoomLevel.Items.Insert(0, new ListItem(String.Empty, String.Empty));

                lstPushPinTypes.DataSource = _adminDataSource.GetAllPushPinTypes();
                lstPushPinTypes.DataBind();
                lstPushPinTypes.Items.Insert(0, new ListItem(String.Empty, String.Empty));
                // Value -1 marks the "<New>" entry; handlers detect it by index 1, not by value.
                lstPushPinTypes.Items.Insert(1, new ListItem(String.Format("<New {0}>", PushPinTypeText), "-1"));

                if (pushPinTypeID > 0)
                {
                    lstPushPinTypes.SelectedValue = pushPinTypeID.ToString();
                }

                // Delete is enabled only when a real type is selected.
                btnPushPinTypeDelete.Enabled = lstPushPinTypes.SelectedIndex > 1;


            }
            catch (Exception ex)
            {
                lblPushPinTypesStatus.ForeColor = Color.Red;
                lblPushPinTypesStatus.Text = ex.Message;
                HandleException(ex);
            }
        }


        /// <summary>
        /// Sets the control values using push pin type original valies from the database
        /// </summary>
        /// <param name="pushPinType">push pin type to set the original values with</param>
        private void FillPushPinTypeDetails(PushPinType pushPinType)
        {
            // Copies a stored type into the form, with null zoom limits mapped to the blank entry.
            // The image check is case-insensitive, so "/_LAYOUTS/VirtualEarth/BLANK.GIF" also
            // ticks No Image. Errors here are only shown in the label.
            try
            {
                txtPushPinTypeName.Text = pushPinType.Name;
                txtPushPinTypeAltText.Text = pushPinType.ImageAltText;
                chkPushPinTypeVisibleByDefault.Checked = pushPinType.ShownByDefault;

                if (pushPinType.MinVisibleZoomLevel != null)
                {
                    drpMinZoomLevel.SelectedValue = pushPinType.MinVisibleZoomLevel.Value.ToString();
                }
                else
                {
                    drpMinZoomLevel.SelectedIndex = 0;
                }

                if (pushPinType.MaxVisibleZoomLevel != null)
                {
                    drpMaxZoomLevel.SelectedValue = pushPinType.MaxVisibleZoomLevel.Value.ToString();
                }
                else
                {
                    drpMaxZoomLevel.SelectedIndex = 0;
                }

                if ((string.Compare(pushPinType.ImageUrl, AdminConsole.InvisibleImage, true) == 0))
                {
                    chkPushPinTypeNoImage.Checked = true;

                }
                else
                {
                    chkPushPinTypeNoImage.Checked = false;
                }
                // Types marked Permanent cannot be deleted.
                btnPushPinTypeDelete.Enabled = !pushPinType.Permanent;

            }
            catch (Exception ex)
            {
                lblPushPinTypesStatus.ForeColor = Color.Red;
                lblPushPinTypesStatus.Text = ex.Message;
            }

        }



        /// <summary>
        /// Sets the control values using push pin type original valies from the database for specified
        /// push pin type id
        /// </summary>
        /// <param name="pushPinTypeID">push pin type to set the original values with</param>
        private void FillPushPinTypeDetails(int pushPinTypeID)
        {
            // The lookup runs outside the other overload's try, so its exceptions reach the
            // caller.
            PushPinType pushPinType = _adminDataSource.GetPushPinTypeByID(pushPinTypeID);
            FillPushPinTypeDetails(pushPinType);
        }

        #region control events

        /// <summary>
        /// Switches the view, then refreshes that view's lists and clears its form. Index values
        /// other than 0 and 1 just switch the view. For the types view, FillPushPinTypes also runs
        /// a second time inside PushPinTypeCancel.
        /// </summary>
        protected void MapsAdminView_MenuItemClick(object sender, MenuEventArgs e)
        {
            // Throws if an item's Value is not numeric.
            MainMultiView.ActiveViewIndex = Convert.ToInt32(e.Item.Value);
            switch (MainMultiView.ActiveViewIndex)
            {
                case 0:
                    FillPushPins(0);
                    PushPinCancel(false);
                    break;
                case 1:
                    FillPushPinTypes(0);
                    PushPinTypeCancel();
                    break;
            }
        }

        /// <summary>
        /// Fills the push pin details depending upon the pushpin value
        /// </summary>
        protected void lstPushPins_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 (blank) clears the form and disables the buttons. Index 1 ("<New>") clears
            // the fields but keeps the selection, and enables Save and Cancel. Any other index
            // loads that pin by its value.
            switch (lstPushPins.SelectedIndex)
            {
                case 0:
                    btnPushPinSave.Enabled = false;
                    btnPushPinCancel.Enabled = false;
                    btnPushPinDelete.Enabled = false;
                    PushPinCancel(false);
                    break;
                case 1:
                    btnPushPinSave.Enabled = true;
                    btnPushPinCancel.Enabled = true;
                    btnPushPinDelete.Enabled = false;
                    PushPinCancel(true);
                    hypLnkLatLon.Visible = true;
                    hypLnkZoom.Visible = true;
                    break;
                default:
                    FillPushPinDetails(Convert.ToInt32(lstPushPins.SelectedValue));
                    btnPushPinSave.Enabled = true;
                    btnPushPinCancel.Enabled = true;
                    hypLnkLatLon.Visible = true;
                    hypLnkZoom.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Index 1 creates a new object; otherwise the stored pin is fetched and overwritten from
        /// the form. Whether to add or update is decided by PushPinID, not by the index.
        /// </summary>
        protected void btnPushPinSave_Click(object sender, System.EventArgs e)
        {
            PushPin pushPin = null;
            try
            {
                if (lstPushPins.SelectedIndex == 1)
                {
                    pushPin = new PushPin();
                }
                else
                {
                    pushPin = _adminDataSource.GetPushPinByID(Int32.Parse(lstPushPins.SelectedValue));
                }

                // With the blank zoom chosen, an existing pin keeps its stored zoom, and a new pin
                // keeps the default of its ZoomLevel property.
                if (drpZoomLevel.SelectedIndex > 0)
                {
                    pushPin.ZoomLevel = System.Convert.ToInt32(drpZoomLevel.SelectedValue);
                }

                pushPin.Name = txtPushPinName.Text;
                pushPin.Label = txtLandMarkLabel.Text;
                pushPin.UserDescription = "";
                // Convert.ToDecimal uses the current culture. An empty box throws FormatException,
                // which the catch shows in red.
                pushPin.Latitude = Convert.ToDecimal(txtLatitude.Text);
                pushPin.Longitude = Convert.ToDecimal(txtLongitude.Text);
                // An unselected type yields "", which Convert.ToInt32 rejects, so the save fails
                // with a message.
                pushPin.PushPinTypeID = Convert.ToInt32(lstPushPinType.Text);
                pushPin.Visible = Convert.ToBoolean(drpVisible.SelectedValue);
                pushPin.UserDescription = txtDescription.Text;

                if (pushPin.PushPinID == 0)
                {
                    pushPin = _adminDataSource.AddPushPin(pushPin);
                    lblPushPinStatus.Text = String.Format("{0} created successfully", PushPinText);

                }
                else
                {
                    pushPin = _adminDataSource.UpdatePushPin(pushPin);
                    lblPushPinStatus.Text = String.Format("{0} updated successfully", PushPinText);
                }

                // Rebinds the lists with the saved pin selected, then refills the form from the
                // object the data source returned.
                FillPushPins(pushPin.PushPinID);
                FillPushPinDetails(pushPin);
                // The map is recentred only when the pin has a zoom level.
                if (pushPin.ZoomLevel.HasValue)
                {
                    RegisterMapRefresh(pushPin.Latitude, pushPin.Longitude, pushPin.ZoomLevel.Value);
                }
            }
            catch (Exception ex)
            {
                lblPushPinStatus.ForeColor = Color.Red;
                lblPushPinStatus.Text = ex.Message;
                HandleException(ex);
            }

        }

        protected void btnPushPinCancel_Click(object sender, EventArgs e)
        {
            PushPinCancel(false);
        }

        /// <summary>
        /// Deletes the pin whose id is the selected value, then rebinds the lists and clears the
        /// form.
        /// </summary>
        protected void btnPushPinDelete_Click(object sender, EventArgs e)
        {
            try
            {
                _adminDataSource.DeletePushPin(Convert.ToInt32(lstPushPins.SelectedValue));

                lblPushPinStatus.Text = String.Format("{0} Deleted Successfully", PushPinText);

                FillPushPins(0);
                PushPinCancel(false);

            }
            catch (Exception ex)
            {
                lblPushPinStatus.ForeColor = Color.Red;
                lblPushPinStatus.Text = String.Format("Error in Deleting the {0}", PushPinText);
                HandleException(ex);
            }

        }

        /// <summary>
        /// Index 0 clears the form, and index 1 starts a new type. For a new type, only the zoom
        /// limits and the name are reset, so the alt text and the check boxes keep their current
        /// values. Any other index loads that type by its value.
        /// </summary>
        protected void lstPushPinTypes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (lstPushPinTypes.SelectedIndex)
            {
                case 0:
                    PushPinTypeCancel();
                    break;
                case 1:
                    btnPushPinTypeSave.Enabled = true;
                    btnPushPinTypeCancel.Enabled = true;
                    btnPushPinTypeDelete.Enabled = false;
                    this.drpMinZoomLevel.SelectedIndex = 0;
                    this.drpMaxZoomLevel.SelectedIndex = 0;
                    this.txtPushPinTypeName.Text = String.Empty;
                    hypLnkMinZoom.Visible = true;
                    hypLnkMaxZoom.Visible = true;
                    break;
                default:
                    FillPushPinTypeDetails(Convert.ToInt32(lstPushPinTypes.SelectedItem.Value));
                    btnPushPinTypeSave.Enabled = true;
                    btnPushPinTypeCancel.Enabled = true;
                    hypLnkMinZoom.Visible = true;
                    hypLnkMaxZoom.Visible = true;
                    break;
            }
        }
        /// <summary>
        /// Icon precedence: No Image first, then a valid upload, then, for a new type with neither,
        /// the invisible marker. An existing type with neither keeps its stored ImageUrl.
        /// </summary>
        protected void btnPushPinTypeSave_Click(object sender, System.EventArgs e)
        {
            Byte[] imagenBytes = null;
            SPFolder folder = null;
            SPFile uploadingfile = null;
            string serverImage = null;
            PushPinType pushPinType = null;
            if (lstPushPinTypes.SelectedIndex == 1)
            {
                pushPinType = new PushPinType();
            }
            else
            {
                // This lookup, and the parse before it, run before the try, so their exceptions
                // are not caught by this handler.
                pushPinType = _adminDataSource.GetPushPinTypeByID(Int32.Parse(lstPushPinTypes.SelectedValue));
                
                serverImage = pushPinType.ImageUrl;
            }

            try
            {
                if (this.chkPushPinTypeNoImage.Checked)
                {
                    serverImage = AdminConsole.InvisibleImage;
                }
                else if (filePushPinTypeIcon.HasFile && regExFile.IsValid)
                {
                     // The whole posted file is read into a buffer sized by ContentLength.
                     Stream imagenStream = filePushPinTypeIcon.PostedFile.InputStream;
                     int imagenLongitud = filePushPinTypeIcon.PostedFile.ContentLength;

                     imagenBytes = new Byte[imagenLongitud];
                     imagenStream.Read(imagenBytes, 0, imagenLongitud);

                    
                    // The site is reopened with the system account's token, so the folder writes
                    // below run as that account rather than as the current user.
                    SPSite _thisSite =
                        SPControl.GetContextSite(HttpContext.Current);
                    using (SPSite site = new SPSite(_thisSite.ID, _thisSite.SystemAccount.UserToken))
                    {
                        using (SPWeb web = site.OpenWeb())
                        {
                            web.AllowUnsafeUpdates = true;
                           
                            try
                            {
                                // Any failure to resolve the folder becomes a
                                // FileNotFoundException, which the outer catch maps to the Image
                                // Folder hint.
                                folder = web.GetFolder(AdminConsole.ImageFolder);
                            }
                            catch
                            {
                                throw new FileNotFoundException();
                            }

                            if (folder == null || !folder.Exists)
                            {
                                throw new FileNotFoundException();
                            }


                            try
                            {
                                // An existing file with the same name is deleted before Add. A
                                // failed lookup or delete is ignored.
                                uploadingfile = folder.Files[filePushPinTypeIcon.FileName];

                                if (uploadingfile.Exists)
                                {
                                    uploadingfile.Delete();
                                }
                            }
                            catch
                            { }

                            uploadingfile = folder.Files.Add(filePushPinTypeIcon.FileName, imagenBytes);
                            try
                            {
                                // Check-in and approval are attempted, and failures are ignored,
                                // so the upload stands either way.
                                uploadingfile.CheckIn(String.Empty);
                                uploadingfile.Approve(String.Empty);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The folder and file name are joined directly, so ImageFolder needs a
                    // trailing slash: "/Images/" plus "pin.png" gives "/Images/pin.png".
                    serverImage = AdminConsole.ImageFolder + filePushPinTypeIcon.FileName;
                }
                else if (lstPushPinTypes.SelectedIndex == 1)
                {
                    // A new type saved without an icon is stored with the invisible marker, and
                    // the box is ticked to show that.
                    this.chkPushPinTypeNoImage.Checked = true;
                    serverImage = AdminConsole.InvisibleImage;
                }

                pushPinType.Name = txtPushPinTypeName.Text;
                pushPinType.ImageUrl = serverImage;
                // The limits are reset to null first, so choosing the blank entry clears a stored
                // limit, unlike the pin zoom in btnPushPinSave_Click.
                pushPinType.MinVisibleZoomLevel = null;
                if (drpMinZoomLevel.SelectedIndex > 0)
                {
                    pushPinType.MinVisibleZoomLevel = System.Convert.ToInt32(drpMinZoomLevel.SelectedValue);
                }
                pushPinType.MaxVisibleZoomLevel = null;
                if (drpMaxZoomLevel.SelectedIndex > 0)
                {
                    pushPinType.MaxVisibleZoomLevel = System.Convert.ToInt32(drpMaxZoomLevel.SelectedValue);
                }
                pushPinType.ShownByDefault = chkPushPinTypeVisibleByDefault.Checked;
                pushPinType.ImageAltText = txtPushPinTypeAltText.Text;

                // A PushPinTypeID of 0 means the type has not been stored yet, so it is added.
                if (pushPinType.PushPinTypeID == 0)
                {
                    pushPinType = _adminDataSource.AddPushPinType(pushPinType);
                    
                    lblPushPinTypesStatus.Text = String.Format("{0}  created successfully", PushPinTypeText);
                }
                else
                {
                    pushPinType = _adminDataSource.UpdatePushPinType(pushPinType);
                    lblPushPinTypesStatus.Text = String.Format("{0}  updated successfully", PushPinTypeText);

                }
                // Rebinds the lists with the saved type selected, then refills the form from the
                // returned object.
                FillPushPinTypes(pushPinType.PushPinTypeID);
                FillPushPinTypeDetails(pushPinType);

            }
            catch (FileNotFoundException)
            {
                // This is caught before the general handler and shown without logging.
                lblPushPinTypesStatus.ForeColor = Color.Red;
                lblPushPinTypesStatus.Text = "Check WebPart Property: Image Folder";
            }

            catch (Exception ex)
            {
                lblPushPinTypesStatus.ForeColor = Color.Red;
                lblPushPinTypesStatus.Text = ex.Message;
                HandleException(ex);
            }
        }

        protected void btnPushPinTypeCancel_Click(object sender, EventArgs e)
        {
            PushPinTypeCancel();
        }

        /// <summary>
        /// The id is read before the try, so a failed conversion is not caught here.
        /// </summary>
        protected void btnPushPinTypeDelete_Click(object sender, EventArgs e)
        {
            int pushPinTypeID = Convert.ToInt32(lstPushPinTypes.SelectedItem.Value);
            try
            {
                _adminDataSource.DeletePushPinType(pushPinTypeID);
                lblPushPinTypesStatus.Text = String.Format("{0} deleted successfully", PushPinTypeText);
                // Clears the form and rebinds the type lists so the deleted type disappears from
                // them.
                PushPinTypeCancel();

            }
            catch (Exception ex)
            {
                lblPushPinTypesStatus.ForeColor = Color.Red;
                lblPushPinTypesStatus.Text = ex.Message;
                HandleException(ex);
            }

        }

        #endregion

        /// <summary>
        /// Exposes the shared noun through an instance method.
        /// </summary>
        protected string GetPushPinText()
        {
            return PushPinText;
        }

        protected string GetPushPinTypeText()
        {
            return PushPinTypeText;
        }

    }
}
