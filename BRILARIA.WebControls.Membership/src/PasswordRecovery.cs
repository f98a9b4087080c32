/*
 * Hosts the standard ASP.NET PasswordRecovery control inside a SharePoint web part and exposes its
 * texts, mail settings and provider name as editable, shared personalization properties. The
 * constructor seeds every property from a default value in the embedded resource set. SharePoint
 * then applies any stored shared personalization over those defaults. CreateChildControls builds
 * the inner control and copies each property onto it, so the control always reflects the values in
 * force at that point. LoadResource serves the same resource set for the friendly names,
 * categories and descriptions named in each Resources attribute.
 */
using System;
using System.Reflection;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Resources;
using Microsoft.SharePoint.WebPartPages;

namespace BRILARIA.WebControls.Membership
{
    /// <summary>
    /// Each public property only stores a value in its backing field; nothing reaches the inner
    /// control until CreateChildControls runs.
    /// </summary>
    public class PasswordRecovery : Microsoft.SharePoint.WebPartPages.WebPart
    {
        /// <summary>
        /// Created in the constructor and kept for the web part's lifetime, because LoadResource
        /// reads from it on later requests as well as during construction.
        /// </summary>
        private ResourceManager _resourceManager;
        /// <summary>
        /// Created anew on each CreateChildControls call and added to Controls; every other field
        /// feeds one of its properties.
        /// </summary>
        private System.Web.UI.WebControls.PasswordRecovery _ctlPasswordRecovery;

        /// <summary>
        /// The string.Empty initializers remain only where the constructor stops before reaching
        /// that property's assignment.
        /// </summary>
        private string _membershipProvider = string.Empty;
        private string _mailDefinitionSubject = string.Empty;
        private string _mailDefinitionFrom = string.Empty;
        private string _mailDefinitionBodyFileName = string.Empty;
        private string _generalFailureText = string.Empty;
        private string _questionFailureText = string.Empty;
        private string _questionInstructionText = string.Empty;
        private string _questionLabelText = string.Empty;
        private string _questionTitleText = string.Empty;
        private string _submitButtonImageUrl = string.Empty;
        private string _submitButtonText = string.Empty;
        private string _successText = string.Empty;
        private string _userNameFailureText = string.Empty;
        private string _userNameInstructionText = string.Empty;
        private string _userNameLabelText = string.Empty;
        private string _userNameTitleText = string.Empty;
        private string _answerRequiredErrorMessage = string.Empty;
        private string _userNameRequiredErrorMessage = string.Empty;
        /// <summary>
        /// An enum field with no initializer, so it stays ButtonType.Button (value 0) unless the
        /// constructor gets as far as the SubmitButtonType assignment.
        /// </summary>
        private ButtonType _submitButtonType;


        #region Properties

        /// <summary>
        /// Shared scope means one stored value applies to every user of the page. WebBrowsable
        /// lists the property in the tool pane. The three Resources keys are looked up through
        /// LoadResource rather than shown literally.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        [Resources("MembershipProvider_FriendlyName", "MembershipProvider_Category", "MembershipProvider_Description")]
        [WebBrowsable(true)]
        public string MembershipProvider
        {
            get { return _membershipProvider; }
            set { _membershipProvider = value; }
        }

        /// <summary>
        /// The three mail settings are copied into the inner control's MailDefinition, not onto the
        /// control itself.
        /// </summary>
        [Resources("mailDefinitionSubject_FriendlyName", "mailDefinitionSubject_Category", "mailDefinitionSubject_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string MailDefinitionSubject
        {
            get { return _mailDefinitionSubject; }
            set { _mailDefinitionSubject = value; }
        }

        [Resources("mailDefinitionFrom_FriendlyName", "mailDefinitionFrom_Category", "mailDefinitionFrom_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string MailDefinitionFrom
        {
            get { return _mailDefinitionFrom; }
            set { _mailDefinitionFrom = value; }
        }

        [Resources("mailDefinitionBodyFileName_FriendlyName", "mailDefinitionBodyFileName_Category", "mailDefinitionBodyFileName_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string MailDefinitionBodyFileName
        {
            get { return _mailDefinitionBodyFileName; }
            set { _mailDefinitionBodyFileName = value; }
        }

        [Resources("GeneralFailureText_FriendlyName", "GeneralFailureText_Category", "GeneralFailureText_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string GeneralFailureText
        {
            get { return _generalFailureText; }
            set { _generalFailureText = value; }
        }

        [Resources("QuestionFailureText_FriendlyName", "QuestionFailureText_Category", "QuestionFailureText_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string QuestionFailureText
        {
            get { return _questionFailureText; }
            set { _questionFailureText = value; }
        }

        [Resources("QuestionInstructionText_FriendlyName", "QuestionInstructionText_Category", "QuestionInstructionText_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string QuestionInstructionText
        {
            get { return _questionInstructionText; }
            set { _questionInstructionText = value; }
        }

        [Resources("QuestionLabelText_FriendlyName", "QuestionLabelText_Category", "QuestionLabelText_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string QuestionLabelText
        {
            get { return _questionLabelText; }
            set { _questionLabelText = value; }
        }

        [Resources("QuestionTitleText_FriendlyName", "QuestionTitleText_Category", "QuestionTitleText_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string QuestionTitleText
        {
            get { return _questionTitleText; }
            set { _questionTitleText = value; }
        }

        /// <summary>
        /// Holds the image path for the submit button; the inner control uses it when
        /// SubmitButtonType is Image.
        /// </summary>
        [Resources("SubmitButtonImageUrl_FriendlyName", "SubmitButtonImageUrl_Category", "SubmitButtonImageUrl_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string SubmitButtonImageUrl
        {
            get { return _submitButtonImageUrl; }
            set { _submitButtonImageUrl = value; }
        }

        [Resources("SubmitButtonText_FriendlyName", "SubmitButtonText_Category", "SubmitButtonText_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string SubmitButtonText
        {
            get { return _submitButtonText; }
            set { _submitButtonText = value; }
        }

        /// <summary>
        /// The only non-string property. Its default comes from a resource string that is converted
        /// to an integer in the constructor.
        /// </summary>
        [Resources("SubmitButtonType_FriendlyName", "SubmitButtonType_Category", "SubmitButtonType_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public ButtonType SubmitButtonType
        {
            get { return _submitButtonType; }
            set { _submitButtonType = value; }
        }

        [Resources("SuccessText_FriendlyName", "SuccessText_Category", "SuccessText_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string SuccessText
        {
            get { return _successText; }
            set { _successText = value; }
        }

        [Resources("UserNameFailureText_FriendlyName", "UserNameFailureText_Category", "UserNameFailureText_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string UserNameFailureText
        {
            get { return _userNameFailureText; }
            set { _userNameFailureText = value; }
        }

        [Resources("UserNameInstructionText_FriendlyName", "UserNameInstructionText_Category", "UserNameInstructionText_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string UserNameInstructionText
        {
            get { return _userNameInstructionText; }
            set { _userNameInstructionText = value; }
        }

        [Resources("UserNameLabelText_FriendlyName", "UserNameLabelText_Category", "UserNameLabelText_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string UserNameLabelText
        {
            get { return _userNameLabelText; }
            set { _userNameLabelText = value; }
        }

        [Resources("UserNameTitleText_FriendlyName", "UserNameTitleText_Category", "UserNameTitleText_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string UserNameTitleText
        {
            get { return _userNameTitleText; }
            set { _userNameTitleText = value; }
        }

        /// <summary>
        /// The two RequiredErrorMessage properties set the validation text shown when the answer or
        /// user name field is left blank.
        /// </summary>
        [Resources("AnswerRequiredErrorMessage_FriendlyName", "AnswerRequiredErrorMessage_Category", "AnswerRequiredErrorMessage_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string AnswerRequiredErrorMessage
        {
            get { return _answerRequiredErrorMessage; }
            set { _answerRequiredErrorMessage = value; }
        }

        [Resources("UserNameRequiredErrorMessage_FriendlyName", "UserNameRequiredErrorMessage_Category", "UserNameRequiredErrorMessage_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public string UserNameRequiredErrorMessage
        {
            get { return _userNameRequiredErrorMessage; }
            set { _userNameRequiredErrorMessage = value; }
        }

        #endregion

        /// <summary>
        /// Sets every property from its _DefaultValue resource. If any lookup or conversion throws,
        /// the catch passes the exception to the shared handler and the remaining properties keep
        /// their field initializers.
        /// </summary>
        public PasswordRecovery()
        {
            try
            {
                // The base name must match the embedded resource set's full name. A mismatch makes
                // each GetString call throw, so the first default assignment fails and the catch
                // runs.
                _resourceManager = new ResourceManager("BRILARIA.WebControls.Membership.Resources.PasswordRecovery", Assembly.GetExecutingAssembly());
                // ResourceManager.GetString returns null for a key that is missing from an
                // existing resource set. In that case the property holds null rather than
                // string.Empty.
                MembershipProvider = _resourceManager.GetString("MembershipProvider_DefaultValue");
                MailDefinitionSubject = _resourceManager.GetString("mailDefinitionSubject_DefaultValue");
                MailDefinitionFrom = _resourceManager.GetString("mailDefinitionFrom_DefaultValue");
                MailDefinitionBodyFileName = _resourceManager.GetString("mailDefinitionBodyFileName_DefaultValue");
                GeneralFailureText = _resourceManager.GetString("GeneralFailureText_DefaultValue");
                QuestionFailureText = _resourceManager.GetString("QuestionFailureText_DefaultValue");
                QuestionInstructionText = _resourceManager.GetString("QuestionInstructionText_DefaultValue");
                QuestionLabelText = _resourceManager.GetString("QuestionLabelText_DefaultValue");
                QuestionTitleText = _resourceManager.GetString("QuestionTitleText_DefaultValue");
                SubmitButtonImageUrl = _resourceManager.GetString("SubmitButtonImageUrl_DefaultValue");
                SubmitButtonText = _resourceManager.GetString("SubmitButtonText_DefaultValue");
                // The resource text is parsed as an integer with invariant culture and cast to the
                // enum. For example, "1" gives ButtonType.Image. A non-numeric value throws
                // FormatException, which skips SuccessText and every assignment after it.
                SubmitButtonType = (ButtonType)Convert.ToInt32(_resourceManager.GetString("SubmitButtonType_DefaultValue"), System.Globalization.CultureInfo.InvariantCulture);
                SuccessText = _resourceManager.GetString("SuccessText_DefaultValue");
                UserNameFailureText = _resourceManager.GetString("UserNameFailureText_DefaultValue");
                UserNameInstructionText = _resourceManager.GetString("UserNameInstructionText_DefaultValue");
                UserNameLabelText = _resourceManager.GetString("UserNameLabelText_DefaultValue");
                UserNameTitleText = _resourceManager.GetString("UserNameTitleText_DefaultValue");
                AnswerRequiredErrorMessage = _resourceManager.GetString("AnswerRequiredErrorMessage_DefaultValue");
                UserNameRequiredErrorMessage = _resourceManager.GetString("UserNameRequiredErrorMessage_DefaultValue");
            }
            catch (System.Exception ex)
            {
                // Exceptions are handed off rather than rethrown, so construction always completes
                // and the part can still be added to a page.
                BRILARIA.Core.ExceptionHandler.HandleException(ex);
            }
        }
        /// <summary>
        /// Runs after personalization has been applied, which is why the property values are read
        /// here rather than in the constructor.
        /// </summary>
        protected override void CreateChildControls()
        {
            try
            {
                // A fresh control is built on each call, so all of its settings come from this web
                // part's properties.
                _ctlPasswordRecovery = new System.Web.UI.WebControls.PasswordRecovery();
                _ctlPasswordRecovery.MembershipProvider = MembershipProvider;
                // MailDefinition is an object owned by the inner control, so its members are set
                // in place rather than replaced.
                _ctlPasswordRecovery.MailDefinition.Subject = MailDefinitionSubject;
                _ctlPasswordRecovery.MailDefinition.From = MailDefinitionFrom;
                _ctlPasswordRecovery.MailDefinition.BodyFileName = MailDefinitionBodyFileName;
                _ctlPasswordRecovery.GeneralFailureText = GeneralFailureText;
                _ctlPasswordRecovery.QuestionFailureText = QuestionFailureText;
                _ctlPasswordRecovery.QuestionInstructionText = QuestionInstructionText;
                _ctlPasswordRecovery.QuestionLabelText = QuestionLabelText;
                _ctlPasswordRecovery.QuestionTitleText = QuestionTitleText;
                _ctlPasswordRecovery.SubmitButtonImageUrl = SubmitButtonImageUrl;
                _ctlPasswordRecovery.SubmitButtonText = SubmitButtonText;
                // A value outside the defined ButtonType members throws when assigned here, and
                // the catch below then runs.
                _ctlPasswordRecovery.SubmitButtonType = SubmitButtonType;
                _ctlPasswordRecovery.SuccessText = SuccessText;
                _ctlPasswordRecovery.UserNameFailureText = UserNameFailureText;
                _ctlPasswordRecovery.UserNameInstructionText = UserNameInstructionText;
                _ctlPasswordRecovery.UserNameLabelText = UserNameLabelText;
                _ctlPasswordRecovery.UserNameTitleText = UserNameTitleText;
                _ctlPasswordRecovery.AnswerRequiredErrorMessage = AnswerRequiredErrorMessage;
                _ctlPasswordRecovery.UserNameRequiredErrorMessage = UserNameRequiredErrorMessage;
                // Added only after every property has been set. If an earlier assignment throws,
                // the control is never added and the part renders without it.
                Controls.Add(_ctlPasswordRecovery);
            }
            catch (System.Exception ex)
            {
                // As in the constructor, exceptions are handed to the shared handler, and the part
                // renders whatever child controls were added.
                BRILARIA.Core.ExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Overrides the SharePoint WebPart hook that resolves the keys in each Resources
        /// attribute. It shares the constructor's ResourceManager and resource set.
        /// </summary>
        public override string LoadResource(string id)
        {
            // Looks up the key in the current UI culture. A key missing from the resource set
            // yields null rather than an exception.
            return _resourceManager.GetString(id);
        }
    }
}
