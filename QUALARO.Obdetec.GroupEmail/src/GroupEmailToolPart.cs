/*
 * Edits the settings of the selected GroupEmailWebPart in the SharePoint tool pane: which site
 * groups may email, whether recipient addresses come from a list view column, the template web
 * part, the subject, the popup text and the SMTP or mail-client choice. CreateChildControls builds
 * the controls into nested tables and attaches Load handlers. Those handlers fill the site group,
 * list, view and column controls through an IGroupEmailToolPartManager, while the template
 * dropdown is filled from the page's web parts. The source list's first Load also runs
 * RestoreData, which copies the web part's stored properties into the controls. ApplyChanges
 * copies them back, but only for a web administrator. Browser script keeps the dropdowns, the SMTP
 * table and a hidden field in step, and the hidden field is read on postback.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System;
using System.Xml.Serialization;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Net.Mail;
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebPartPages;

namespace QUALARO.Obdetec.GroupEmail
{
	/// <summary>
	/// Deriving from ToolPart lets the tool pane call ApplyChanges when the user applies or
	/// confirms the pane.
	/// </summary>
	public class GroupEmailToolPart :
		Microsoft.SharePoint.WebPartPages.ToolPart
	{
		/// <summary>
		/// Web part being edited, set in OnInit; every Save and Restore method and DisplayErrors
		/// read or write it, so none of them can run before OnInit.
		/// </summary>
		GroupEmailWebPart groupEmail;
		/// <summary>
		/// Created in CreateChildControls before any section, because the Load handlers attached
		/// there call it.
		/// </summary>
		private IGroupEmailToolPartManager toolPartManager;
		/// <summary>
		/// Outer wrapper; its single cell holds tblLayout, which holds every section row in the
		/// order the Create methods run.
		/// </summary>
		Table tblOutside;
		Table tblLayout;
		Table tblMail;
		/// <summary>
		/// Nested table for the checkbox, source list, view and email column rows; it must exist
		/// before those sections add their rows.
		/// </summary>
		Table tblEmailAddressFromList;
		/// <summary>
		/// Scratch row and cell reused by every Create method; each section overwrites them, so
		/// their value only means something inside one method.
		/// </summary>
		TableRow rowData;
		TableCell cellData;

		CheckBoxList chklstSiteGroup;
        CheckBox chkEmailAddressFromList;
		DropDownList ddlSourceList;
		DropDownList ddlViews;
		DropDownList ddlEmailColumn;
		TextBox txtEmailSubject;
		DropDownList ddlEmailTemplate;
		TextBox txtMessageText;

		RadioButton radioMailServer;
		RadioButton radioMailClient;

		TextBox txtSmtpServerName;
		TextBox txtNotificationEmailFrom;

		/// <summary>
		/// Template web part ID stored by RestoreEmailMessageAndTemplate and reapplied in
		/// ddlEmailTemplate_Load once the template items exist; empty means nothing to reselect.
		/// </summary>
		string strContentEditor = string.Empty;

		public GroupEmailToolPart()
		{
			this.UseDefaultStyles = true;
			AllowMinimize = true;
			// No chrome is drawn, because GetToolPartHeader supplies its own collapsible header.
			ChromeType = PartChromeType.None;
		}

		#region OnInit
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// The cast throws InvalidCastException if the pane's selected web part is not a
			// GroupEmailWebPart.
			this.groupEmail = (GroupEmailWebPart)this.ParentToolPane.SelectedWebPart;
		}
		#endregion

		#region ApplyChanges
		/// <summary>
		/// Saves only when SPContext's web reports the user as web admin; anyone else gets a
		/// message and the web part keeps its old settings. Exceptions are shown, not rethrown.
		/// </summary>
		public override void ApplyChanges()
		{
			try
			{
				SPWeb oWeb = SPContext.Current.Web;

				if (oWeb.UserIsWebAdmin == true)
				{
					SaveData();
				}
				else
				{
					string strNoPermission = "Only Site Administrators/Site Owners are allowed to change web part permissions. Please contact a Site Administrator.";
					this.DisplayErrors("Apply Changes :: ", strNoPermission);
				}

			}
			catch (Exception ex)
			{
				this.DisplayErrors("ApplyChanges :: ", ex.Message);
			}
		}
		#endregion

		#region OnPreRender
		/// <summary>
		/// The script block is built on each PreRender, after the control IDs are final, and
		/// registered once per page under its key.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			try
			{
				base.OnPreRender(e);
				SetControls();

			}
			catch (Exception eEx)
			{
				this.DisplayErrors("OnPreRender :: ", eEx.Message);

			}
		}
		#endregion

		#region CreateChildControls
		/// <summary>
		/// The order of the Create calls is the order of the rows. CreateEmailAddressSection must
		/// precede the list, view and column sections, which add rows to its nested table.
		/// CreateSMPTServerNameSection must precede CreateEmailFromSection, which fills tblMail
		/// further and places it in the layout.
		/// </summary>
		protected override void CreateChildControls()
		{
			base.CreateChildControls();

			try
			{
				this.toolPartManager = new GroupEmailManager();

				//Header
				Literal header = new Literal();
				// The literal gets its ID and joins Controls before ClientID is read, so the ID
				// passed to the header markup carries the naming-container prefix.
				header.ID = "bsc_tpGroupEmail_Properties";
				this.Controls.Add(header);
				header.Text = GetToolPartHeader(header.ClientID, "Group Email Configuration");

				tblOutside = new Table();
				tblOutside.Width = Unit.Percentage(100);
				tblOutside.BorderStyle = BorderStyle.None;
				tblOutside.BorderWidth = Unit.Pixel(1);
				tblOutside.GridLines = GridLines.None;

				tblLayout = new Table();
				tblLayout.Width = Unit.Percentage(100);
				tblLayout.BorderStyle = BorderStyle.Solid;
				tblLayout.BorderWidth = Unit.Pixel(0);
				tblLayout.GridLines = GridLines.Horizontal;

				this.CreateSiteGroupsSection();
				this.CreateEmailAddressSection();
				this.CreateListSourceSection();
				this.CreateSelectViewSection();
				this.CreateSelectEmailSection();
				this.CreateEmailTemplateSection();
				this.CreateEmailSubjectSection();
				this.CreatePopUpMessageSection();
				this.CreateMailServerMailClientSection();
				this.CreateSMPTServerNameSection();
				this.CreateEmailFromSection();

				rowData = new TableRow();
				cellData = new TableCell();
				cellData.Controls.Add(tblLayout);
				rowData.Cells.Add(cellData);
				tblOutside.Rows.Add(rowData);

				Controls.Add(tblOutside);

				// Hidden field whose name and ID are UniqueID with ':' replaced by '_'; for
				// UniqueID "a:b" it is "a_b_IDCheckTemp". The Check script writes 'true' or
				// 'false' into it, and RestoreSiteGroupControls reads it back from Request.Form
				// under the same name.
				LiteralControl idCheckTemp = new LiteralControl("<input type='hidden' name='" + this.UniqueID.Replace(":", "_") + "_IDCheckTemp' ID='" + this.UniqueID.Replace(":", "_") + "_IDCheckTemp' />");
				this.Controls.Add(idCheckTemp);

			}
			catch (Exception ex)
			{
				this.DisplayErrors("CreateChildControls :: ", ex.Message);
			}
		}
		#endregion

		#region OnUnload
		protected override void OnUnload(EventArgs e)
		{
			try
			{
				this.SaveViewState();
				base.OnUnload(e);

			}
			catch (Exception ex)
			{
				this.DisplayErrors("OnUnload :: ", ex.Message);
			}
		}

		#endregion

		#region Nested Controls
		/// <summary>
		/// Runs on each Load of the checkbox list: the manager fills the groups, then script is
		/// emitted that checks and locks the "Home Owners" item in the browser.
		/// </summary>
		private void chklstSiteGroup_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.toolPartManager.GetSiteGroups(this.chklstSiteGroup);

				//Disable CheckBox "Home Owner"
				this.DisableCheckBox();

			}
			catch (Exception ex)
			{
				this.DisplayErrors("chklstSiteGroup_Load :: ", ex.Message);

			}
		}

		/// <summary>
		/// Fills the source list only while it has no items; RestoreData is called only from here,
		/// after the list items exist, so the stored list ID can be selected.
		/// </summary>
		private void ddlListSource_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (ddlSourceList.Items.Count == 0)
				{
					// The empty value of the none item is what the other methods test to mean that
					// no list is chosen.
					string strText = "---None---";
					string strValue = string.Empty;
					ListItem liNone = new ListItem(strText, strValue);

					ddlSourceList.Items.Add(liNone);

					this.toolPartManager.GetContactLists(ddlSourceList);

					this.RestoreData();
				}
			}
			catch (Exception ex)
			{

				this.DisplayErrors("ddlListSource_Load :: ", ex.Message);
			}
		}

		/// <summary>
		/// A postback from a source-list change sets the view state flag, which later makes
		/// RestoreSiteGroupControls keep the three dropdowns enabled. The view and column lists are
		/// reset to their none items before being refilled.
		/// </summary>
		private void ddlListSource_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            //Check Load List
            ViewState["Check_ddlList"] = true;

            // select View
            ddlViews.Enabled = true;
			ddlViews.Items.Clear();
			ddlEmailColumn.Items.Clear();

			ddlViews.Items.Add(new ListItem("---None---", string.Empty));
			ddlEmailColumn.Items.Add(new ListItem("---None---", string.Empty));

			try
			{
				if (ddlSourceList.SelectedValue.Equals(string.Empty) == false)
				{
                    // GetViews with no view ID leaves the none item selected, so GetColumns then
                    // finds an empty view value and loads no fields. After a list change the
                    // column list holds only none until a view is picked.
                    GetViews(string.Empty);
					GetColumns(string.Empty);
				}

			}
			catch (Exception ex)
			{
				this.DisplayErrors("ddlListSource_SelectedIndexChanged :: ", ex.Message);
			}
		}

		private void ddlSelectView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The empty argument means the column list is rebuilt for the new view and no
				// earlier column stays selected.
				this.GetColumns(string.Empty);

			}
			catch (Exception ex)
			{
				this.DisplayErrors("ddlSelectView_SelectedIndexChanged :: ", ex.Message);
			}
		}

		private void ddlEmailTemplate_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.GetEmailTemplate();
				// Reselects the stored template only if it is still among the items, because
				// setting SelectedValue to a value that is not among the items throws
				// ArgumentOutOfRangeException.
				if (this.strContentEditor != string.Empty && this.isExistContentEditor(this.strContentEditor) == true)
				{
					ddlEmailTemplate.SelectedValue = this.strContentEditor;
				}

			}
			catch (Exception ex)
			{
				this.DisplayErrors("ddlEmailTemplate_Load :: ", ex.Message);
			}
		}

		private void radioMailClient_Load(object sender, EventArgs e)
		{
			try
			{
				// Runs whenever the mail-client radio button loads, so the startup script hides or
				// shows the SMTP table to match the radio state when the page opens.
				this.CheckSelectedRadio();
			}
			catch (Exception ex)
			{
				this.DisplayErrors("radioMailClient_Load :: ", ex.Message);
			}
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Rebuilds the column list from scratch. Fields are fetched only when a view is selected,
		/// and the given column value is selected only if it is non-empty; a value not among the
		/// fields throws into the caller's catch.
		/// </summary>
		private void GetColumns(string emailColumnName)
		{
		    ddlSourceList.Enabled = true; 
            ddlEmailColumn.Enabled  = true;
            ddlEmailColumn.Items.Clear();
			ddlEmailColumn.Items.Add(new ListItem("---None---", string.Empty));

			if (ddlViews.SelectedValue.Length != 0)
			{
				this.toolPartManager.GetViewFields(ddlEmailColumn, ddlSourceList.SelectedValue, ddlViews.SelectedValue);
			}

			if (emailColumnName.Equals(string.Empty) == false)
			{
				ddlEmailColumn.SelectedValue = emailColumnName;
			}
		}

		/// <summary>
		/// SaveDataSourceControls runs first and writes SelectEmail and the mail-tool flags;
		/// SaveServerNameAndEmailFrom runs last and relies on the radio state.
		/// </summary>
		private void SaveData()
		{
			this.SaveDataSourceControls();

			this.SaveSiteGroupControls();

			this.SaveEmailMessageAndTemplate();
			this.SaveServerNameAndEmailFrom();

		}

		/// <summary>
		/// Runs RestoreServerNameAndNotificationEmail first and RestoreServerNameAndEmialFrom last.
		/// When the stored server name is empty and SMTP is chosen, the later method's placeholder
		/// text is the one left in the box.
		/// </summary>
		public void RestoreData()
		{
			this.RestoreServerNameAndNotificationEmail();
			this.RestoreDataSourceControls();
			this.RestoreSiteGroupControls();
			this.RestoreEmailMessageAndTemplate();
			this.RestoreServerNameAndEmialFrom();

		}

		private void GetEmailTemplate()
		{
			// Opens the limited web part manager for the current request URL in shared scope, so
			// the choices are the web parts on the page being edited.
			SPLimitedWebPartManager spWPM = SPContext.Current.Web.GetLimitedWebPartManager(base.Context.Request.Url.ToString(), PersonalizationScope.Shared);

			// The list is rebuilt only when the selected value is empty, that is, when nothing or
			// none is chosen; with a template selected, the existing items and selection are kept.
			if (ddlEmailTemplate.SelectedValue.Length == 0)
			{
				ddlEmailTemplate.Items.Clear();
				ListItem itemByEmail = new ListItem("---None---", string.Empty);
				if (!ddlEmailTemplate.Items.Contains(itemByEmail))
					ddlEmailTemplate.Items.Insert(0, new ListItem("---None---", string.Empty));

				for (int i = 0; i < spWPM.WebParts.Count; i++)
				{
					System.Web.UI.WebControls.WebParts.WebPart wp = spWPM.WebParts[i];
					// Compares the exact runtime type name, so classes derived from
					// ContentEditorWebPart are not offered. Each entry shows the web part's title
					// and uses its ID as the value.
					if (wp.GetType().FullName.Equals("Microsoft.SharePoint.WebPartPages.ContentEditorWebPart") == true)
						ddlEmailTemplate.Items.Add(new ListItem(wp.Title, wp.ID));
				}
			}

			// The manager opens a web of its own; both are released here.
			spWPM.Web.Dispose();
			spWPM.Dispose();
		}

		/// <summary>
		/// Joins the values of the checked items plus "Home Owners" with ';', skipping duplicates
		/// by searching for ";value;" in a string that starts with ';'. Values 3, 5 and 3 give
		/// ";3;5;" and return "3;5"; no match returns "".
		/// </summary>
		private string GetGroups()
		{
			string strCheckedList;
			strCheckedList = ";";
			for (int i = 0; i < chklstSiteGroup.Items.Count; i++)
			{
				ListItem li = chklstSiteGroup.Items[i];
				if (li.Selected == true || li.Text == "Home Owners")
				{
					if (strCheckedList.IndexOf(";" + li.Value + ";") < 0)
					{
						strCheckedList += li.Value + ";";
					}
				}
			}
			return strCheckedList.TrimEnd(';').TrimStart(';');
		}

		/// <summary>
		/// Rebuilds the view list for the selected source list and selects the given view ID when
		/// one is passed.
		/// </summary>
		private void GetViews(string selectedViewGUID)
		{
			ddlViews.Items.Clear();
			ddlViews.Items.Add(new ListItem("---None---", string.Empty));

			if (ddlSourceList.SelectedValue != string.Empty)
			{
				this.toolPartManager.GetListViews(ddlViews, ddlSourceList.SelectedValue);
				if (selectedViewGUID.Equals(string.Empty) == false)
				{
					ddlViews.SelectedValue = selectedViewGUID;
				}
			}
			else
			{
				ListItem li = new ListItem("---None---", string.Empty);
				ddlViews.Items.Add(li);
			}

		}

		/// <summary>
		/// Builds the collapsible category header that MSOTlPn_ToggleDisplay drives: {0} is the ID
		/// prefix and {1} the title. The "{0}_Properties" div it opens is the block that the toggle
		/// shows or hides.
		/// </summary>
		private string GetToolPartHeader(string idStr, string tpTitle)
		{
			StringBuilder headerString = new StringBuilder();
			headerString.Append("<table cellspacing=\"0\" cellpadding=\"0\" border=\"0\" style=\"width:100%;border-collapse:collapse;\">");
			headerString.Append("<tr><td>");

			headerString.AppendFormat("<div class=\"UserSectionTitle\"><a name=\"{0}_Properties_IMAGEANCHOR\" TabIndex=\"0\" onkeydown='MSOMenu_KeyboardClick(this, 13, 32);' style='cursor:hand' onclick=\"javascript:MSOTlPn_ToggleDisplay('{0}_Properties', '{0}_Properties_IMAGE', '{0}_Properties_ANCHOR', 'Expand category: {1}', 'Collapse category: {1}','{0}_Properties_IMAGEANCHOR');\" title=\"Expand category: {1}\" >&nbsp;<img name=\"{0}_Properties_IMAGE\" alt=\"Expand category: {1}\" border=\"0\" src=\"/_layouts/images/TPMin2.gif\" />&nbsp;</a>", idStr, tpTitle);
			headerString.AppendFormat("<a TabIndex=\"-1\" onkeydown='MSOMenu_KeyboardClick(this, 13, 32);' id=\"{0}_Properties_ANCHOR\" style='cursor:hand' onclick=\"javascript:MSOTlPn_ToggleDisplay('{0}_Properties', '{0}_Properties_IMAGE', '{0}_Properties_ANCHOR', 'Expand category: {1}', 'Collapse category: {1}','{0}_Properties_IMAGEANCHOR');\" title=\"Expand category: {1}\">", idStr, tpTitle);
			headerString.AppendFormat("&nbsp;{0}</a></div></td></tr></table>", tpTitle);

			headerString.AppendFormat("<div id=\"{0}_Properties\" style=\"display:block;\">", idStr);

			return headerString.ToString();
		}

		/// <summary>
		/// Emits two browser functions. "&lt;prefix&gt;Check(obj)" is called by the checkbox's
		/// onclick; it enables or disables the three dropdowns and writes 'true' or 'false' to the
		/// hidden field. HideTable(b) is called by the radio buttons and shows or hides the SMTP
		/// table.
		/// </summary>
		private void SetControls()
		{
			string checkJavaScript = string.Empty;

			checkJavaScript += "<script language=\"javascript\">";

			// The function name must match the onclick text built in CreateEmailAddressSection;
			// both use UniqueID with ':' replaced by '_'.
			checkJavaScript += "function " + this.UniqueID.Replace(":", "_") + "Check(obj)";
			checkJavaScript += "{";

			checkJavaScript += "if(obj.checked)";

			checkJavaScript += "{";

			// The dropdowns are found by their client ids, the hidden field by the id it is
			// rendered with in CreateChildControls.
			checkJavaScript += "document.getElementById('"
               + this.ddlSourceList.ClientID + "').disabled = false;";

			checkJavaScript += "document.getElementById('"
                + this.ddlViews.ClientID + "').disabled = false;";

			checkJavaScript += "document.getElementById('" 
                + this.ddlEmailColumn.ClientID + "').disabled = false;";

			checkJavaScript += "document.getElementById('"
                + this.UniqueID.Replace(":", "_") + "_IDCheckTemp').value = 'true';";

			checkJavaScript += "}else";

			checkJavaScript += "{";

			checkJavaScript += "document.getElementById('" 
                + this.ddlSourceList.ClientID + "').disabled = true;";

			checkJavaScript += "document.getElementById('"
                + this.ddlViews.ClientID + "').disabled = true;";

			checkJavaScript += "document.getElementById('"
                + this.ddlEmailColumn.ClientID + "').disabled = true;";

			checkJavaScript += "document.getElementById('" 
                + this.UniqueID.Replace(":", "_") + "_IDCheckTemp').value = 'false';";

			checkJavaScript += "}";
			checkJavaScript += "}";

			checkJavaScript += "function HideTable(b){";
			checkJavaScript += "if(b)";
			checkJavaScript += "{";
			// The SMTP table is located as UniqueID with '$' replaced by '_', then '_' and
			// tblMail.ID; for "x$y" that is "x_y__IDTableSMTP". The null check turns the call into
			// a no-op if no such element exists.
			checkJavaScript += " if(document.getElementById('"
                +this.UniqueID.Replace("$", "_")+"_"+this.tblMail.ID+"') != null)";
			checkJavaScript += "document.getElementById('"
                +this.UniqueID.Replace("$", "_")+"_"+this.tblMail.ID+"').style.display = 'block';";
			checkJavaScript += "}else";
			checkJavaScript += "{";
			checkJavaScript += " if(document.getElementById('"
                +this.UniqueID.Replace("$", "_")+"_"+this.tblMail.ID+"') != null)";
			checkJavaScript += "document.getElementById('"
                +this.UniqueID.Replace("$", "_")+"_"+this.tblMail.ID+"').style.display = 'none';";
			checkJavaScript += "}";
			checkJavaScript += "}";

			checkJavaScript += "</script>";

			// The key is UniqueID + "$Check", so a second PreRender on the same page does not add
			// the block twice.
			if (this.Page.ClientScript.IsClientScriptBlockRegistered(this.UniqueID + "$Check") == false)
				this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), this.UniqueID + "$Check", checkJavaScript);
		}

		/// <summary>
		/// Sends the message to the web part for display. If that call throws, for example while
		/// groupEmail is still null, a new exception combining both messages is thrown out of the
		/// caller's catch block.
		/// </summary>
		private void DisplayErrors(string methodName, string errorMessage)
		{
			try
			{
				this.groupEmail.DisplayErrors("ToolPart Error:: " + methodName + " :: " + errorMessage);
			}
			catch (Exception ex)
			{
				throw new Exception("Unexpected Error :: " + errorMessage + " - " + ex.Message);
			}
		}

		/// <summary>
		/// Startup script, run once in the browser at page load: it hides the SMTP table when the
		/// mail-client radio is checked and shows it otherwise. It is keyed on ClientID so it is
		/// registered once.
		/// </summary>
		private void CheckSelectedRadio()
		{
			string js = string.Empty;
			js = "<script language='javascript'>";
			js += " if(document.getElementById('"
                + this.UniqueID.Replace("$", "_") + "_" + this.radioMailClient.ID + "') != null){";
			js += "if(document.getElementById('"
                + this.UniqueID.Replace("$", "_") + "_" + this.radioMailClient.ID + "').checked){";
			js += " if(document.getElementById('"
                + this.UniqueID.Replace("$", "_") + "_" + this.tblMail.ID + "') != null)";
			js += "document.getElementById('"
                + this.UniqueID.Replace("$", "_") + "_" + this.tblMail.ID + "').style.display = 'none';";
			js += "}else{";
			js += " if(document.getElementById('"
                + this.UniqueID.Replace("$", "_") + "_" + this.tblMail.ID + "') != null)";
			js += "document.getElementById('"
                + this.UniqueID.Replace("$", "_") + "_" + this.tblMail.ID + "').style.display = 'block';";
			js += "}}</script>";

			if (this.Page.ClientScript.IsStartupScriptRegistered(this.ClientID + "CheckSelectedRadio") == false)
				this.Page.ClientScript.RegisterStartupScript(this.GetType(), this.ClientID + "CheckSelectedRadio", js);
		}
		/// <summary>
		/// Finds the first item whose text is "Home Owners" and builds script that checks and
		/// disables its input, whose ID is ClientID, '_' and the item index, for example
		/// "&lt;clientid&gt;_2". Because a disabled input is not posted back, SaveSiteGroupControls
		/// and GetGroups add this group by its text. With no such item, an empty script is
		/// registered.
		/// </summary>
		private void DisableCheckBox()
		{
			//Disable CheckBox "Home Owner"
			string js = string.Empty;

			for (int i = 0; i < chklstSiteGroup.Items.Count; i++)
			{
				if (chklstSiteGroup.Items[i].Text == "Home Owners")
				{
					js = "<script language='javascript'>";
					js += " if(document.getElementById('"
                        + chklstSiteGroup.ClientID + "_" + i.ToString() + "') != null){";
					js += "document.getElementById('"
                        + chklstSiteGroup.ClientID + "_" + i.ToString() + "').checked = true;";
					js += "document.getElementById('"
                        + chklstSiteGroup.ClientID + "_" + i.ToString() + "').disabled = true;";
					js += "}</script>";
					break;
				}
			}

			if (this.Page.ClientScript.IsStartupScriptRegistered(this.ClientID + "regisJavaScript") == false)
				this.Page.ClientScript.RegisterStartupScript(this.GetType(), this.ClientID + "regisJavaScript", js);
		}
	
		private bool isExistContentEditor(string guidContentEditor)
		{
			for (int i = 0; i < ddlEmailTemplate.Items.Count; i++)
			{
				// Compares values, the web part IDs, not the titles shown.
				if (ddlEmailTemplate.Items[i].Value == guidContentEditor) return true;
			}
			return false;
		}

		/// <summary>
		/// Keeps the stored ID when it parses as a Guid and GetList finds the list; if either step
		/// throws, looks the list up by title and returns that list's ID. Exceptions from the title
		/// lookup reach the caller.
		/// </summary>
		private string GetListGuid(SPWeb spWeb, string listGuid, string listName)
		{
			SPList spList;
			try
			{
				Guid g = new Guid(listGuid);
				spList = spWeb.Lists.GetList(g, false);
			}
			catch
			{
				spList = spWeb.Lists[listName];
				if (spList != null)
				{
					listGuid = spList.ID.ToString();
				}
			}

			return listGuid;
		}

		/// <summary>
		/// Keeps the stored value when it parses as a Guid and GetView finds it; otherwise returns
		/// the ID of the first view whose title matches. With no match, the value passed in comes
		/// back unchanged.
		/// </summary>
		private string GetViewGuid(SPList spList, string viewGuid, string viewName)
		{
			SPView spView;
			try
			{
				Guid g = new Guid(viewGuid);
				spView = spList.GetView(g);
			}
			catch
			{
				foreach (SPView v in spList.Views)
				{
					if (v.Title == viewName)
					{
						viewGuid = v.ID.ToString();
						break;
					}
				}
			}

			return viewGuid;
		}
		#endregion

		#region CreateControls
		private void CreateSiteGroupsSection()
		{
			chklstSiteGroup = new CheckBoxList();
			chklstSiteGroup.Width = Unit.Percentage(100);
			chklstSiteGroup.Height = Unit.Pixel(100);
			// The Load handler fills the list on every request through the manager.
			chklstSiteGroup.Load += new EventHandler(chklstSiteGroup_Load);
			chklstSiteGroup.RepeatLayout = RepeatLayout.Flow;
			chklstSiteGroup.RepeatDirection = RepeatDirection.Vertical;

			rowData = new TableRow();
			cellData = new TableCell();
			// The cell's text opens a dotted-line div, the same pattern every section label uses.
			cellData.Text = "Select a Site Group that can Email:<div style=\"width:100%\" class=\"UserDottedLine\">";
			cellData.HorizontalAlign = HorizontalAlign.Left;

			rowData.Cells.Add(cellData);
			this.tblLayout.Rows.Add(rowData);

			rowData = new TableRow();
			rowData.Height = Unit.Pixel(100);
			cellData = new TableCell();
			cellData.Height = Unit.Pixel(100);
			cellData.Controls.Add(chklstSiteGroup);
			cellData.BorderWidth = Unit.Pixel(1);

			rowData.Cells.Add(cellData);

			this.tblLayout.Rows.Add(rowData);
		}

		/// <summary>
		/// Puts the nested list-selection table in its own row of the layout, spanning three
		/// columns, and adds the explanatory text and the checkbox to it.
		/// </summary>
		private void CreateEmailAddressSection()
		{
			this.tblEmailAddressFromList = new Table();
			this.tblEmailAddressFromList.ID = "tblEmailAddressFromList";

			this.rowData = new TableRow();
			this.rowData.BorderWidth = 1;
			this.cellData = new TableCell();
			this.cellData.Controls.Add(this.tblEmailAddressFromList);
			this.cellData.ColumnSpan = 3;
			this.rowData.Cells.Add(this.cellData);

			this.tblLayout.Rows.Add(rowData);

			rowData = new TableRow();

			cellData = new TableCell();
			cellData.Width = Unit.Percentage(100);
			cellData.Text = "<nobr>Select whether to use E-mail address from list,&nbsp;</nobr>or email will be sent to all users in this site.<div style=\"width:100%\" class=\"UserDottedLine\">";

			rowData.Cells.Add(cellData);
			this.tblEmailAddressFromList.Rows.Add(rowData);

			rowData = new TableRow();
			cellData = new TableCell();
			this.chkEmailAddressFromList = new CheckBox();
			this.chkEmailAddressFromList.ID = "_IDCheckTemp";
			this.chkEmailAddressFromList.Checked = false;
			this.chkEmailAddressFromList.Text = "Select e-mail address from list:<div style=\"width:100%\" class=\"UserDottedLine\">";
			// The checkbox changes the dropdowns only in the browser; on the server,
			// SaveDataSourceControls reads Checked and RestoreSiteGroupControls reads the hidden
			// field the script writes.
			this.chkEmailAddressFromList.Attributes.Add("onclick", this.UniqueID.Replace(":", "_") + "Check(this);");
			cellData.Controls.Add(this.chkEmailAddressFromList);

			rowData.Cells.Add(cellData);
			this.tblEmailAddressFromList.Rows.Add(rowData);
		}

		private void CreateListSourceSection()
		{
			rowData = new TableRow();
			cellData = new TableCell();
			cellData.Text = "Select Source List:<div style=\"width:100%\" class=\"UserDottedLine\">";

			rowData.Cells.Add(cellData);
			this.tblEmailAddressFromList.Rows.Add(rowData);

			rowData = new TableRow();
			cellData = new TableCell();
			cellData.Width = Unit.Percentage(100);
			ddlSourceList = new DropDownList();
			// AutoPostBack makes a list change post back at once, so
			// ddlListSource_SelectedIndexChanged can refill the views and columns.
			ddlSourceList.AutoPostBack = true;
			ddlSourceList.ID = "_IdListSource";
			ddlSourceList.Load += new EventHandler(ddlListSource_Load);
			ddlSourceList.SelectedIndexChanged += new EventHandler(ddlListSource_SelectedIndexChanged);
			ddlSourceList.Width = Unit.Percentage(100);
			cellData.Controls.Add(ddlSourceList);

			rowData.Cells.Add(cellData);
			this.tblEmailAddressFromList.Rows.Add(rowData);
			rowData.Cells.Add(cellData);
			this.tblEmailAddressFromList.Rows.Add(rowData);
		}

		private void CreateSelectViewSection()
		{
			rowData = new TableRow();
			cellData = new TableCell();
			cellData.Text = "Select View: <div style=\"width:100%\" class=\"UserDottedLine\">";

			rowData.Cells.Add(cellData);
			this.tblEmailAddressFromList.Rows.Add(rowData);

			rowData = new TableRow();
			cellData = new TableCell();
			ddlViews = new DropDownList();
			// AutoPostBack lets a view change post back and reload the column list for that view.
			ddlViews.AutoPostBack = true;
			ddlViews.ID = "_IdSelectView";
			ddlViews.SelectedIndexChanged += new System.EventHandler(ddlSelectView_SelectedIndexChanged);
			ddlViews.Width = Unit.Percentage(100);
			cellData.Controls.Add(ddlViews);
			ddlViews.Items.Add(new ListItem("---None---", string.Empty));

			rowData.Cells.Add(cellData);
			this.tblEmailAddressFromList.Rows.Add(rowData);
		}

		private void CreateSelectEmailSection()
		{
			rowData = new TableRow();
			cellData = new TableCell();
			cellData.Text = "Select E-mail column:<div style=\"width:100%\" class=\"UserDottedLine\">";

			rowData.Cells.Add(cellData);
			this.tblEmailAddressFromList.Rows.Add(rowData);

			rowData = new TableRow();
			cellData = new TableCell();
			ddlEmailColumn = new DropDownList();
			ddlEmailColumn.AutoPostBack = true;
			ddlEmailColumn.ID = "_IdEmailCol";
			ddlEmailColumn.Width = Unit.Percentage(100);
			ddlEmailColumn.Items.Add(new ListItem("---None---", string.Empty));
			cellData.Controls.Add(ddlEmailColumn);

			rowData.Cells.Add(cellData);
			this.tblEmailAddressFromList.Rows.Add(rowData);
		}

		private void CreateEmailTemplateSection()
		{
			rowData = new TableRow();
			cellData = new TableCell();
			cellData.Text = "Select E-mail template:<div style=\"width:100%\" class=\"UserDottedLine\">";

			rowData.Controls.Add(cellData);
			this.tblLayout.Rows.Add(rowData);


			rowData = new TableRow();
			cellData = new TableCell();
			// No AutoPostBack here; the choice is read only when ApplyChanges saves it.
			ddlEmailTemplate = new DropDownList();
			ddlEmailTemplate.Load += new EventHandler(ddlEmailTemplate_Load);
			ddlEmailTemplate.Width = Unit.Percentage(100);
			cellData.Controls.Add(ddlEmailTemplate);

			rowData.Cells.Add(cellData);
			this.tblLayout.Rows.Add(rowData);
		}

		private void CreateEmailSubjectSection()
		{
			rowData = new TableRow();
			cellData = new TableCell();
			cellData.Text = "Enter E-mail subject:<div style=\"width:100%\" class=\"UserDottedLine\">";

			rowData.Controls.Add(cellData);
			this.tblLayout.Rows.Add(rowData);

			//EmailSubject
			rowData = new TableRow();
			cellData = new TableCell();
			txtEmailSubject = new TextBox();
			txtEmailSubject.Width = Unit.Percentage(100);
			// The same text that SaveEmailMessageAndTemplate and RestoreEmailMessageAndTemplate
			// use for an empty subject.
			txtEmailSubject.Text = "SharePoint site notification message";
			cellData.Controls.Add(txtEmailSubject);

			rowData.Cells.Add(cellData);
			this.tblLayout.Rows.Add(rowData);
		}

		private void CreatePopUpMessageSection()
		{
			rowData = new TableRow();
			cellData = new TableCell();
			cellData.Text = "Enter icon's popup message text:<div style=\"width:100%\" class=\"UserDottedLine\">";

			rowData.Controls.Add(cellData);
			this.tblLayout.Rows.Add(rowData);

			//Message
			rowData = new TableRow();
			cellData = new TableCell();
			txtMessageText = new TextBox();
			txtMessageText.Width = Unit.Percentage(100);
			// The same text that save and restore use for an empty popup message.
			txtMessageText.Text = "Contoso Group Email";
			cellData.Controls.Add(txtMessageText);

			rowData.Cells.Add(cellData);
			this.tblLayout.Rows.Add(rowData);
		}

		private void CreateMailServerMailClientSection()
		{
			rowData = new TableRow();
			cellData = new TableCell();
			radioMailClient = new RadioButton();
			radioMailClient.Load += new EventHandler(radioMailClient_Load);
			radioMailClient.ID = "_IDradioMailClient";
			radioMailClient.Attributes.Add("onclick", "HideTable(false)");
			// Sharing a group name lets the browser keep only one of the two radios checked; each
			// onclick calls HideTable to show or hide the SMTP fields.
			radioMailClient.GroupName = "ContosoMail";
			radioMailClient.Text = "Use Mail Client";
			cellData.Controls.Add(radioMailClient);

			radioMailServer = new RadioButton();
			radioMailServer.Attributes.Add("onclick", "HideTable(true)");
			radioMailServer.GroupName = "ContosoMail";
			radioMailServer.Text = "Use SMTP";
			// SMTP is the default until RestoreServerNameAndEmialFrom applies the stored choice.
			radioMailServer.Checked = true;
			cellData.Controls.Add(radioMailServer);

			rowData.Controls.Add(cellData);
			this.tblLayout.Rows.Add(rowData);
		}

		private void CreateSMPTServerNameSection()
		{
			// The ID is the one the HideTable and CheckSelectedRadio scripts build into the
			// element ID they search for.
			tblMail = new Table();
			tblMail.ID = "_IDTableSMTP";
			tblMail.Width = Unit.Percentage(100);
			tblMail.BorderStyle = BorderStyle.None;
			tblMail.BorderWidth = Unit.Pixel(0);
			tblMail.CellPadding = 0;
			tblMail.CellSpacing = 0;

			rowData = new TableRow();
			cellData = new TableCell();
			cellData.Text = "SMTP Server Name<div style=\"width:100%\" class=\"UserDottedLine\">";

			rowData.Controls.Add(cellData);
			tblMail.Rows.Add(rowData);
			rowData = new TableRow();
			cellData = new TableCell();
			this.txtSmtpServerName = new TextBox();
			this.txtSmtpServerName.Width = Unit.Percentage(100);
			cellData.Controls.Add(this.txtSmtpServerName);
			rowData.Cells.Add(cellData);
			this.tblMail.Rows.Add(rowData);

		}

		private void CreateEmailFromSection()
		{
			rowData = new TableRow();
			cellData = new TableCell();
			cellData.Text = "Notification Email From <div style=\"width:100%\" class=\"UserDottedLine\">";

			rowData.Controls.Add(cellData);
			tblMail.Rows.Add(rowData);

			rowData = new TableRow();
			cellData = new TableCell();
			txtNotificationEmailFrom = new TextBox();
			txtNotificationEmailFrom.Width = Unit.Percentage(100);
			cellData.Controls.Add(this.txtNotificationEmailFrom);
			rowData.Cells.Add(cellData);
			this.tblMail.Rows.Add(rowData);
			// The final layout row holds the whole tblMail, so hiding that table hides both the
			// server name and the sender fields.
			rowData = new TableRow();
			cellData = new TableCell();

			cellData.Controls.Add(this.tblMail);
			rowData.Controls.Add(cellData);
			this.tblLayout.Rows.Add(rowData);
		}
		#endregion

		#region DataSource Save-Restore (ScopeEmail)
		/// <summary>
		/// Writes SelectEmail every time. List, view and column are written only when the checkbox
		/// is checked and both a column and a list are chosen; otherwise the previously stored
		/// values stay.
		/// </summary>
		private void SaveDataSourceControls()
		{
			bool selectEmail = chkEmailAddressFromList.Checked;
			groupEmail.SelectEmail = selectEmail;

			if ((selectEmail == true) && (!ddlEmailColumn.SelectedItem.Value.Equals(string.Empty)))
			{
				if (ddlSourceList.SelectedValue.Equals(string.Empty) == false)
				{
					// List
					groupEmail.SourceList = ddlSourceList.SelectedItem.Text;
					groupEmail.SourceListID = ddlSourceList.SelectedItem.Value;
				
					// View
					groupEmail.ListView = ddlViews.SelectedItem.Text;
					groupEmail.ListViewID = ddlViews.SelectedItem.Value;

					// Email column
					groupEmail.EmailColumn = ddlEmailColumn.SelectedItem.Text;
					groupEmail.EmailColumnID = ddlEmailColumn.SelectedItem.Value;
				}
			}

			// Server-side enabled state follows the checkbox, matching what the Check script did
			// in the browser.
			if (chkEmailAddressFromList.Checked == true)
			{
				ddlSourceList.Enabled = true;
				ddlViews.Enabled = true;
				ddlEmailColumn.Enabled = true;
			}
			else
			{
				ddlSourceList.Enabled = false;
				ddlViews.Enabled = false;
				ddlEmailColumn.Enabled = false;
			}

			//Tool Mail
			groupEmail.UseMailServer = radioMailServer.Checked;
			groupEmail.UseMailClient = radioMailClient.Checked;
		}

		/// <summary>
		/// Builds parallel ';'-joined group texts and IDs, with "Home Owners" always included
		/// because its disabled box is not posted; the trailing ';' is trimmed. GroupList gets the
		/// de-duplicated value list from GetGroups.
		/// </summary>
		private void SaveSiteGroupControls()
		{
			string sitegroup = String.Empty;
			string groupid = String.Empty;

			for (int i = 0; i < chklstSiteGroup.Items.Count; i++)
			{
				if (chklstSiteGroup.Items[i].Selected || chklstSiteGroup.Items[i].Text == "Home Owners")
				{
					sitegroup += chklstSiteGroup.Items[i].Text + ";";
					groupid += chklstSiteGroup.Items[i].Value + ";";
				}
			}

			groupEmail.CheckListSiteGroup = sitegroup.TrimEnd(';');
			groupEmail.CheckListSiteGroupID = groupid.TrimEnd(';');
			groupEmail.GroupList = this.GetGroups();
		}

		private void SaveEmailMessageAndTemplate()
		{
			// Email template
			groupEmail.ContentEditorWebPart = ddlEmailTemplate.SelectedItem.Text;
			groupEmail.ContentEditorWebPartID = ddlEmailTemplate.SelectedItem.Value;

			// Email message and subject: an empty one takes its default
			if ((txtEmailSubject.Text.Equals(string.Empty) == true) || (txtMessageText.Text.Equals(string.Empty) == true))
			{
				groupEmail.EmailSubject = txtEmailSubject.Text.Length == 0 ? "SharePoint site notification message" : txtEmailSubject.Text;
				groupEmail.Message = txtMessageText.Text.Length == 0 ? "Contoso Group Email" : txtMessageText.Text;
			}
			else
			{
				groupEmail.EmailSubject = txtEmailSubject.Text;
				groupEmail.Message = txtMessageText.Text;
			}
		}

		/// <summary>
		/// Runs only when SMTP is chosen. An empty server name shows an error and stores neither
		/// the server nor the sender; the earlier steps of SaveData have already been written.
		/// </summary>
		private void SaveServerNameAndEmailFrom()
		{
			//INFO Tool Mail
			if (radioMailServer.Checked == true)
			{
				if (txtSmtpServerName.Text != string.Empty)
				{
					groupEmail.SmtpServerName = txtSmtpServerName.Text;
					groupEmail.NotificationEmailFrom = txtNotificationEmailFrom.Text;
				}
				else
				{
					this.DisplayErrors("SaveData::", "Please enter Mail Server Name.");
				}
			}
		}

		private void RestoreServerNameAndNotificationEmail()
		{
			//INFO Tool Mail
			if (groupEmail.SmtpServerName.Equals(string.Empty) == true)
				txtSmtpServerName.Text = "Your SMTPServer";
			else
				txtSmtpServerName.Text = groupEmail.SmtpServerName;
			txtNotificationEmailFrom.Text = groupEmail.NotificationEmailFrom;
		}
		
		private void RestoreDataSourceControls()
		{
			string listGuid;
			string viewGuid;
			string actListGuid = string.Empty;

			// Restores only when email-from-list is on and a source list title is stored.
			if (groupEmail.SelectEmail && groupEmail.SourceList.Length > 0)
			{
				//List
				SPWeb spWeb = SPContext.Current.Web;
				// Resolves the list from the stored ID, falling back to its title, so a list that
				// can no longer be found by its old ID can still be matched by title.
				actListGuid = this.GetListGuid(spWeb, groupEmail.SourceListID, groupEmail.SourceList);

				if (!actListGuid.Equals(string.Empty))
				{
					listGuid = actListGuid;
					if (listGuid.Length != 0)
					{
						ddlSourceList.SelectedValue = listGuid;
					}
					else
					{
						ddlSourceList.SelectedIndex = 0;
					}

					if (!ddlSourceList.SelectedValue.Equals(string.Empty))
					{
						//View
						SPList spList = spWeb.Lists[new Guid(ddlSourceList.SelectedValue)];
						// ListView holds the view's title and is passed as both ID and name to
						// GetViewGuid. Unless it parses as a Guid that finds a view, the title
						// match is what selects the view.
						actListGuid = groupEmail.ListView;
						actListGuid = this.GetViewGuid(spList, actListGuid, groupEmail.ListView);
					}
				}

				// When a list was selected, actListGuid now holds the resolved view ID that
				// GetViews selects.
				viewGuid = actListGuid;
				this.GetViews(viewGuid);

				//Email Column
				this.GetColumns(groupEmail.EmailColumnID);
				if (groupEmail.EmailColumnID.Length != 0)
				{
					ddlEmailColumn.SelectedValue = groupEmail.EmailColumnID;
				}
				else
				{
					ddlEmailColumn.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// If the hidden field came back with a value, the Check script ran, so the dropdowns
		/// follow it and 'false' also clears the view state flag. Otherwise the stored SelectEmail
		/// decides, the flag set by a list change forces the dropdowns on, and the checkbox and
		/// group selections are restored from the web part.
		/// </summary>
		private void RestoreSiteGroupControls()
		{
			// Must match the hidden field name in CreateChildControls and in the Check script.
			string strCheckLocation = this.UniqueID.Replace(":", "_") + "_IDCheckTemp";

			if ((Page.Request.Form[strCheckLocation] != null) && (Page.Request.Form[strCheckLocation].Length != 0))
			{
				// Convert.ToBoolean accepts "true" or "false" in any case; other text throws
				// FormatException, which ddlListSource_Load catches.
				if (Convert.ToBoolean(Page.Request.Form[strCheckLocation]))
				{
					ddlSourceList.Enabled = true;
					ddlViews.Enabled = true;
					ddlEmailColumn.Enabled = true;
				}
				else
				{
					ddlSourceList.Enabled = false;
					ddlViews.Enabled = false;
					ddlEmailColumn.Enabled = false;
                    ViewState["Check_ddlList"] = false;
				}
			}
			else
			{
                if (groupEmail.SelectEmail == false)
                {
                    ddlSourceList.Enabled = false;
                    ddlViews.Enabled = false;
                    ddlEmailColumn.Enabled = false;
                }
                else
                {
                    ddlSourceList.Enabled = true;
                    ddlViews.Enabled = true;
                    ddlEmailColumn.Enabled = true;
                }
				
				if (ViewState["Check_ddlList"] != null && Convert.ToBoolean(ViewState["Check_ddlList"])==true)
                {
                    ddlSourceList.Enabled = true;
                    ddlViews.Enabled = true;
                    ddlEmailColumn.Enabled = true;
                }
                chkEmailAddressFromList.Checked = groupEmail.SelectEmail;

				//Restore information of Site Groups
				if (chklstSiteGroup.Items.Count > 0)
				{
					// Each item is selected if its value or its text equals an entry: stored "4;7"
					// selects the items with value "4" or "7" and clears the rest.
					string[] strCheckedList = groupEmail.CheckListSiteGroupID.Split(';');
					for (int i = 0; i < chklstSiteGroup.Items.Count; i++)
					{
						bool isChecked = false;
						// With nothing stored, existing selections are left as they are.
						if (groupEmail.CheckListSiteGroupID != string.Empty)
						{
							for (int j = 0; j < strCheckedList.Length; j++)
							{
								if (chklstSiteGroup.Items[i].Value == strCheckedList[j] ||
									chklstSiteGroup.Items[i].Text == strCheckedList[j])
								{
									isChecked = true;
									break;
								}
							}

							chklstSiteGroup.Items[i].Selected = isChecked;
						}
					}
				}					
			}
		}

		private void RestoreEmailMessageAndTemplate()
		{
			// Email template
			this.strContentEditor = groupEmail.ContentEditorWebPartID;
			if (groupEmail.ContentEditorWebPartID.Length != 0)
				ddlEmailTemplate.SelectedValue = groupEmail.ContentEditorWebPartID;
			else
				ddlEmailTemplate.SelectedIndex = 0;

			// Email message and subject
			if (groupEmail.EmailSubject.Length == 0)
				txtEmailSubject.Text = "SharePoint site notification message";
			else
				txtEmailSubject.Text = groupEmail.EmailSubject;

			if (groupEmail.Message.Length == 0)
				txtMessageText.Text = "Contoso Group Email";
			else
				txtMessageText.Text = groupEmail.Message;			
		}

		private void RestoreServerNameAndEmialFrom()
		{
			// A false stored flag leads to the else branch, which checks the mail-client radio
			// instead.
			radioMailServer.Checked = groupEmail.UseMailServer;

			//Information of Email Server
			if (groupEmail.UseMailServer)
			{
				// Placeholder texts are used only when the stored values are empty; otherwise the
				// boxes keep the values RestoreServerNameAndNotificationEmail put in them.
				if (groupEmail.SmtpServerName == string.Empty)
				{
					txtSmtpServerName.Text = "Your SMTP Server";
				}
				if (groupEmail.NotificationEmailFrom == string.Empty)
				{
					txtNotificationEmailFrom.Text = "SysAdmin@yourdomain.com";
				}
			}
			else
			{
				radioMailClient.Checked = true;

				if (groupEmail.NotificationEmailFrom.Equals(string.Empty) == true)
					txtNotificationEmailFrom.Text = "SysAdmin@yourdomain.com";
				else
					txtNotificationEmailFrom.Text = groupEmail.NotificationEmailFrom;
			}
		}
		#endregion
	}
}
