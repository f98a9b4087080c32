/*
 * Hosts the comment form and holds its settings. All five settings are stored with shared web part
 * storage, so one value applies to every user of the page. PostCommentUserControl reads them
 * through its Parent during its page events. CreateChildControls loads the form's user control.
 * GetToolParts adds the script editor tool part after the default ones.
 */
using System;
using System.Web.UI;
using Microsoft.SharePoint.WebPartPages;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Microsoft.InformationServices.AnonymousBlog
{
    /// <summary>
    /// PostCommentWebPart
    /// </summary>
    [XmlRoot(Namespace = "Microsoft.InformationServices.AnonymousBlog.PostCommentWebPart"), ToolboxData("<{0}:AnonymousBlogWebPart runat=server></{0}:AnonymousBlogWebPart>")]
    public class PostCommentWebPart : Microsoft.SharePoint.WebPartPages.WebPart
    {
        #region storage variables
        /// <summary>
        /// Hidden from the default property grid by Browsable(false); it is set through
        /// JavascriptEditorToolPart and emitted by the user control as a startup script.
        /// </summary>
        private string _blogReplacementScript;
        /// <summary>
        /// When false, the user control hides the checkbox row, and _anonymousCheckBoxDefaultValue
        /// alone decides whether comments are posted under the system account.
        /// </summary>
        private bool _showAnonymousCheckBox;
        private bool _anonymousCheckBoxDefaultValue;
        /// <summary>
        /// Shown only when the checkbox is hidden and the default is anonymous posting.
        /// </summary>
        private string _warningTextAnonymousPosting;
        /// <summary>
        /// Shown when the checkbox is hidden and the anonymous text does not apply or is empty.
        /// </summary>
        private string _warningTextNoAnonymousPosting;
        #endregion

        #region properties
        /// <summary>
        /// Script that is registered as a startup script on the page
        /// </summary>
        [FriendlyNameAttribute("Blog name replacement script"), Browsable(false), Category("Custom Settings"), WebPartStorage(Storage.Shared)]
        public string BlogReplacementScript
        {
            get { return _blogReplacementScript; }
            set { _blogReplacementScript = value; }
        }

        [Category("Custom Settings")]
        [WebPartStorage(Storage.Shared)]
        [FriendlyNameAttribute("Show Anonymous CheckBox")]
        public bool ShowAnonymousCheckBox
        {
            get { return _showAnonymousCheckBox; }
            set { _showAnonymousCheckBox = value; }
        }

        [FriendlyNameAttribute("Anonymous CheckBox Default Value")]
        [WebPartStorage(Storage.Shared)]
        [Category("Custom Settings")]
        public bool AnonymousCheckBoxDefaultValue
        {
            get { return _anonymousCheckBoxDefaultValue; }
            set { _anonymousCheckBoxDefaultValue = value; }
        }

        [Category("Custom Settings")]
        [FriendlyNameAttribute("Warning text to show for anonymous posting")]
        [WebPartStorage(Storage.Shared)]
        public string WarningTextAnonymousPosting
        {
            get { return _warningTextAnonymousPosting; }
            set { _warningTextAnonymousPosting = value; }
        }

        [WebPartStorage(Storage.Shared)]
        [FriendlyNameAttribute("Warning text to show for posting showing credentials")]
        [Category("Custom Settings")]
        public string WarningTextNoAnonymousPosting
        {
            get { return _warningTextNoAnonymousPosting; }
            set { _warningTextNoAnonymousPosting = value; }
        }

        #endregion

        #region methods

        protected override void CreateChildControls()
        {
            // The control is added directly to this part because its Page_Init casts its Parent
            // back to PostCommentWebPart.
            PostCommentUserControl postCommentUserControl = (PostCommentUserControl)(Page.LoadControl("/_controlTemplates/PostCommentUserControl.ascx"));
            if (postCommentUserControl != null)
            {
                this.Controls.Add(postCommentUserControl);
            }
        }

        public override ToolPart[] GetToolParts()
        {
            ToolPart[] toolParts = base.GetToolParts();
            // One slot larger than the default set; e.g. two default tool parts give an array of
            // three with the script editor at index 2.
            ToolPart[] newToolPart = new ToolPart[toolParts.Length + 1];
            Array.Copy(toolParts, newToolPart, toolParts.Length);
            newToolPart[toolParts.Length] = new JavascriptEditorToolPart();
            return newToolPart;
        }
        #endregion
    }
}
