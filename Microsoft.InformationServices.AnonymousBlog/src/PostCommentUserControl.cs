/*
 * Renders and handles the comment form for one blog post. Page_Init takes the hosting web part,
 * which supplies every setting. Page_Load sets the anonymous checkbox default and registers the
 * configured script. The submit handler reads the post ID from the query string and checks the
 * form digest. It writes the comment to the "Comments" list either through a web opened with the
 * system account's token, for anonymous posting, or through the current context web. PreRender
 * clears the inputs after a valid request and shows warning text when the checkbox is hidden.
 * Unload disposes the elevated web.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.SharePoint;

using Microsoft.SharePoint.WebControls;
using Microsoft.Office.Server.Diagnostics;

namespace Microsoft.InformationServices.AnonymousBlog
{
    public class PostCommentUserControl : System.Web.UI.UserControl
    {
        protected TextBox txtTitle;
        protected TextBox txtBody;
        protected Button btnSubmitComment;
        protected CheckBox chkAnonymous;
        protected Label lblWarning;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected HtmlTableRow rowPostAnonymously;

        private PostCommentWebPart _postCommentWebPart;
        private SPWeb _sPWeb;
        private SPWeb _sPWebElevated;

        protected void Page_Init(object sender, EventArgs e)
        {
            // A direct cast throws unless the control is added straight into a
            // PostCommentWebPart's Controls collection.
            _postCommentWebPart = (PostCommentWebPart)this.Parent;
        }

        protected void Page_Unload(object sender, EventArgs e)
        {
            // Only the web opened from the system-account SPSite is disposed here; the context web
            // from SPControl is left alone.
            DisposeOpenedObjects();
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            // IsValid is also true on a first request, so this empties the form after a successful
            // submit as well, while input that failed validation is kept for correction.
            if (RequiredFieldValidator1.IsValid)
            {
                ResetControls();
            }

            // With the checkbox hidden, AnonymousCheckBoxDefaultValue alone fixes the posting
            // mode, so the label tells the user which mode applies.
            if (!_postCommentWebPart.ShowAnonymousCheckBox)
            {
                rowPostAnonymously.Visible = false;
                lblWarning.Visible = true;
                // If the default is anonymous but the anonymous warning is empty, the else-if
                // branch still shows the non-anonymous text when that is set.
                if (_postCommentWebPart.AnonymousCheckBoxDefaultValue && _postCommentWebPart.WarningTextAnonymousPosting != string.Empty)
                {
                    lblWarning.Text = _postCommentWebPart.WarningTextAnonymousPosting;
                }
                else if (_postCommentWebPart.WarningTextNoAnonymousPosting != string.Empty)
                {
                    lblWarning.Text = _postCommentWebPart.WarningTextNoAnonymousPosting;
                }
                if (!RequiredFieldValidator1.IsValid)
                {
                    lblWarning.Text += "<br/>";
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks the user's own checkbox choice is kept, not reset to the default.
            if (!IsPostBack)
            {
                chkAnonymous.Checked = _postCommentWebPart.AnonymousCheckBoxDefaultValue;
            }

            // The type-and-key pair lets the script be registered only once per page, and the
            // configured script is placed verbatim inside the script block.
            if (!Page.ClientScript.IsStartupScriptRegistered(GetType(), "BlogReplacementScript"))
            {
                Page.ClientScript.RegisterStartupScript(GetType(), "BlogReplacementScript",
                    string.Format("<script type=\"text/javascript\" language=\"javascript\">\r\n<!--\r\n{0}\r\n//-->\r\n</" + "script>", _postCommentWebPart.BlogReplacementScript));
            }
        }

        protected void btnSubmitComment_Click(object sender, EventArgs e)
        {
            if (RequiredFieldValidator1.IsValid)
            {
                String blogID = null;
                // A missing "ID" parameter leads to ErrorHandlingBlogID, which logs and throws, so
                // no comment is written.
                if (HttpContext.Current.Request.QueryString["ID"] != null)
                {
                    blogID = HttpContext.Current.Request.QueryString["ID"].ToString();
                }
                if (blogID != null)
                {
                    _sPWeb = SPControl.GetContextWeb(HttpContext.Current);
                    // The form digest is checked before any write, so a request without a valid
                    // digest throws here.
                    _sPWeb.ValidateFormDigest();
                    // Example: with ShowAnonymousCheckBox false and AnonymousCheckBoxDefaultValue
                    // true, the comment is always posted elevated, whatever the hidden checkbox
                    // holds.
                    if ((_postCommentWebPart.ShowAnonymousCheckBox && chkAnonymous.Checked) || (!_postCommentWebPart.ShowAnonymousCheckBox && _postCommentWebPart.AnonymousCheckBoxDefaultValue))
                    {
                        // Opening the site with the system account's token makes the list item be
                        // created under that account; the site is disposed by using, the web later
                        // in Page_Unload.
                        using (SPSite site = new SPSite(_sPWeb.Url, _sPWeb.Site.SystemAccount.UserToken))
                        {
                            _sPWebElevated = site.OpenWeb();
                            PostCommentToList(blogID, _sPWebElevated);
                        }
                    }
                    else
                    {
                        PostCommentToList(blogID, _sPWeb);
                    }
                }
                else
                {
                    ErrorHandlingBlogID();
                }
            }
        }

        private static void ErrorHandlingBlogID()
        {
            PortalLog.LogString("Blog ID is missing");
            throw new SPException("Blog ID is missing");
        }

        private void DisposeOpenedObjects()
        {
            if (_sPWebElevated != null)
            {
                _sPWebElevated.Dispose();
            }
        }

        private void PostCommentToList(string blogID, SPWeb sPWeb)
        {
            SPList list = sPWeb.Lists["Comments"];

            SPListItem item = list.Items.Add();
            item["Title"] = txtTitle.Text;
            item["Body"] = txtBody.Text;
            // Fills the lookup field in SharePoint's "id;#value" text form with an empty value
            // part, e.g. ID 7 gives "7;#".
            item["Post Title"] = blogID + ";#";
            item.Update();
        }

        private void ResetControls()
        {
            txtBody.Text = null;
            txtTitle.Text = null;
            // The checkbox returns to the configured default rather than to unchecked.
            chkAnonymous.Checked = _postCommentWebPart.AnonymousCheckBoxDefaultValue;
        }
    }
}
