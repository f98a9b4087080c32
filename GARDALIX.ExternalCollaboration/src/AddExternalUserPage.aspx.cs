/*
 * Lets a site administrator add an external account: look up an email-style username in the
 * membership store, create it if absent, notify by email, then grant it a group or role on the
 * site collection's root web. Page_Load gates the page on admin rights and decides each request
 * whether approval workflow is on, which controls whether new accounts start approved and who gets
 * the email. lnkProvision_Click creates the account and then calls PrepareEmail before SendEmail,
 * since the send reads the subject and body those fields hold. btnGrantPermission_Click runs last,
 * once the lookup or provisioning step has enabled its button.
 */
using System;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint;


using System.Security.Principal;
using System.DirectoryServices;
using System.Web.Security;
using System.Web.UI.WebControls;
using GARDALIX.Common;
using System.Net.Mail;

namespace GARDALIX.ExternalCollaboration
{
    public class AddExternalUserPage : LayoutsPageBase
    {
        /// <summary>
        /// Reads settings from the "Config" area: the approver group name, the management site URL
        /// and the sender address.
        /// </summary>
        SqlManager SqlM = new SqlManager();
		/// <summary>
		/// Used by SendEmail to find the directory entry of a newly provisioned user.
		/// </summary>
		protected cUserManager UM = new cUserManager(System.Configuration.ConfigurationManager.ConnectionStrings["ADAMConnectionString"].ConnectionString);
        protected SPHelper SPH = new SPHelper();
        protected TextBox tbUsername;
        protected ImageButton btnLookup;
        protected Label lblLookupResult;
        protected LinkButton lnkProvision;
        protected Label lblProvision;
        /// <summary>
        /// Set only in lnkProvision_Click and read by PrepareEmail within the same request; page
        /// fields start fresh on each postback, so it holds nothing on later requests.
        /// </summary>
        protected string Password;
        protected Label lblPermission;
        protected RadioButton radAddToGroup;
        protected RadioButton radAddToRole;
        protected Button btnAddAndEmail;
        protected CheckBoxList cblRoles;
        protected DropDownList ddlGroups;
        protected string EmailBody;
        protected string EmailSubject;
        /// <summary>
        /// Recomputed in every Page_Load from the approver setting, so the default only matters
        /// before Page_Load runs.
        /// </summary>
        protected bool bWorkFlowEnabled = true;

        // Membership related overrides (as per http://technet.microsoft.com/en-us/library/ff648195.aspx#_09Toc218856921)
        [System.Runtime.InteropServices.DllImport("advapi32.DLL", SetLastError = true)]
        private static extern int RevertToSelf();

		/// <summary>
		/// Checks the typed username and switches the page between the "grant permissions" state
		/// for an existing account and the "provision" state for an unknown one.
		/// </summary>
		public void btnLookup_Click(object sender, EventArgs e)
		{
			lnkProvision.Visible = false;  
			lblProvision.Text = null;
            cUserManager um = new cUserManager();
            // A malformed name stops here, before any membership lookup.
            if(!um.IsValidUsername(tbUsername.Text))
            {
                lblLookupResult.Text = Resources.aeuNotValidEmailAddressText;
                return;
            }
            WindowsIdentity wi = null;
            bool ImpersonationSucceeded = false;
            try
            {
                // Membership.GetUser returns null when no such user exists, which selects the
                // provisioning branch.
                if (System.Web.Security.Membership.GetUser(tbUsername.Text) != null)
                {
                    lblLookupResult.Text = String.Format(Resources.aeuUserExistsText, System.Web.HttpUtility.HtmlEncode(tbUsername.Text));
                    lblProvision.Text += "<br>" + Resources.aeuPermissionsLabel;
                    radAddToGroup.Enabled = true;
                    radAddToRole.Enabled = true;
                    // Syncs the group list and role list enabled state with the currently chosen
                    // radio button.
                    radRoleGroup_OnClick(sender, e);
                    btnAddAndEmail.Enabled = true;
                }
                else
                {
                    lblLookupResult.Text = String.Format(Resources.aeuUserNotFoundText, System.Web.HttpUtility.HtmlEncode(tbUsername.Text)) + "<br>";
                    radAddToGroup.Enabled = false;
                    radAddToRole.Enabled = false;
                    btnAddAndEmail.Enabled = false;
                    lnkProvision.Visible = true;
                }
            }
            catch (Exception exception)
            {
                // Lookup errors are shown on the page after whatever result text is already there.
                lblLookupResult.Text += exception.Message;
            }
            finally
            {
                if (wi != null && ImpersonationSucceeded == true) wi.Impersonate();
            }
		}

        /// <summary>
        /// Exactly one of the two targets is editable: the group dropdown when "add to group" is
        /// checked, the role checklist otherwise.
        /// </summary>
        public void radRoleGroup_OnClick(object sender, EventArgs e)
        {
            if (radAddToGroup.Checked == true)
            {
                ddlGroups.Enabled = true;
                cblRoles.Enabled = false;
            }
            else
            {
                ddlGroups.Enabled = false;
                cblRoles.Enabled = true;
            }
        }


        public void lnkProvision_Click(object sender, EventArgs e)
		{
            // GeneratePassword(9, 2) yields nine characters with at least two non-alphanumeric
            // ones; this value is the account password and, without workflow, is mailed to the
            // user.
            Password = System.Web.Security.Membership.GeneratePassword(9, 2);
            try
            {
                // Validation is repeated because this handler runs on its own postback,
                // independent of the lookup.
                cUserManager um = new cUserManager(System.Configuration.ConfigurationManager.ConnectionStrings["ADAMConnectionString"].ConnectionString);
                if (!um.IsValidUsername(tbUsername.Text))
                {
                    throw new SystemException(Resources.aeuNotValidEmailAddressText);
                }
                MembershipCreateStatus status;
                WindowsIdentity wi = null;
                bool ImpersonationSucceeded = false;
                MembershipUser user;
                try
                {
                    // Let's revert the current applciation pool context, in order for the provider to be able to 
                    // access the AD application instance.
                    wi = WindowsIdentity.GetCurrent();
                    // The thread's identity is saved in wi first so the finally block can restore
                    // it after creation.
                    RevertToSelf();
                    ImpersonationSucceeded = true;
					WindowsIdentity.GetCurrent().Impersonate();   // This is to support the specific location of the GARDALIXMembership Provider's membership assembly when the application is under SSL
    				// The username doubles as the email address, and the security answer is a
    				// second random password. isApproved is !bWorkFlowEnabled, so with workflow on
    				// the account is created unapproved.
    				user = System.Web.Security.Membership.CreateUser(tbUsername.Text, Password, tbUsername.Text, "[change the secret question]", System.Web.Security.Membership.GeneratePassword(9, 2), !bWorkFlowEnabled, out status);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (wi != null && ImpersonationSucceeded == true) wi.Impersonate();
                }
                // A non-success status becomes an exception so the outer catch shows its message
                // and skips the email and permission steps.
                if (status != MembershipCreateStatus.Success)
                {
                    throw new MembershipCreateUserException(status);
                }
                // The provisioner is recorded by email, falling back to the display name when the
                // current user has no email.
                string CurrentUsername = Microsoft.SharePoint.SPContext.Current.Web.CurrentUser.Email;
                if (CurrentUsername == "" || CurrentUsername == null)
                {
                    CurrentUsername = Microsoft.SharePoint.SPContext.Current.Web.CurrentUser.Name;
                }
                um.SetProvisioner(tbUsername.Text, CurrentUsername);
            }
            catch (Exception ex)
            {
                lblProvision.Text += ex.Message;
                return;
            }
			// With workflow on no "registered" text is set here; SendEmail adds the approval
			// notice instead.
			if (!bWorkFlowEnabled)
			{
				lblProvision.Text = String.Format(Resources.aeuUserRegisteredText, System.Web.HttpUtility.HtmlEncode(tbUsername.Text)) + "<br>\n";
			}
            radAddToGroup.Enabled = true;
            radAddToRole.Enabled = true;
            btnAddAndEmail.Enabled = true;
            radRoleGroup_OnClick(sender, e);
            lnkProvision.Visible = false;
            lblLookupResult.Text = null;
            // PrepareEmail must run first because SendEmail uses the EmailSubject and EmailBody it
            // sets.
            PrepareEmail();
            SendEmail();
		}

        /// <summary>
        /// Runs on every request, including postbacks, so the admin check and workflow flag are
        /// always current.
        /// </summary>
        protected void Page_Load()
        {
            SPWeb CurrentWeb = SPContext.Current.Web;
            if (!SPH.IsAdmin(CurrentWeb))
            {
                cblRoles.Enabled = false;
                ddlGroups.Enabled = false;
                btnAddAndEmail.Enabled = false;
                btnLookup.Enabled = false;
                tbUsername.Enabled = false;
                radAddToGroup.Enabled = false;
                radAddToRole.Enabled = false;
                // Response.Redirect ends the response, so the rest of Page_Load does not run for
                // non-admins.
                Response.Redirect("/_layouts/AccessDenied.aspx");
            }
            // An absent or empty approver group name turns workflow off.
            if (SqlM.GetEntry("Config", "UACWorkflowApprovers") == null ||SqlM.GetEntry("Config", "UACWorkflowApprovers") == "")
            {
                bWorkFlowEnabled = false;
            }
            else
            {
                bWorkFlowEnabled = true;
            }

            // Lists are bound only on first load so postbacks keep the user's selections.
            if (!Page.IsPostBack)
            {
                ConstructPermissions();
            }
        }

        /// <summary>
        /// Fills the role checklist and group dropdown with the names of the current web's role
        /// definitions and groups. The grant handler matches these names against the root web's
        /// collections.
        /// </summary>
        protected void ConstructPermissions()
        {
            SPWeb CurrentWeb = Microsoft.SharePoint.SPContext.Current.Web;
            int Count = 0;
            // The arrays are sized from the collection counts, and Count walks each array from
            // index 0.
            string[] RolesArray = new string[CurrentWeb.RoleDefinitions.Count];
            foreach (SPRoleDefinition WebRoleDefinition in CurrentWeb.RoleDefinitions)
            {
                RolesArray[Count++] = WebRoleDefinition.Name;
            }
            cblRoles.DataSource = RolesArray;
            cblRoles.DataBind();
            Count = 0;
            string[] GroupArray = new string[CurrentWeb.Groups.Count];
            foreach (SPGroup WebGroup in CurrentWeb.Groups)
            {
                GroupArray[Count++] = WebGroup.Name;
            }
            ddlGroups.DataSource = GroupArray;
            ddlGroups.DataBind();
        }

        /// <summary>
        /// With workflow the body names the requester, the new username and the management URL;
        /// without it, the username and generated password. The body is appended to, not replaced.
        /// </summary>
        protected void PrepareEmail()
        {
            if (bWorkFlowEnabled)
            {
                EmailSubject = Resources.aeuWorkflowEmailSubjectText;
                EmailBody += String.Format(Resources.aeuWorkflowEmailBodyText, Web.CurrentUser.Name, System.Web.HttpUtility.HtmlEncode(tbUsername.Text), SqlM.GetEntry("Config", "ManagementURL"));
            }
            else
            {
                EmailSubject = Resources.aeuNoWorkflowEmailSubjectText;
                EmailBody += String.Format(Resources.aeuNoWorkflowEmailBodyText, System.Web.HttpUtility.HtmlEncode(tbUsername.Text), Password);

            }
        }


		/// <summary>
		/// Sends the prepared message under the process identity, then restores the saved identity
		/// and disposes the message in finally.
		/// </summary>
		protected void SendEmail()
		{
			MailMessage message = new MailMessage();
            WindowsIdentity wi = null;
            bool ImpersonationSucceeded = false;
            try
            {
                wi = WindowsIdentity.GetCurrent();
                RevertToSelf();
                ImpersonationSucceeded = true;
                WindowsIdentity.GetCurrent().Impersonate();   // This is to support the specific location of the GARDALIXMembership Provider's membership assembly when the application is under SSL
                {
                    // Add the mail recipients
                    if (!bWorkFlowEnabled)
                    {
                        // Without workflow the new user is the sole recipient.
                        message.To.Add(new MailAddress(tbUsername.Text));
                    }
                    else
                    {
                        SPGroup UACGroup = null;
                        // With workflow the approver group is read from the site at the management
                        // URL, and only its members with a non-empty email are added.
                        using (SPSite site = new SPSite(SqlM.GetEntry("Config", "ManagementURL")))
                        {
                            using (SPWeb web = site.OpenWeb())
                            {
                                UACGroup = web.SiteGroups[SqlM.GetEntry("Config", "UACWorkflowApprovers")];
                            }
                        }
                        foreach (SPUser user in UACGroup.Users)
                        {
                            if ((user.Email != null) && (user.Email != ""))
                            {
                                message.To.Add(new MailAddress(user.Email));
                            }
                        }
                    }
                    message.From = new MailAddress(SqlM.GetEntry("Config", "eMailSource"));
                    message.Subject = EmailSubject;
                    message.Body = EmailBody;
                    // Send the message.
                    using (SmtpClient client = new SmtpClient())
                    {
                        client.Send(message);
                    }
                    if (bWorkFlowEnabled)
                    {
                        lblProvision.Text += Resources.aeuAdminMustApproveText;
                    }
                    else
                    {
						lblProvision.Text += Resources.aeuSelectPermissionsText;
						// Only the no-workflow path marks the directory entry with
						// eatmuPwdGenerated = true and commits it before disposing it.
						DirectoryEntry User = UM.FindUser(tbUsername.Text);
						User.Properties["eatmuPwdGenerated"].Value = true;
						User.CommitChanges();
						User.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // A send or directory failure is shown on the page; the account created earlier
                // stays in place.
                lblProvision.Text += ex.Message;
            }
            finally
            {
                if (wi != null && ImpersonationSucceeded == true) wi.Impersonate();
                message.Dispose();
            }
		}

        /// <summary>
        /// Gives the account access: it first ensures a site user for the name, then either adds it
        /// to the chosen group or binds the checked roles on the root web.
        /// </summary>
        protected void btnGrantPermission_Click(object sender, EventArgs e)
        {
            try
            {
                string RedirectUrl = null;
                SPUser NewUser = null;
                SPWeb web = Microsoft.SharePoint.SPContext.Current.Web;

                // Create the user.
                SPSecurity.RunWithElevatedPrivileges(delegate()
                {
                    // Opens the site from the request URL under elevated privileges so EnsureUser
                    // can add the user to that web.
                    using (SPSite site = new SPSite(Page.Request.Url.ToString()))
                    {
                        site.AllowUnsafeUpdates = true;
                        using (SPWeb eweb = site.OpenWeb())
                        {
                            eweb.AllowUnsafeUpdates = true;
                            NewUser = eweb.EnsureUser(tbUsername.Text);
                            eweb.AllowUnsafeUpdates = false;
                        }
                        site.AllowUnsafeUpdates = false;
                    }
                });
                // We had to do this in several blocks, as SPWeb.RoleAssignment don't go across root web and site collections in SP2010
                // our user is being userpermitted on the rootweb AND the site.
                SPSecurity.RunWithElevatedPrivileges(delegate()
                {
                    // A second elevated block opens the site collection's root web, where group
                    // membership or role assignments are applied.
                    using (SPSite site = new SPSite(this.Site.Url.ToString()))
                    {
                        site.AllowUnsafeUpdates = true;
                        using (SPWeb eweb = site.RootWeb)
                        {
                            eweb.AllowUnsafeUpdates = true;
                            if (radAddToGroup.Checked)
                            {
                                foreach (SPGroup group in eweb.Groups)
                                {
                                    // Every group whose name equals the selection gets the user,
                                    // and the redirect goes to that group's people page.
                                    if (group.Name == ddlGroups.SelectedItem.Value)
                                    {
                                        group.AddUser(NewUser);
                                        RedirectUrl = eweb.Url.ToString() + "/_layouts/people.aspx?MembershipGroupId=" + group.ID;
                                    }
                                }
                            }
                            else
                            {
                                if (cblRoles.SelectedItem != null)
                                {
                                    foreach (SPRoleDefinition WebRoleDefinition in eweb.RoleDefinitions)
                                    {
                                        // A role definition is bound only when the checklist has
                                        // an item with its name and that item is selected; each
                                        // match gets its own role assignment.
                                        if (cblRoles.Items.FindByValue(WebRoleDefinition.Name) is ListItem RoleItem && RoleItem.Selected)
                                        {
                                            SPRoleAssignment NewRoleAssignment = new SPRoleAssignment(NewUser);
                                            NewRoleAssignment.RoleDefinitionBindings.Add(WebRoleDefinition);
                                            eweb.RoleAssignments.Add(NewRoleAssignment);
                                        }
                                    }
                                    // After role assignment the redirect goes to the current web's
                                    // user page, not the root web's.
                                    RedirectUrl = web.Url.ToString() + "/_layouts/user.aspx";
                                }
                                else
                                {
                                    // With no role checked nothing is assigned and RedirectUrl
                                    // stays null, so the page stays with this message.
                                    lblPermission.Text = "<br>" + Resources.aeuNoPermissionSelectedText;
                                }
                            }// rootweb role assignment
                            eweb.AllowUnsafeUpdates = false;
                        }
                        site.AllowUnsafeUpdates = false;
                    }
                }); // ennd rootweb
                // Redirect back to the user page, but not before we close the impersonation account.
                if (!String.IsNullOrEmpty(RedirectUrl))
                {
                    // Redirects only after both elevated blocks have finished and their sites are
                    // disposed.
                    Response.Redirect(RedirectUrl);
                }
            }
            catch (Exception ex)
            {
                lblPermission.Text += ex.Message;
            }
        }

    } //end class
} //end namespace
