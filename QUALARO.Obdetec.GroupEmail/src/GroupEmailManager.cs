/*
 * Fills tool-part controls from the current SharePoint web with its groups, visible lists, a
 * list's views and the fields a view shows. For the web part, it builds semicolon-separated
 * address strings and sends HTML mail over SMTP. The tool-part methods chain: a list GUID taken
 * from GetContactLists feeds GetListViews, and the chosen view GUID then feeds GetViewFields. The
 * same list, view and field internal name later drive the list-based GetEmailAddresses. Every
 * candidate address passes through Helpers.IsEmail before it is used. All members are explicit
 * interface implementations, so callers must go through one of the two interfaces.
 */
using System;
using System.Net.Mail;
using System.Web;
using Microsoft.SharePoint;
using System.Web.UI.WebControls;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.WebPartPages;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Xml;

namespace QUALARO.Obdetec.GroupEmail
{
    /// <summary>
    /// Holds no fields; each method reads SPContext.Current or the web passed in at call time, so
    /// results always reflect the request's current site and user.
    /// </summary>
    public class GroupEmailManager : IGroupEmailToolPartManager, IGroupEmailWebPartManager
    {
        #region IGroupEmailToolPartManager Members

        /// <summary>
        /// Groups are added, all pre-selected, only when the control is still empty, so a second
        /// call does not duplicate them. cntItems counts only items added in this call, so an
        /// already filled control never gets the scroll style from a later call.
        /// </summary>
        void IGroupEmailToolPartManager.GetSiteGroups(CheckBoxList chklstControl)
        {
            int cntItems = 0;
            if (chklstControl.Items.Count == 0)
            {
                SPWeb web = SPContext.Current.Web;
                ListItem currentListItem;

                foreach (SPGroup group in web.Groups)
                {
                    currentListItem = new ListItem(group.Name, group.ID.ToString());
                    currentListItem.Selected = true;
                    chklstControl.Items.Add(currentListItem);
                    cntItems++;
                }
            }
            if (cntItems > 4)
            {
                chklstControl.Attributes.Add("style", "overflow-y: scroll");
            }
        }

        /// <summary>
        /// Items are appended without clearing the control, so calling twice lists every list
        /// twice. Templates are compared by their enum name as text; the item value is the list ID
        /// in the GUID string form that GetListViews and GetViewFields parse.
        /// </summary>
        void IGroupEmailToolPartManager.GetContactLists(DropDownList ddlControl)
        {
            SPListCollection lists = SPContext.Current.Web.Lists;
            ListItem currentListItem;

            //show lists
            foreach (SPList list in lists)
            {
                //do not show hidden lists
                if (!list.Hidden)
                {
                    //do not show surveys, doc libraries, pictures, custom grids, xmlforms
                    if (list.BaseType != SPBaseType.Survey &&
                        !list.BaseTemplate.ToString().Equals("CustomGrid") &&
                        !list.BaseTemplate.ToString().Equals("DocumentLibrary") &&
                        !list.BaseTemplate.ToString().Equals("PictureLibrary") &&
                        !list.BaseTemplate.ToString().Equals("XMLForm"))
                    {
                        currentListItem = new ListItem(list.Title, list.ID.ToString());
                        ddlControl.Items.Add(currentListItem);
                    }
                }
            }
        }

        /// <summary>
        /// listGuid must be a GUID string, since new Guid throws FormatException on an empty or
        /// malformed value. A view is offered only if it has a title, is not Hidden, and
        /// isHiddenView rejects it.
        /// </summary>
        void IGroupEmailToolPartManager.GetListViews(DropDownList ddlControl, string listGuid)
        {
            SPWeb web = SPContext.Current.Web;
            SPList list = web.Lists[new Guid(listGuid)];
            SPViewCollection views = list.Views;
            ListItem currentListItem;
            foreach (SPView view in views)
            {
                //do not show views that have no name
                if (!view.Title.Equals(string.Empty) && !view.Hidden && !isHiddenView(view))
                {
                    currentListItem = new ListItem(view.Title, view.ID.ToString());
                    ddlControl.Items.Add(currentListItem);
                }
            }
        }

        /// <summary>
        /// Walks list.Fields and keeps those present in the view, so items follow the list's field
        /// order, not the view's column order. The value is the internal name, which
        /// GetEmailAddresses later uses as a DataTable column name.
        /// </summary>
        void IGroupEmailToolPartManager.GetViewFields(DropDownList ddlControl, string listGuid, string viewGuid)
        {
            SPWeb web = SPContext.Current.Web;
            SPList list = web.Lists[new Guid(listGuid)];
            SPView view = list.Views[new Guid(viewGuid)];
            SPViewFieldCollection viewFields = view.ViewFields;
            foreach (SPField field in list.Fields)
            {
                if (viewFields.Exists(field.InternalName))
                {
                    ddlControl.Items.Add(new ListItem(field.Title, field.InternalName));
                }
            }
        }

        /// <summary>
        /// A view with no fields counts as hidden. Otherwise only three cases are hidden: an
        /// HTML-type view with BaseViewID 2 on an Events list, a discussion board view that
        /// includes Threading, and base views 3, 7 or 8 of document or picture libraries.
        /// </summary>
        private bool isHiddenView(SPView view)
        {
            if (view.ViewFields.Count != 0)
            {
                if (view.ParentList.BaseTemplate.ToString() == "Events" &&
                  view.Type == "HTML" && view.BaseViewID == "2")
                {
                    return true;
                }
                if (view.ParentList.BaseTemplate == SPListTemplateType.DiscussionBoard &&
                  view.ViewFields.Exists("Threading"))
                {
                    return true;
                }
                if ((view.ParentList.BaseTemplate.ToString() == "DocumentLibrary" || view.ParentList.BaseTemplate.ToString() == "PictureLibrary")
                  && ((view.BaseViewID == "3" || view.BaseViewID == "7") || view.BaseViewID == "8"))
                {
                    return true;
                }
                return false;
            }
            return true;
        }
        #endregion

        #region IGroupEmailWebPartManager Members

        /// <summary>
        /// With exactly one group in the web, only that group's users are read; with none or
        /// several, every user of the web is read. The current user's address is skipped by exact,
        /// case-sensitive comparison. Each address gets a trailing ';', so users a@x and b@x give
        /// "a@x;b@x;", and no duplicate check is made.
        /// </summary>
        string IGroupEmailWebPartManager.GetEmailAddresses(SPWeb web)
        {
            SPUserCollection userColl;
            SPUser currentUser = web.CurrentUser;
            string strEmail = string.Empty;
            SPUser user;

            if (web.Groups.Count == 1)
            {
                userColl = web.Groups[0].Users;

                foreach (object o in userColl)
                {
                    user = (SPUser)o;

                    if (Helpers.IsEmail(user.Email.Trim()))
                    {
                        if (!user.Email.Equals(currentUser.Email))
                        {
                            strEmail += user.Email + ";";
                        }
                    }
                }
            }
            else
            {
                userColl = web.AllUsers;

                foreach (object o in userColl)
                {
                    user = (SPUser)o;

                    if (Helpers.IsEmail(user.Email.Trim()))
                    {
                        if (!user.Email.Equals(currentUser.Email))
                        {
                            strEmail += user.Email + ";";
                        }
                    }
                }
            }
            return strEmail;
        }

        string IGroupEmailWebPartManager.GetEmailAddresses(string listGuid, string viewGuid, string fieldName)
        {
            SPWeb web = SPContext.Current.Web;

            // Only list GUID and field name are checked here; an empty viewGuid still reaches new
            // Guid below and throws.
            if (listGuid.Length == 0 || fieldName.Length == 0)
            {
                return string.Empty;
            }
            else
            {
                Guid list_id = new Guid(listGuid);
                SPList list = web.Lists[list_id];

                Guid view_id = new Guid(viewGuid);
                SPView view = list.Views[view_id];

                // The query is built from the view, so the view's filter applies. fieldName
                // indexes the DataTable columns, and DataRow throws ArgumentException when no
                // column has that name.
                SPQuery query = new SPQuery(view);
                query.RowLimit = 0;
                SPListItemCollection itemColl = list.GetItems(query);
                DataTable dt = itemColl.GetDataTable();

                if (itemColl.Count == 0)
                {
                    return string.Empty;
                }
                else
                {
                    string strEmail = string.Empty;
                    // With a single item the raw value is kept untrimmed and without a leading
                    // ';'. After HTML is stripped, each "\r\r" becomes ';'.
                    if (itemColl.Count == 1)
                    {
                        foreach (DataRow dr in itemColl.GetDataTable().Rows)
                        {
                            if (Helpers.IsEmail(dr[fieldName].ToString()))
                            {
                                strEmail += Convert.ToString(dr[fieldName]) + ";";
                            }
                        }
                        strEmail = Helpers.StripHTML(strEmail).Replace("\r\r", ";");
                    }
                    else
                    {
                        // With several items the first value gets a leading ';' so every entry,
                        // first included, is wrapped in separators for the duplicate check.
                        // Example with rows a@x, b@x, a@x: ";a@x;" then ";a@x;b@x;"; the third row
                        // finds ";a@x;" and is skipped.
                        string strDataRow = string.Empty;
                        for (int irow = 0; irow < dt.Rows.Count; irow++)
                        {
                            DataRow dr = dt.Rows[irow];
                            if (irow == 0)
                            {
                                strDataRow = ";" + dr[fieldName].ToString().Trim();
                            }
                            else
                            {
                                strDataRow = dr[fieldName].ToString().Trim();
                            }

                            if (strDataRow.Length != 0 && Helpers.IsEmail(strDataRow.TrimStart(';')))
                            {
                                // The search is case-sensitive, so A@x and a@x are both kept.
                                if (strEmail.IndexOf(";" + strDataRow + ";") == -1)
                                {
                                    strEmail += strDataRow + ";";
                                }
                            }
                        }
                    }
                    return strEmail;
                }
            }
        }

        string IGroupEmailWebPartManager.SendMail(string emailFrom, string emailTo, string emailCc, string emailSubject, string emailMessage, string smtpServerName, ref bool hasRecipient)
        {
            MailMessage newMessage = new MailMessage();
            string invEmails = "";

            char emailToDelim = ';';
            char emailCcDelim = ';';

            // If the To string contains any comma, it is split on commas only. A mixed
            // "a@x;b@x,c@x" then tests "a@x;b@x" as one piece.
            if (emailTo.IndexOf(",") != -1)
                emailToDelim = ',';

            // emailTo is not checked for empty the way emailCc is, and every piece is still tested
            // and recorded.
            foreach (string addresses in emailTo.Split(emailToDelim))
            {
                string tempStr = addresses.Trim();

                if (Helpers.IsEmail(tempStr))
                {
                    newMessage.To.Add(tempStr);
                    // hasRecipient is only ever set to true here, never reset. It tells the caller that
                    // at least one valid recipient was added.
                    hasRecipient = true;
                }
                else
                    invEmails += tempStr + ",";
            }

            if (emailCc.IndexOf(",") != -1)
                emailCcDelim = ',';

            // An empty Cc string adds nothing to CC or to the rejected list.
            if (!emailCc.Equals(""))
            {
                foreach (string addresses in emailCc.Split(emailCcDelim))
                {
                    string tempStr = addresses.Trim();

                    if (Helpers.IsEmail(tempStr))
                    {
                        newMessage.CC.Add(tempStr);
                        hasRecipient = true;
                    }
                    else
                        invEmails += tempStr + ",";
                }
            }

            newMessage.Subject = emailSubject;
            // MailAddress throws FormatException on an invalid sender before anything is sent.
            // hasRecipient only reports; nothing here skips the send when no recipient was
            // accepted.
            newMessage.From = new MailAddress(emailFrom.Trim());
            newMessage.Body = emailMessage;
            newMessage.IsBodyHtml = true;

            // The message is sent even if some addresses were rejected. The message and the client
            // are disposed whether or not the send succeeds.
            using (newMessage)
            using (SmtpClient mySmtpClient = new SmtpClient(smtpServerName))
                mySmtpClient.Send(newMessage);
            // Rejected pieces come back comma-joined without the final comma, for example
            // "bad1,bad2", or an empty string when all pieces were accepted.
            return invEmails.TrimEnd(',');
        }

        /// <summary>
        /// Loads the page at url with shared personalization and looks for a web part whose ID
        /// equals guid and whose Title equals webPartName. Only a match whose full type name is
        /// ContentEditorWebPart is read, and the loop stops at the first one. Its Content is
        /// returned as InnerText, so markup is dropped; with no match the result is empty.
        /// </summary>
        string IGroupEmailWebPartManager.GetEmailTemplateText(string webPartName, string guid, string url)
        {
            string strBody = string.Empty;

            SPLimitedWebPartManager spWPManger = SPContext.Current.Web.GetLimitedWebPartManager(url, PersonalizationScope.Shared);

            for (int intWpNumber = 0; intWpNumber < spWPManger.WebParts.Count; intWpNumber++)
            {
                if (spWPManger.WebParts[intWpNumber].ID == guid && spWPManger.WebParts[intWpNumber].Title == webPartName)
                {
                    if (spWPManger.WebParts[intWpNumber].GetType().FullName.Equals("Microsoft.SharePoint.WebPartPages.ContentEditorWebPart"))
                    {
                        ContentEditorWebPart CEWP = (ContentEditorWebPart)spWPManger.WebParts[intWpNumber];
                        XmlElement xmlElement = CEWP.Content;
                        strBody = xmlElement.InnerText;
                        break;
                    }
                }
            }

            // The manager opens a web of its own; both are released here.
            spWPManger.Web.Dispose();
            spWPManger.Dispose();
            return strBody;
        }

        /// <summary>
        /// Returns an empty string, not null, when the current user's address fails IsEmail.
        /// </summary>
        string IGroupEmailWebPartManager.GetCurrentUserEmail()
        {
            SPWeb web = SPContext.Current.Web;

            return Helpers.IsEmail(web.CurrentUser.Email) ? web.CurrentUser.Email : "";
        }

        /// <summary>
        /// The user is read before elevation, so the loop checks the signed-in user's groups under
        /// the elevated context. The group ID's decimal string is compared to groupID, the same
        /// form GetSiteGroups stores as checkbox values. isMember is captured by the delegate and
        /// read after it returns.
        /// </summary>
        bool IGroupEmailWebPartManager.IsCurrentUserInSiteGroup(string groupID)
        {
            bool isMember = false;
            SPUser loggedinUser = SPContext.Current.Web.CurrentUser;

            SPSecurity.RunWithElevatedPrivileges(delegate()
            {
                foreach (SPGroup group in loggedinUser.Groups)
                {
                    if (group.ID.ToString().Equals(groupID))
                    {
                        isMember = true;
                        break;
                    }
                }
            });
            return isMember;
        }

        #endregion

    }

}
