/*
 * A SharePoint web part that lists directory accounts in a sortable HTML table and lets members of
 * a configured group edit, enable or disable, reset the password of, or delete one account at a
 * time. On each request OnLoad rebuilds the column names and the table holder, and checks group
 * membership. On a postback it splits __EVENTARGUMENT into a comma-separated command, acts on it
 * only if the first element matches the table tag, and then fills the table from the directory.
 * Render later reads the sorted rows and the SelectedUserID and ActionLevel fields set in OnLoad
 * to choose which rows and links to show. Every link posts back through __doPostBack with this
 * same argument format, so the command names and element counts in OnLoad and Render must stay in
 * step.
 */
using System;
using System.Data;
using System.Security;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Security.Permissions;
using System.Web;

using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.WebPartPages;

using GARDALIX.Common;

using System.DirectoryServices;


namespace GARDALIX.UserManager
{
    /// <summary>
    /// Web part whose fields are reset in OnLoad and then read in Render; nothing carries over
    /// between postbacks except the postback argument and the posted textbox values.
    /// </summary>
    [Guid("3322699d-067e-4e88-b04b-334d7b7f7b83")]
    public class UserManager : System.Web.UI.WebControls.WebParts.WebPart
    {

        #region Declarations

        /// <summary>
        /// Created in OnLoad from the ADAMConnectionString entry; GetUserListFromADAM, UpdateUser,
        /// ResetUserPassword, DeleteUser, OnLoad and Render all call through it.
        /// </summary>
        cUserManager UM;

        /// <summary>
        /// Column positions in the data table. ConstructUserTable adds the columns in exactly this
        /// order, so rows can be read by position. Max is the count (9) and sizes ColumnNames, so
        /// any new column must go before Max and be added at the matching position.
        /// </summary>
        enum INDEX
        {
            ID = 0,
            FIRSTNAME,
            LASTNAME,
            COMPANY,
            PHONE,
            REQUESTER,
            ENABLED,
            EXPIRE,
            ACTION,
            Max
        }

        /// <summary>
        /// Collects status messages, error text and action links as raw HTML and is rendered under
        /// the table; user-supplied parts are HtmlEncoded before they are appended.
        /// </summary>
        private Label DebugLabel;
        /// <summary>
        /// Holds the data table filled each request; its tag, set to "UM" in OnLoad, prefixes every
        /// postback argument built here and is compared with incoming ones.
        /// </summary>
        private WebPartTable WPT;

        //Textboxes used in editable column.
        private TextBox tbFirstName;
        private TextBox tbLastName;
        private TextBox tbPhone;
        private TextBox tbCompany;

        /// <summary>
        /// Account named in the current postback. When it is non-null, Render shows only the row
        /// whose ID matches it exactly (case-sensitive) and puts that row's menu in DebugLabel.
        /// </summary>
        private string SelectedUserID;
        /// <summary>
        /// Which menu Render builds for the selected row: root, modify or enable. Only the action
        /// command sets it, and any other value leaves the selected row without a menu.
        /// </summary>
        private string ActionLevel;
        /// <summary>
        /// Column names indexed by INDEX and filled in OnLoad; they serve as DataTable column names
        /// and as sort keys in the header links.
        /// </summary>
        private string[] ColumnNames;

        #endregion


        // Ticket #3432, this function impersonates an administrator account.  This is necessary because calls made directly to ADAM cannot be done by the ApplicationPool account.  Careful use to avoid breaking SharePoint is required.  Do not use this function
        // unless you know what you are doing.
        [DllImport("advapi32.dll")]
        private static extern bool RevertToSelf();

        public UserManager()
        {
            // Ticket #3787 change to avoid exception that renders the WebPart unusable when the page is exported.  
            this.ExportMode = WebPartExportMode.All;
        }

        #region User Interface

        /// <summary>
        /// Adds the four edit textboxes, with IDs named like the directory attributes they edit.
        /// They need to be in the control tree when posted values are processed, so that their Text
        /// holds what the user typed when OnLoad handles submitmods; Render shows them only in the
        /// modify row.
        /// </summary>
        protected override void CreateChildControls()
        {
            tbFirstName = new TextBox();
            tbFirstName.ID = "givenName";
            Controls.Add(tbFirstName);

            tbLastName = new TextBox();
            tbLastName.ID = "sn";
            Controls.Add(tbLastName);

            tbCompany = new TextBox();
            tbCompany.ID = "company";
            Controls.Add(tbCompany);

            tbPhone = new TextBox();
            tbPhone.ID = "telephoneNumber";
            Controls.Add(tbPhone);

            if (DebugLabel == null)
            {
                DebugLabel = new Label();
            }
            Controls.Add(DebugLabel);

 
        }

        //Ticket #3260
        protected override void OnLoad(EventArgs e)
        {
            // Handles one request in order: reset state, check membership, dispatch any postback
            // command, then fill the table. Example: the argument "UM,action,user1,root" gives tag
            // UM, command action, user user1 and level root.
            string ActionTag = null;
            string ActionCommand = null;
            bool DeleteResult;
            string UserName = null;
            string UserToReset = null;
            SelectedUserID = null;

            // Sized by INDEX.Max, giving nine slots.
            ColumnNames = new string[(int)INDEX.Max];

            DebugLabel = new Label();

            // If the ADAMConnectionString entry is absent, the indexer returns null and this line
            // throws.
            UM = new cUserManager(ConfigurationManager.ConnectionStrings["ADAMConnectionString"].ConnectionString);
            ColumnNames[(int)INDEX.ID] = "UserID";
            ColumnNames[(int)INDEX.FIRSTNAME] = "FirstName";
            ColumnNames[(int)INDEX.LASTNAME] = "LastName";
            ColumnNames[(int)INDEX.COMPANY] = "Company";
            ColumnNames[(int)INDEX.PHONE] = "Phone";
            ColumnNames[(int)INDEX.REQUESTER] = "Requester";
            ColumnNames[(int)INDEX.ENABLED] = "Enabled";
            ColumnNames[(int)INDEX.EXPIRE] = "Expire";
            ColumnNames[(int)INDEX.ACTION] = "Action";




            // Postbacks whose first element is not this tag are ignored, which keeps commands
            // meant for other parts on the page from acting here.
            WPT = new WebPartTable("UM");
 
            // Non-members get no command handling and no rows, because this return also skips
            // base.OnLoad and ConstructUserTable; Render then writes only the no-permission text.
            if (!IsUserManager())
            {
                return;
            }

            if (Page.IsPostBack)
            {
                // __EVENTARGUMENT holds the second argument passed to __doPostBack by the links
                // built in Render and in DebugLabel.
                string szEventRequest = Page.Request["__EVENTARGUMENT"];

                // The Cancel and back links post back an empty argument, so nothing is dispatched
                // and the plain list is shown again.
                if (szEventRequest.Length > 0)
                {
                    // [0] is the webpart tag, [1] is the action command.  Additional parameters depend on the action.
                    string[] aszEventArgs = szEventRequest.Split(",".ToCharArray());
                    // At least the tag and the command are needed. Each case then checks its exact
                    // element count, so a user name containing a comma makes an extra element and
                    // the command is ignored.
                    if (aszEventArgs.Length > 1)
                    {
                        ActionTag = aszEventArgs[0];
                        ActionCommand = aszEventArgs[1];

                        if (WPT.GetTag() == ActionTag)
                        {
                            switch (ActionCommand)
                            {
                                case "deleteuser":
                                    if (aszEventArgs.Length == 3)
                                    {
                                        UserName = aszEventArgs[2];
                                        SelectedUserID = UserName;

                                        // An invalid name adds no message, but SelectedUserID is
                                        // already set, so Render still narrows the table to that
                                        // name.
                                        if (UM.IsValidUsername(UserName))
                                        {
                                            DeleteResult = DeleteUser(UserName);
                                            // DeleteUser returns false on any exception, so the
                                            // error text names the user but not the cause.
                                            if (DeleteResult) { DebugLabel.Text = DebugLabel.Text + string.Format(Resources.UserDeletedResult,HttpUtility.HtmlEncode(UserName)); }
                                            else { DebugLabel.Text = DebugLabel.Text + string.Format(Resources.ErrorDeletingUserResult,HttpUtility.HtmlEncode(UserName)); }

                                            DebugLabel.Text = DebugLabel.Text + " | ";
                                            // The appended link posts back an empty argument and
                                            // returns to the full list.
                                            DebugLabel.Text = DebugLabel.Text + "<a href=\"javascript:__doPostBack('__Page','";
                                            DebugLabel.Text = DebugLabel.Text + "')\" style=\"color:#333333;\">"+Resources.SubmitVerb+"</a>";

                                        }
                                    }
                                    break;


                                case "enableuser":
                                    if (aszEventArgs.Length == 3)
                                    {
                                        UserName = aszEventArgs[2];
                                        SelectedUserID = UserName;

                                        if (UM.IsValidUsername(UserName))
                                        {
                                            // The toggle flips whichever state the account has;
                                            // the menu in Render labels the link Disable or Enable
                                            // from the state read on the previous request.
                                            UM.ToggleUserDisabledState(UserName);
                                            DebugLabel.Text = DebugLabel.Text + string.Format(Resources.ChangedEnableStateResult, HttpUtility.HtmlEncode(UserName));
 
                                            DebugLabel.Text = DebugLabel.Text + " | ";
                                            DebugLabel.Text = DebugLabel.Text + "<a href=\"javascript:__doPostBack('__Page','";
                                            DebugLabel.Text = DebugLabel.Text + "')\" style=\"color:#333333;\">" + Resources.SubmitVerb + "</a>";
                                        }
                                    }
                                    break;
                                case "resetpassword":
                                    if (aszEventArgs.Length == 3)
                                    {
                                        UserToReset = aszEventArgs[2];
                                        SelectedUserID = UserToReset;

                                        if (UM.IsValidUsername(UserToReset))
                                        {
                                            string sNewPassword;

                                            sNewPassword = ResetUserPassword(UserToReset);
                                            // Null means the reset failed. ResetUserPassword has
                                            // already appended the exception message, so only the
                                            // back link is added.
                                            if (sNewPassword != null)
                                            {
                                                // The password is encoded first and then wrapped in
                                                // bold tags, so the format receives ready-made HTML.
                                                sNewPassword = "<b>" + HttpUtility.HtmlEncode(sNewPassword) + "</b>";

                                                DebugLabel.Text = DebugLabel.Text + string.Format(Resources.ResetPasswordResult, HttpUtility.HtmlEncode(UserToReset), sNewPassword);
                                            }
                                            DebugLabel.Text = DebugLabel.Text + " | ";
                                            DebugLabel.Text = DebugLabel.Text + "<a href=\"javascript:__doPostBack('__Page','";
                                            DebugLabel.Text = DebugLabel.Text + "')\" style=\"color:#333333;\">" + Resources.SubmitVerb + "</a>";
                                        }
                                    }
                                    break;
                                // Only records the user and the menu level; Render builds the
                                // menu. Example: "UM,action,user1,modify" sets SelectedUserID to
                                // user1 and ActionLevel to modify.
                                case "action":
                                    if (aszEventArgs.Length == 4)
                                    {
                                        SelectedUserID = aszEventArgs[2];
                                        ActionLevel = aszEventArgs[3];

                                    }
                                    break;

                                case "submitmods":
                                    if (aszEventArgs.Length == 3)
                                    {
                                        // The textboxes now hold the posted values, because they
                                        // were added to the control tree in CreateChildControls.
                                        UserName = aszEventArgs[2];
                                        SelectedUserID = UserName;

                                        if (UM.IsValidUsername(UserName))
                                        {

                                            // Values are stored as typed; for example, "A&B" is
                                            // saved as "A&B". Render encodes them when it shows
                                            // them.
                                            if (UpdateUser(UserName, tbFirstName.Text, tbLastName.Text, tbCompany.Text, tbPhone.Text)) 
                                            {   
                                                // When the update fails, UpdateUser has already
                                                // written the error and a link back to the modify
                                                // view, so nothing is added here.
                                                DebugLabel.Text = DebugLabel.Text + string.Format(Resources.UpdatedUser,HttpUtility.HtmlEncode(UserName));

                                                DebugLabel.Text = DebugLabel.Text + " | ";
                                                DebugLabel.Text = DebugLabel.Text + "<a href=\"javascript:__doPostBack('__Page','";
                                                DebugLabel.Text = DebugLabel.Text + "')\" style=\"color:#333333;\">"+Resources.SubmitVerb+"</a>";
                                            }
                                        }
                                    }
                                    break;

                                // Expects tag, sort, column and order; both values are passed to
                                // WPT as received.
                                case "sort":
                                    if (aszEventArgs.Length == 4)
                                    {
                                        WPT.SetSortColumn(aszEventArgs[2]);
                                        WPT.SetSortOrder(aszEventArgs[3]);
                                    }

                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }               
            }
            else
            {
                // base.OnLoad runs only on the first request; postbacks skip it.
                base.OnLoad(e);
            }
            // Runs after the command has been handled, so the table shows the directory state
            // after any delete, toggle or update.
            ConstructUserTable();
        }

        /// <summary>
        /// Adds nine string columns in INDEX order, with UserID as primary key, and then fills the
        /// rows. The order matters because Render and GetUserListFromADAM index rows by position.
        /// </summary>
        protected void ConstructUserTable()
        {
            DataColumn[] MyPrimaryKeyColumns = new DataColumn[1];
            MyPrimaryKeyColumns[0] = new DataColumn(ColumnNames[(int)INDEX.ID], typeof(System.String));
            WPT.GetTable().Columns.Add(MyPrimaryKeyColumns[0]);
            // With this key, a duplicate account name makes Rows.Add throw; the catch in
            // GetUserListFromADAM shows the message and no further rows are added.
            WPT.GetTable().PrimaryKey = MyPrimaryKeyColumns;

            DataColumn column;
            column = new DataColumn(ColumnNames[(int)INDEX.FIRSTNAME], typeof(System.String));
            WPT.GetTable().Columns.Add(column);

            column = new DataColumn(ColumnNames[(int)INDEX.LASTNAME], typeof(System.String));
            WPT.GetTable().Columns.Add(column);

            column = new DataColumn(ColumnNames[(int)INDEX.COMPANY], typeof(System.String));
            WPT.GetTable().Columns.Add(column);

            column = new DataColumn(ColumnNames[(int)INDEX.PHONE], typeof(System.String));
            WPT.GetTable().Columns.Add(column);

            column = new DataColumn(ColumnNames[(int)INDEX.REQUESTER], typeof(System.String));
            WPT.GetTable().Columns.Add(column);

            column = new DataColumn(ColumnNames[(int)INDEX.ENABLED], typeof(System.String));
            WPT.GetTable().Columns.Add(column);

            column = new DataColumn(ColumnNames[(int)INDEX.EXPIRE], typeof(System.String));
            WPT.GetTable().Columns.Add(column);

            column = new DataColumn(ColumnNames[(int)INDEX.ACTION], typeof(System.String));
            WPT.GetTable().Columns.Add(column);

            GetUserListFromADAM(WPT.GetTable());
        }


        /// <summary>
        /// Writes a header of sort links, then one row per sorted record, then DebugLabel in a
        /// final row. When SelectedUserID is set, every other row is skipped and the selected row's
        /// menu goes into DebugLabel instead of its Action cell.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // Checked again because OnLoad returned early for non-members and left the table
            // empty.
            if (!IsUserManager())
            {
                writer.Write(Resources.NoPermissions);
                return;
            }
            writer.Write("<table border=\"0\" width=\"100%\" class=\"ms-authoringcontrols\">");
            writer.Write("<tr class=\"grid-header\" align=\"left\" style=\"color:White;background-color:#5D7B9D;font-weight:bold;\">");
            writer.Write("<th>" + WPT.SortLink(ColumnNames[(int)INDEX.ID],Resources.IDColumnHeader) + "</th>");
            writer.Write("<th>" + WPT.SortLink(ColumnNames[(int)INDEX.FIRSTNAME],Resources.FirstNameColumnHeader) + "</th>");
            writer.Write("<th>" + WPT.SortLink(ColumnNames[(int)INDEX.LASTNAME],Resources.LastNameColumnHeader) + "</th>");
            writer.Write("<th>" + WPT.SortLink(ColumnNames[(int)INDEX.COMPANY],Resources.CompanyColumnHeader) + "</th>");
            writer.Write("<th>" + WPT.SortLink(ColumnNames[(int)INDEX.PHONE],Resources.PhoneColumnHeader) + "</th>");
            writer.Write("<th>" + WPT.SortLink(ColumnNames[(int)INDEX.REQUESTER],Resources.RequesterColumnHeader) + "</th>");
            writer.Write("<th>" + WPT.SortLink(ColumnNames[(int)INDEX.ENABLED],Resources.EnabledColumnHeader) + "</th>");
            writer.Write("<th>" + WPT.SortLink(ColumnNames[(int)INDEX.EXPIRE],Resources.ExpireColumnHeader) + "</th>");
            writer.Write("<th>" + WPT.SortLink(ColumnNames[(int)INDEX.ACTION],Resources.ActionColumnHeader) + "</th>");
            writer.Write("</tr>");

            string sUser, sFirstName, sLastName, sCompany, sPhone, sRequester;
            bool bEnabled;
            string sEnabled;
            // Rows come back from WPT in the order set by the last sort postback.
            DataRow[] MyRows = WPT.GetSortedRows(null);
            foreach (DataRow MyDataRow in MyRows)
            {
                string sAction = null;
                bool bEdit = false;
                bool bExpire = false;

                // Cells are read by INDEX position; a DBNull cell left by a missing attribute
                // becomes an empty string through ToString.
                sUser = MyDataRow[(int)INDEX.ID].ToString().Trim();
                sFirstName = MyDataRow[(int)INDEX.FIRSTNAME].ToString().Trim();
                sLastName = MyDataRow[(int)INDEX.LASTNAME].ToString().Trim();
                sCompany = MyDataRow[(int)INDEX.COMPANY].ToString().Trim();
                sPhone = MyDataRow[(int)INDEX.PHONE].ToString().Trim();
                sRequester = MyDataRow[(int)INDEX.REQUESTER].ToString().Trim();
                sEnabled = MyDataRow[(int)INDEX.ENABLED].ToString().Trim();
                // One membership lookup per row; for an unknown name GetUser returns null, and
                // that null is what PasswordExpired receives.
                MembershipUser user = Membership.GetUser(sUser);
                bExpire = UM.PasswordExpired(user);

                // Compared with the literal "Disabled", while GetUserListFromADAM stores
                // Resources.DisabledState. The two texts must match, or every account shows as
                // enabled.
                if (sEnabled == "Disabled")
                {
                    bEnabled = false;
                }
                else
                {
                    bEnabled = true;
                }





                if (sUser == SelectedUserID)  // Handles the case where we want to edit the selected user.
                {
                    // root offers Modify, Reset password, Delete, Toggle and Cancel. modify shows
                    // the textboxes with Submit and Cancel. enable shows a Disable or Enable link,
                    // chosen from the current state, plus Cancel.
                    switch (ActionLevel)
                    {
                        case "root":
                            // Each link carries tag, command, user and, for action, a level. The
                            // user is HtmlEncoded for the attribute, so a&b is written as a&amp;b,
                            // and the browser decodes it back before the script runs.
                            sAction = sAction + "<a href=\"javascript:__doPostBack('__Page','" + WPT.GetTag() + ",";
                            sAction = sAction + "action," + HttpUtility.HtmlEncode(sUser) + ",modify";
                            sAction = sAction + "')\" style=\"color:#333333;\">"+Resources.ModifyVerb+"</a>";
                            sAction = sAction + " | ";
                            sAction = sAction + "<a href=\"javascript:__doPostBack('__Page','" + WPT.GetTag() + ",";
                            sAction = sAction + "resetpassword," + HttpUtility.HtmlEncode(sUser);
                            sAction = sAction + "')\" style=\"color:#333333;\">" + Resources.ResetPasswordVerb + "</a>";
                            sAction = sAction + " | ";

                            sAction = sAction + "<a href=\"javascript:__doPostBack('__Page','" + WPT.GetTag() + ",";
                            // Delete posts back at once; no confirmation step is rendered.
                            sAction = sAction + "deleteuser," + HttpUtility.HtmlEncode(sUser);
                            sAction = sAction + "')\" style=\"color:#333333;\">" + Resources.DeleteVerb + "</a>";

                            sAction = sAction + " | ";

                            sAction = sAction + "<a href=\"javascript:__doPostBack('__Page','" + WPT.GetTag() + ",";
                            sAction = sAction + "action," + HttpUtility.HtmlEncode(sUser) + ",enable";
                            sAction = sAction + "')\" style=\"color:#333333;\">" + Resources.ToggleVerb + "</a>";

                            sAction = sAction + " | ";

                            sAction = sAction + "<a href=\"javascript:__doPostBack('__Page','";
                            sAction = sAction + "')\" style=\"color:#333333;\">" + Resources.CancelVerb + "</a>";

                            DebugLabel.Text = DebugLabel.Text + sAction;

                            break;

                        case "modify":
                            // This line copies the EditBox values into the TextBoxes.
                            tbFirstName.Text = sFirstName;
                            tbLastName.Text = sLastName;
                            tbPhone.Text = sPhone;
                            tbCompany.Text = sCompany;

                            // bEdit makes the row writer output the textboxes instead of text.
                            // Their values were just copied from the row, so the form opens with
                            // the current directory values.
                            bEdit = true;
                            sAction = sAction + "<a href=\"javascript:__doPostBack('__Page','" + WPT.GetTag() + ",";
                            sAction = sAction + "submitmods," + HttpUtility.HtmlEncode(sUser);
                            sAction = sAction + "')\" style=\"color:#333333;\">" + Resources.SubmitVerb + "</a> ";
                            sAction = sAction + " | ";
                            sAction = sAction + "<a href=\"javascript:__doPostBack('__Page','";
                            sAction = sAction + "')\" style=\"color:#333333;\">" + Resources.CancelVerb + "</a>";
                            DebugLabel.Text = DebugLabel.Text + sAction;
                            break;

                        case "enable":
                            sAction = sAction + "<a href=\"javascript:__doPostBack('__Page','" + WPT.GetTag() + ",";
                            sAction = sAction + "enableuser," + HttpUtility.HtmlEncode(sUser);
                            sAction = sAction + "')\" style=\"color:#333333;\">";

                            // The link offers the opposite of the current state: an enabled
                            // account gets Disable.
                            if (bEnabled)
                            {
                                sAction = sAction + Resources.DisableVerb + "</a>";
                            }
                            else
                            {
                                sAction = sAction + Resources.EnableVerb + "</a>";
                            }
                            sAction = sAction + " | ";
                            sAction = sAction + "<a href=\"javascript:__doPostBack('__Page','";
                            sAction = sAction + "')\" style=\"color:#333333;\">" + Resources.CancelVerb + "</a>";

                            DebugLabel.Text = DebugLabel.Text + sAction;

                            break;

                        default:
                            break;
                    }
                    // The selected row's Action cell stays empty because its menu has already gone
                    // into DebugLabel below the table.
                    sAction = "";
                }
                else
                {
                    // Unselected rows get a single Take action link that opens the root menu for
                    // that user.
                    sAction = "<a href=\"javascript:__doPostBack('__Page','" + WPT.GetTag() + ",";
                    sAction = sAction + "action," + HttpUtility.HtmlEncode(sUser) + ",root";
                    sAction = sAction + "')\" style=\"color:#333333;\">" + Resources.TakeActionVerb + "</a>";
                }



                if (SelectedUserID != null) // Pass up rows when displaying for the edit view.
                {
                    if (sUser != SelectedUserID)
                    {
                        continue;
                    }
                }

                writer.Write("<tr>");
                writer.Write("<td>" + HttpUtility.HtmlEncode(sUser) + "</td>");
                if (bEdit)
                {
                    // Same order as the columns (first, last, company, phone), so the editable
                    // cells line up with the header.
                    this.OutputTextbox(tbFirstName, writer);
                    this.OutputTextbox(tbLastName, writer);
                    this.OutputTextbox(tbCompany, writer);
                    this.OutputTextbox(tbPhone, writer);
                }
                else
                {
                    writer.Write("<td>" + HttpUtility.HtmlEncode(sFirstName) + "</td>");
                    writer.Write("<td>" + HttpUtility.HtmlEncode(sLastName) + "</td>");
                    writer.Write("<td>" + HttpUtility.HtmlEncode(sCompany) + "</td>");
                    writer.Write("<td>" + HttpUtility.HtmlEncode(sPhone) + "</td>");
                }

                writer.Write("<td>" + HttpUtility.HtmlEncode(sRequester) + "</td>");

                // X marks an enabled account; the next cell marks an expired password the same
                // way.
                if (bEnabled)
                {
                    writer.Write("<td align=center>X</td>");
                }
                else
                {
                    writer.Write("<td> </td>");
                }

                if (bExpire)
                {
                    writer.Write("<td align=center>X</td>");
                }
                else // Ticket #3260
                {
                    writer.Write("<td></td>");
                }

                writer.Write("<td>" + sAction + "</td>");

                writer.Write("</tr>");
            }
            writer.Write("<tr><td colspan=7>");
            // The label's Text is written as HTML, so messages and links gathered during OnLoad
            // and this render appear after all rows.
            DebugLabel.RenderControl(writer);
            writer.Write("</td></tr>");
            writer.Write("</table>");
        }

        /// <summary>
        /// Sets size and style on every call, then wraps the textbox in a table cell; MaxLength 25
        /// is emitted as the input's maxlength attribute.
        /// </summary>
        public void OutputTextbox(TextBox tb, HtmlTextWriter w)
        {
            tb.MaxLength = 25;
            tb.Columns = 12;
            tb.CssClass = "ms-authoringcontrols";
            w.Write("<td>");
            tb.RenderControl(w);
            w.Write("</td>");
        }

        #endregion

        #region ADAM Methods 

        /// <summary>
        /// Checks the fields in order and stops at the first empty one. For example, an empty
        /// company with everything else filled throws CompanyError. A value of spaces only is not
        /// empty and passes. Any exception, including these checks, appends its message and a link
        /// back to the modify view, and the method returns false.
        /// </summary>
        private bool UpdateUser(string user, string givenName, string sn, string company, string telephoneNumber)
        {
            bool bResult = false;

            try
            {
                if (givenName == "")
                {
                    throw new Exception(Resources.FirstNameError);

                }
                else if (sn == "")
                {
                    throw new Exception(Resources.LastNameError);
                }
                else if (company == "")
                {
                    throw new Exception(Resources.CompanyError);
                }
                else if (telephoneNumber == "")
                {
                    throw new Exception(Resources.PhoneError);
                }
                else
                {

                    // Looks up the membership user by name and passes it to SetProfileInformation
                    // together with the four values.
                    MembershipUser membershipUser = Membership.GetUser(user);

                    UM.SetProfileInformation(membershipUser, company, givenName, sn, telephoneNumber);
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                DebugLabel.Text = DebugLabel.Text + ex.Message;
                DebugLabel.Text = DebugLabel.Text + " | ";
                // The link reopens the modify view, where Render refills the textboxes from the
                // directory, so the rejected input is not kept.
                DebugLabel.Text = DebugLabel.Text + "<a href=\"javascript:__doPostBack('__Page','" + WPT.GetTag() + ",";
                DebugLabel.Text = DebugLabel.Text + "action," + HttpUtility.HtmlEncode(user) + ",modify";
                DebugLabel.Text = DebugLabel.Text + "')\" style=\"color:#333333;\">";
                DebugLabel.Text = DebugLabel.Text + Resources.SubmitVerb;
                DebugLabel.Text = DebugLabel.Text + "</a>";
            }
            return bResult;
        }


        /// <summary>
        /// Reads every entry returned by UM.FindAllUsers into dt, one row per entry, while running
        /// as the process identity. It saves the current identity, drops the thread's impersonation
        /// with RevertToSelf, and restores the saved identity in finally. Any exception stops the
        /// loop, keeps the rows already added and shows its message.
        /// </summary>
        public void GetUserListFromADAM(DataTable dt)
        {
            DataRow row;
            SearchResult result;

            SearchResultCollection results = null;
            bool Impersonating = false;
            WindowsIdentity UserIdentity = null;
            try
            {
                UserIdentity = WindowsIdentity.GetCurrent();
                RevertToSelf();
                // Set once RevertToSelf has been called, so finally restores the saved identity
                // only after impersonation was dropped.
                Impersonating = true;

                // Impersonates the identity now in effect after the revert, that is, the process
                // account.
                WindowsIdentity.GetCurrent().Impersonate();

                results = UM.FindAllUsers();

                for (int i = 0; i < results.Count; i++)
                {
                    result = results[i];
                    row = dt.NewRow();

                    using (DirectoryEntry MyDirectoryEntry = result.GetDirectoryEntry())
                    {
                        // Name is the relative name, such as CN=user1; Substring(3) drops the
                        // three-character prefix and leaves user1.
                        row[(int)INDEX.ID] = MyDirectoryEntry.Name.Substring(3);

                        // Only the text false, in any case, counts as enabled; any other value is
                        // shown as disabled.
                        if (MyDirectoryEntry.Properties["msDS-UserAccountDisabled"].Value.ToString().ToLower() == "false")
                        {
                            row[(int)INDEX.ENABLED] = Resources.EnabledState;
                        }
                        else
                        {
                            row[(int)INDEX.ENABLED] = Resources.DisabledState;
                        }

                        // A missing attribute leaves its cell as DBNull, which Render shows as
                        // empty.
                        if (MyDirectoryEntry.Properties["givenName"].Value != null) { row[(int)INDEX.FIRSTNAME] = MyDirectoryEntry.Properties["givenName"].Value.ToString(); }
                        if (MyDirectoryEntry.Properties["sn"].Value != null) { row[(int)INDEX.LASTNAME] = MyDirectoryEntry.Properties["sn"].Value.ToString(); }
                        if (MyDirectoryEntry.Properties["company"].Value != null) { row[(int)INDEX.COMPANY] = MyDirectoryEntry.Properties["company"].Value.ToString(); }
                        if (MyDirectoryEntry.Properties["telephoneNumber"].Value != null) { row[(int)INDEX.PHONE] = MyDirectoryEntry.Properties["telephoneNumber"].Value.ToString(); }
                        // The Requester column is filled from the eatmuRequester attribute.
                        if (MyDirectoryEntry.Properties["eatmuRequester"].Value != null) { row[(int)INDEX.REQUESTER] = MyDirectoryEntry.Properties["eatmuRequester"].Value.ToString(); }

                        dt.Rows.Add(row);
                    }
                }

            }
            catch (Exception ex)
            {
                DebugLabel.Text += ex.Message;
            }
            finally
            {
                if (Impersonating)
                {
                    // Returns the thread to the identity captured before RevertToSelf.
                    if (UserIdentity != null) { UserIdentity.Impersonate(); }
                }
                if (results != null)
                {
                    // Disposes the search results whether or not the loop finished.
                    results.Dispose();
                }
            }



            return;
        }


        /// <summary>
        /// Resets user password to a system defined random value.
        /// </summary>
        /// <param name="Username">Username.</param>
        /// <returns>New password.</returns>

        public string ResetUserPassword(string Username)
        {
            // Returns null when the reset throws, after appending the message. OnLoad uses the
            // null to skip the success text.
            string NewPassword = null;
            try
            {
                NewPassword = UM.ResetPassword(Username);
            }
            catch (Exception ex)
            {
                DebugLabel.Text = DebugLabel.Text + ex.Message;
            }

            return NewPassword;
        }
 

        /// <summary>
        /// Deletes user from datasource.
        /// </summary>
        /// <param name="Username">User name to be deleted.</param>

        public bool DeleteUser(string Username)
        {
            // Any exception is swallowed and reported as false. The caller then shows a generic
            // error with the user name, not the exception text.
            try
            {
                UM.DeleteUser(Username);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// Asserts if SharePoint user is in User Management group.
        /// </summary>
        /// <returns>true if user is a member of User Management group.</returns>
        private bool IsUserManager()
        {
            // Called from OnLoad and Render, both after OnLoad has created WPT. It passes the
            // current SharePoint user and the configuration key UserManagementGroup to WPT.
            SPWeb web = Microsoft.SharePoint.WebControls.SPControl.GetContextWeb(Context);
            return WPT.IsUserInConfigGroup(web.CurrentUser, "UserManagementGroup");
        }

        #endregion

    }
}
