using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebPartPages;

namespace QUALARO.Obdetec.GroupEmail
{
	/// <summary>
	/// Shows the members of the chosen site groups a mail link. With the mail client it opens a
	/// mailto: with the addresses; with the mail server it sends the template's text through SMTP
	/// and shows the addresses that were refused. GroupEmailToolPart sets it up.
	/// </summary>
	public class GroupEmailWebPart : Microsoft.SharePoint.WebPartPages.WebPart
	{
		private string checkListSiteGroup = string.Empty;
		private string checkListSiteGroupID = string.Empty;
		private string groupList = string.Empty;
		private bool selectEmail;
		private string sourceList = string.Empty;
		private string sourceListID = string.Empty;
		private string listView = string.Empty;
		private string listViewID = string.Empty;
		private string emailColumn = string.Empty;
		private string emailColumnID = string.Empty;
		private string contentEditorWebPart = string.Empty;
		private string contentEditorWebPartID = string.Empty;
		private string emailSubject = string.Empty;
		private string message = string.Empty;
		private bool useMailServer = true;
		private bool useMailClient;
		private string smtpServerName = string.Empty;
		private string notificationEmailFrom = string.Empty;

		private string errors = string.Empty;

		#region Properties
		/// <summary>
		/// Names of the chosen site groups, separated by ';'.
		/// </summary>
		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string CheckListSiteGroup
		{
			get { return checkListSiteGroup; }
			set { checkListSiteGroup = value; }
		}

		/// <summary>
		/// IDs of the chosen site groups, separated by ';', in step with CheckListSiteGroup.
		/// </summary>
		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string CheckListSiteGroupID
		{
			get { return checkListSiteGroupID; }
			set { checkListSiteGroupID = value; }
		}

		/// <summary>
		/// IDs of the groups whose members may send, separated by ';'.
		/// </summary>
		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string GroupList
		{
			get { return groupList; }
			set { groupList = value; }
		}

		/// <summary>
		/// Mail goes to the addresses of a list view's column instead of the site's users.
		/// </summary>
		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public bool SelectEmail
		{
			get { return selectEmail; }
			set { selectEmail = value; }
		}

		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string SourceList
		{
			get { return sourceList; }
			set { sourceList = value; }
		}

		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string SourceListID
		{
			get { return sourceListID; }
			set { sourceListID = value; }
		}

		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string ListView
		{
			get { return listView; }
			set { listView = value; }
		}

		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string ListViewID
		{
			get { return listViewID; }
			set { listViewID = value; }
		}

		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string EmailColumn
		{
			get { return emailColumn; }
			set { emailColumn = value; }
		}

		/// <summary>
		/// The internal name of the column that holds the addresses.
		/// </summary>
		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string EmailColumnID
		{
			get { return emailColumnID; }
			set { emailColumnID = value; }
		}

		/// <summary>
		/// Title of the Content Editor part on the page whose text is the mail's body.
		/// </summary>
		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string ContentEditorWebPart
		{
			get { return contentEditorWebPart; }
			set { contentEditorWebPart = value; }
		}

		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string ContentEditorWebPartID
		{
			get { return contentEditorWebPartID; }
			set { contentEditorWebPartID = value; }
		}

		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string EmailSubject
		{
			get { return emailSubject; }
			set { emailSubject = value; }
		}

		/// <summary>
		/// The mail link's popup text.
		/// </summary>
		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string Message
		{
			get { return message; }
			set { message = value; }
		}

		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public bool UseMailServer
		{
			get { return useMailServer; }
			set { useMailServer = value; }
		}

		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public bool UseMailClient
		{
			get { return useMailClient; }
			set { useMailClient = value; }
		}

		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string SmtpServerName
		{
			get { return smtpServerName; }
			set { smtpServerName = value; }
		}

		[WebBrowsable(false), Personalizable(PersonalizationScope.Shared)]
		public string NotificationEmailFrom
		{
			get { return notificationEmailFrom; }
			set { notificationEmailFrom = value; }
		}
		#endregion

		public override ToolPart[] GetToolParts()
		{
			return new ToolPart[] { new GroupEmailToolPart() };
		}

		/// <summary>
		/// Shows the message below the part.
		/// </summary>
		public void DisplayErrors(string errorMessage)
		{
			this.errors += "<div class=\"ms-formvalidation\">" + HttpUtility.HtmlEncode(errorMessage) + "</div>";
		}

		#region CreateChildControls
		protected override void CreateChildControls()
		{
			base.CreateChildControls();

			try
			{
				IGroupEmailWebPartManager manager = new GroupEmailManager();
				if (this.IsCurrentUserInGroupList(manager) == false)
					return;

				if (this.UseMailServer)
				{
					LinkButton lnkSend = new LinkButton();
					lnkSend.ID = "lnkSendGroupEmail";
					lnkSend.Text = HttpUtility.HtmlEncode(this.Message);
					lnkSend.ToolTip = this.Message;
					lnkSend.Click += new EventHandler(lnkSend_Click);
					this.Controls.Add(lnkSend);
				}
				else
				{
					HyperLink lnkMailTo = new HyperLink();
					lnkMailTo.ID = "lnkMailToGroup";
					lnkMailTo.Text = HttpUtility.HtmlEncode(this.Message);
					lnkMailTo.ToolTip = this.Message;
					lnkMailTo.NavigateUrl = "mailto:" + this.GetEmailAddresses(manager)
						+ "?subject=" + Uri.EscapeDataString(this.EmailSubject)
						+ "&body=" + Uri.EscapeDataString(Helpers.StripHTML(this.GetEmailTemplateText(manager)));
					this.Controls.Add(lnkMailTo);
				}
			}
			catch (Exception ex)
			{
				this.DisplayErrors("CreateChildControls :: " + ex.Message);
			}
		}
		#endregion

		protected override void RenderWebPart(HtmlTextWriter output)
		{
			base.RenderWebPart(output);
			output.Write(this.errors);
		}

		/// <summary>
		/// Sends the template's text from the notification address to the recipients, with a copy
		/// to the sender, and shows the entries that are no e-mail addresses.
		/// </summary>
		private void lnkSend_Click(object sender, EventArgs e)
		{
			try
			{
				IGroupEmailWebPartManager manager = new GroupEmailManager();
				bool hasRecipient = false;
				string invalid = manager.SendMail(this.NotificationEmailFrom, this.GetEmailAddresses(manager), manager.GetCurrentUserEmail(),
					this.EmailSubject, this.GetEmailTemplateText(manager), this.SmtpServerName, ref hasRecipient);
				if (invalid.Length != 0)
					this.DisplayErrors("Not sent to: " + invalid);
			}
			catch (Exception ex)
			{
				this.DisplayErrors("SendMail :: " + ex.Message);
			}
		}

		private bool IsCurrentUserInGroupList(IGroupEmailWebPartManager manager)
		{
			foreach (string groupID in this.GroupList.Split(';'))
			{
				if (groupID.Length != 0 && manager.IsCurrentUserInSiteGroup(groupID))
					return true;
			}
			return false;
		}

		/// <summary>
		/// The chosen list column's addresses, else the site's users'.
		/// </summary>
		private string GetEmailAddresses(IGroupEmailWebPartManager manager)
		{
			if (this.SelectEmail)
				return manager.GetEmailAddresses(this.SourceListID, this.ListViewID, this.EmailColumnID);
			return manager.GetEmailAddresses(SPContext.Current.Web);
		}

		private string GetEmailTemplateText(IGroupEmailWebPartManager manager)
		{
			return manager.GetEmailTemplateText(this.ContentEditorWebPart, this.ContentEditorWebPartID, this.Page.Request.Url.ToString());
		}
	}
}
