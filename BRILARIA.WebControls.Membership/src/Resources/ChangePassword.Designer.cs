namespace BRILARIA.WebControls.Membership.Resources
{
    #pragma warning disable 1591

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class ChangePassword
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ChangePassword()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRILARIA.WebControls.Membership.Resources.ChangePassword", typeof(ChangePassword).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string CancelButtonImageUrl_Category
        {
            get
            {
                return ResourceManager.GetString("CancelButtonImageUrl_Category", resourceCulture);
            }
        }

        internal static string CancelButtonImageUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("CancelButtonImageUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string CancelButtonImageUrl_Description
        {
            get
            {
                return ResourceManager.GetString("CancelButtonImageUrl_Description", resourceCulture);
            }
        }

        internal static string CancelButtonImageUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("CancelButtonImageUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string CancelButtonText_Category
        {
            get
            {
                return ResourceManager.GetString("CancelButtonText_Category", resourceCulture);
            }
        }

        internal static string CancelButtonText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("CancelButtonText_DefaultValue", resourceCulture);
            }
        }

        internal static string CancelButtonText_Description
        {
            get
            {
                return ResourceManager.GetString("CancelButtonText_Description", resourceCulture);
            }
        }

        internal static string CancelButtonText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("CancelButtonText_FriendlyName", resourceCulture);
            }
        }

        internal static string CancelButtonType_Category
        {
            get
            {
                return ResourceManager.GetString("CancelButtonType_Category", resourceCulture);
            }
        }

        internal static string CancelButtonType_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("CancelButtonType_DefaultValue", resourceCulture);
            }
        }

        internal static string CancelButtonType_Description
        {
            get
            {
                return ResourceManager.GetString("CancelButtonType_Description", resourceCulture);
            }
        }

        internal static string CancelButtonType_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("CancelButtonType_FriendlyName", resourceCulture);
            }
        }

        internal static string CancelDestinationPageUrl_Category
        {
            get
            {
                return ResourceManager.GetString("CancelDestinationPageUrl_Category", resourceCulture);
            }
        }

        internal static string CancelDestinationPageUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("CancelDestinationPageUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string CancelDestinationPageUrl_Description
        {
            get
            {
                return ResourceManager.GetString("CancelDestinationPageUrl_Description", resourceCulture);
            }
        }

        internal static string CancelDestinationPageUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("CancelDestinationPageUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string ChangePasswordButtonImageUrl_Category
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordButtonImageUrl_Category", resourceCulture);
            }
        }

        internal static string ChangePasswordButtonImageUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordButtonImageUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string ChangePasswordButtonImageUrl_Description
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordButtonImageUrl_Description", resourceCulture);
            }
        }

        internal static string ChangePasswordButtonImageUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordButtonImageUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string ChangePasswordButtonText_Category
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordButtonText_Category", resourceCulture);
            }
        }

        internal static string ChangePasswordButtonText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordButtonText_DefaultValue", resourceCulture);
            }
        }

        internal static string ChangePasswordButtonText_Description
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordButtonText_Description", resourceCulture);
            }
        }

        internal static string ChangePasswordButtonText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordButtonText_FriendlyName", resourceCulture);
            }
        }

        internal static string ChangePasswordButtonType_Category
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordButtonType_Category", resourceCulture);
            }
        }

        internal static string ChangePasswordButtonType_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordButtonType_DefaultValue", resourceCulture);
            }
        }

        internal static string ChangePasswordButtonType_Description
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordButtonType_Description", resourceCulture);
            }
        }

        internal static string ChangePasswordButtonType_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordButtonType_FriendlyName", resourceCulture);
            }
        }

        internal static string ChangePasswordFailureText_Category
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordFailureText_Category", resourceCulture);
            }
        }

        internal static string ChangePasswordFailureText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordFailureText_DefaultValue", resourceCulture);
            }
        }

        internal static string ChangePasswordFailureText_Description
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordFailureText_Description", resourceCulture);
            }
        }

        internal static string ChangePasswordFailureText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordFailureText_FriendlyName", resourceCulture);
            }
        }

        internal static string ChangePasswordTitleText_Category
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordTitleText_Category", resourceCulture);
            }
        }

        internal static string ChangePasswordTitleText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordTitleText_DefaultValue", resourceCulture);
            }
        }

        internal static string ChangePasswordTitleText_Description
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordTitleText_Description", resourceCulture);
            }
        }

        internal static string ChangePasswordTitleText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("ChangePasswordTitleText_FriendlyName", resourceCulture);
            }
        }

        internal static string ConfirmNewPasswordLabelText_Category
        {
            get
            {
                return ResourceManager.GetString("ConfirmNewPasswordLabelText_Category", resourceCulture);
            }
        }

        internal static string ConfirmNewPasswordLabelText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("ConfirmNewPasswordLabelText_DefaultValue", resourceCulture);
            }
        }

        internal static string ConfirmNewPasswordLabelText_Description
        {
            get
            {
                return ResourceManager.GetString("ConfirmNewPasswordLabelText_Description", resourceCulture);
            }
        }

        internal static string ConfirmNewPasswordLabelText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("ConfirmNewPasswordLabelText_FriendlyName", resourceCulture);
            }
        }

        internal static string ConfirmPasswordCompareErrorMessage_Category
        {
            get
            {
                return ResourceManager.GetString("ConfirmPasswordCompareErrorMessage_Category", resourceCulture);
            }
        }

        internal static string ConfirmPasswordCompareErrorMessage_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("ConfirmPasswordCompareErrorMessage_DefaultValue", resourceCulture);
            }
        }

        internal static string ConfirmPasswordCompareErrorMessage_Description
        {
            get
            {
                return ResourceManager.GetString("ConfirmPasswordCompareErrorMessage_Description", resourceCulture);
            }
        }

        internal static string ConfirmPasswordCompareErrorMessage_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("ConfirmPasswordCompareErrorMessage_FriendlyName", resourceCulture);
            }
        }

        internal static string ConfirmPasswordRequiredErrorMessage_Category
        {
            get
            {
                return ResourceManager.GetString("ConfirmPasswordRequiredErrorMessage_Category", resourceCulture);
            }
        }

        internal static string ConfirmPasswordRequiredErrorMessage_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("ConfirmPasswordRequiredErrorMessage_DefaultValue", resourceCulture);
            }
        }

        internal static string ConfirmPasswordRequiredErrorMessage_Description
        {
            get
            {
                return ResourceManager.GetString("ConfirmPasswordRequiredErrorMessage_Description", resourceCulture);
            }
        }

        internal static string ConfirmPasswordRequiredErrorMessage_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("ConfirmPasswordRequiredErrorMessage_FriendlyName", resourceCulture);
            }
        }

        internal static string ContinueButtonImageUrl_Category
        {
            get
            {
                return ResourceManager.GetString("ContinueButtonImageUrl_Category", resourceCulture);
            }
        }

        internal static string ContinueButtonImageUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("ContinueButtonImageUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string ContinueButtonImageUrl_Description
        {
            get
            {
                return ResourceManager.GetString("ContinueButtonImageUrl_Description", resourceCulture);
            }
        }

        internal static string ContinueButtonImageUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("ContinueButtonImageUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string ContinueButtonText_Category
        {
            get
            {
                return ResourceManager.GetString("ContinueButtonText_Category", resourceCulture);
            }
        }

        internal static string ContinueButtonText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("ContinueButtonText_DefaultValue", resourceCulture);
            }
        }

        internal static string ContinueButtonText_Description
        {
            get
            {
                return ResourceManager.GetString("ContinueButtonText_Description", resourceCulture);
            }
        }

        internal static string ContinueButtonText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("ContinueButtonText_FriendlyName", resourceCulture);
            }
        }

        internal static string ContinueDestinationPageUrl_Category
        {
            get
            {
                return ResourceManager.GetString("ContinueDestinationPageUrl_Category", resourceCulture);
            }
        }

        internal static string ContinueDestinationPageUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("ContinueDestinationPageUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string ContinueDestinationPageUrl_Description
        {
            get
            {
                return ResourceManager.GetString("ContinueDestinationPageUrl_Description", resourceCulture);
            }
        }

        internal static string ContinueDestinationPageUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("ContinueDestinationPageUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string CreateUserIconUrl_Category
        {
            get
            {
                return ResourceManager.GetString("CreateUserIconUrl_Category", resourceCulture);
            }
        }

        internal static string CreateUserIconUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("CreateUserIconUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string CreateUserIconUrl_Description
        {
            get
            {
                return ResourceManager.GetString("CreateUserIconUrl_Description", resourceCulture);
            }
        }

        internal static string CreateUserIconUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("CreateUserIconUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string CreateUserText_Category
        {
            get
            {
                return ResourceManager.GetString("CreateUserText_Category", resourceCulture);
            }
        }

        internal static string CreateUserText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("CreateUserText_DefaultValue", resourceCulture);
            }
        }

        internal static string CreateUserText_Description
        {
            get
            {
                return ResourceManager.GetString("CreateUserText_Description", resourceCulture);
            }
        }

        internal static string CreateUserText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("CreateUserText_FriendlyName", resourceCulture);
            }
        }

        internal static string CreateUserUrl_Category
        {
            get
            {
                return ResourceManager.GetString("CreateUserUrl_Category", resourceCulture);
            }
        }

        internal static string CreateUserUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("CreateUserUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string CreateUserUrl_Description
        {
            get
            {
                return ResourceManager.GetString("CreateUserUrl_Description", resourceCulture);
            }
        }

        internal static string CreateUserUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("CreateUserUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string DisplayUserName_Category
        {
            get
            {
                return ResourceManager.GetString("DisplayUserName_Category", resourceCulture);
            }
        }

        internal static string DisplayUserName_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("DisplayUserName_DefaultValue", resourceCulture);
            }
        }

        internal static string DisplayUserName_Description
        {
            get
            {
                return ResourceManager.GetString("DisplayUserName_Description", resourceCulture);
            }
        }

        internal static string DisplayUserName_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("DisplayUserName_FriendlyName", resourceCulture);
            }
        }

        internal static string EditProfileIconUrl_Category
        {
            get
            {
                return ResourceManager.GetString("EditProfileIconUrl_Category", resourceCulture);
            }
        }

        internal static string EditProfileIconUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("EditProfileIconUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string EditProfileIconUrl_Description
        {
            get
            {
                return ResourceManager.GetString("EditProfileIconUrl_Description", resourceCulture);
            }
        }

        internal static string EditProfileIconUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("EditProfileIconUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string EditProfileText_Category
        {
            get
            {
                return ResourceManager.GetString("EditProfileText_Category", resourceCulture);
            }
        }

        internal static string EditProfileText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("EditProfileText_DefaultValue", resourceCulture);
            }
        }

        internal static string EditProfileText_Description
        {
            get
            {
                return ResourceManager.GetString("EditProfileText_Description", resourceCulture);
            }
        }

        internal static string EditProfileText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("EditProfileText_FriendlyName", resourceCulture);
            }
        }

        internal static string EditProfileUrl_Category
        {
            get
            {
                return ResourceManager.GetString("EditProfileUrl_Category", resourceCulture);
            }
        }

        internal static string EditProfileUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("EditProfileUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string EditProfileUrl_Description
        {
            get
            {
                return ResourceManager.GetString("EditProfileUrl_Description", resourceCulture);
            }
        }

        internal static string EditProfileUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("EditProfileUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string HelpPageIconUrl_Category
        {
            get
            {
                return ResourceManager.GetString("HelpPageIconUrl_Category", resourceCulture);
            }
        }

        internal static string HelpPageIconUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("HelpPageIconUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string HelpPageIconUrl_Description
        {
            get
            {
                return ResourceManager.GetString("HelpPageIconUrl_Description", resourceCulture);
            }
        }

        internal static string HelpPageIconUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("HelpPageIconUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string HelpPageText_Category
        {
            get
            {
                return ResourceManager.GetString("HelpPageText_Category", resourceCulture);
            }
        }

        internal static string HelpPageText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("HelpPageText_DefaultValue", resourceCulture);
            }
        }

        internal static string HelpPageText_Description
        {
            get
            {
                return ResourceManager.GetString("HelpPageText_Description", resourceCulture);
            }
        }

        internal static string HelpPageText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("HelpPageText_FriendlyName", resourceCulture);
            }
        }

        internal static string HelpPageUrl_Category
        {
            get
            {
                return ResourceManager.GetString("HelpPageUrl_Category", resourceCulture);
            }
        }

        internal static string HelpPageUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("HelpPageUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string HelpPageUrl_Description
        {
            get
            {
                return ResourceManager.GetString("HelpPageUrl_Description", resourceCulture);
            }
        }

        internal static string HelpPageUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("HelpPageUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string InstructionText_Category
        {
            get
            {
                return ResourceManager.GetString("InstructionText_Category", resourceCulture);
            }
        }

        internal static string InstructionText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("InstructionText_DefaultValue", resourceCulture);
            }
        }

        internal static string InstructionText_Description
        {
            get
            {
                return ResourceManager.GetString("InstructionText_Description", resourceCulture);
            }
        }

        internal static string InstructionText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("InstructionText_FriendlyName", resourceCulture);
            }
        }

        internal static string MembershipProvider_Category
        {
            get
            {
                return ResourceManager.GetString("MembershipProvider_Category", resourceCulture);
            }
        }

        internal static string MembershipProvider_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("MembershipProvider_DefaultValue", resourceCulture);
            }
        }

        internal static string MembershipProvider_Description
        {
            get
            {
                return ResourceManager.GetString("MembershipProvider_Description", resourceCulture);
            }
        }

        internal static string MembershipProvider_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("MembershipProvider_FriendlyName", resourceCulture);
            }
        }

        internal static string NewPasswordLabelText_Category
        {
            get
            {
                return ResourceManager.GetString("NewPasswordLabelText_Category", resourceCulture);
            }
        }

        internal static string NewPasswordLabelText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("NewPasswordLabelText_DefaultValue", resourceCulture);
            }
        }

        internal static string NewPasswordLabelText_Description
        {
            get
            {
                return ResourceManager.GetString("NewPasswordLabelText_Description", resourceCulture);
            }
        }

        internal static string NewPasswordLabelText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("NewPasswordLabelText_FriendlyName", resourceCulture);
            }
        }

        internal static string NewPasswordRegularExpressionErrorMessage_Category
        {
            get
            {
                return ResourceManager.GetString("NewPasswordRegularExpressionErrorMessage_Category", resourceCulture);
            }
        }

        internal static string NewPasswordRegularExpressionErrorMessage_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("NewPasswordRegularExpressionErrorMessage_DefaultValue", resourceCulture);
            }
        }

        internal static string NewPasswordRegularExpressionErrorMessage_Description
        {
            get
            {
                return ResourceManager.GetString("NewPasswordRegularExpressionErrorMessage_Description", resourceCulture);
            }
        }

        internal static string NewPasswordRegularExpressionErrorMessage_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("NewPasswordRegularExpressionErrorMessage_FriendlyName", resourceCulture);
            }
        }

        internal static string PasswordHintText_Category
        {
            get
            {
                return ResourceManager.GetString("PasswordHintText_Category", resourceCulture);
            }
        }

        internal static string PasswordHintText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("PasswordHintText_DefaultValue", resourceCulture);
            }
        }

        internal static string PasswordHintText_Description
        {
            get
            {
                return ResourceManager.GetString("PasswordHintText_Description", resourceCulture);
            }
        }

        internal static string PasswordHintText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("PasswordHintText_FriendlyName", resourceCulture);
            }
        }

        internal static string PasswordLabelText_Category
        {
            get
            {
                return ResourceManager.GetString("PasswordLabelText_Category", resourceCulture);
            }
        }

        internal static string PasswordLabelText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("PasswordLabelText_DefaultValue", resourceCulture);
            }
        }

        internal static string PasswordLabelText_Description
        {
            get
            {
                return ResourceManager.GetString("PasswordLabelText_Description", resourceCulture);
            }
        }

        internal static string PasswordLabelText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("PasswordLabelText_FriendlyName", resourceCulture);
            }
        }

        internal static string PasswordRecoveryIconUrl_Category
        {
            get
            {
                return ResourceManager.GetString("PasswordRecoveryIconUrl_Category", resourceCulture);
            }
        }

        internal static string PasswordRecoveryIconUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("PasswordRecoveryIconUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string PasswordRecoveryIconUrl_Description
        {
            get
            {
                return ResourceManager.GetString("PasswordRecoveryIconUrl_Description", resourceCulture);
            }
        }

        internal static string PasswordRecoveryIconUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("PasswordRecoveryIconUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string PasswordRecoveryText_Category
        {
            get
            {
                return ResourceManager.GetString("PasswordRecoveryText_Category", resourceCulture);
            }
        }

        internal static string PasswordRecoveryText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("PasswordRecoveryText_DefaultValue", resourceCulture);
            }
        }

        internal static string PasswordRecoveryText_Description
        {
            get
            {
                return ResourceManager.GetString("PasswordRecoveryText_Description", resourceCulture);
            }
        }

        internal static string PasswordRecoveryText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("PasswordRecoveryText_FriendlyName", resourceCulture);
            }
        }

        internal static string PasswordRecoveryUrl_Category
        {
            get
            {
                return ResourceManager.GetString("PasswordRecoveryUrl_Category", resourceCulture);
            }
        }

        internal static string PasswordRecoveryUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("PasswordRecoveryUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string PasswordRecoveryUrl_Description
        {
            get
            {
                return ResourceManager.GetString("PasswordRecoveryUrl_Description", resourceCulture);
            }
        }

        internal static string PasswordRecoveryUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("PasswordRecoveryUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string PasswordRequiredErrorMessage_Category
        {
            get
            {
                return ResourceManager.GetString("PasswordRequiredErrorMessage_Category", resourceCulture);
            }
        }

        internal static string PasswordRequiredErrorMessage_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("PasswordRequiredErrorMessage_DefaultValue", resourceCulture);
            }
        }

        internal static string PasswordRequiredErrorMessage_Description
        {
            get
            {
                return ResourceManager.GetString("PasswordRequiredErrorMessage_Description", resourceCulture);
            }
        }

        internal static string PasswordRequiredErrorMessage_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("PasswordRequiredErrorMessage_FriendlyName", resourceCulture);
            }
        }

        internal static string SuccessPageUrl_Category
        {
            get
            {
                return ResourceManager.GetString("SuccessPageUrl_Category", resourceCulture);
            }
        }

        internal static string SuccessPageUrl_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("SuccessPageUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string SuccessPageUrl_Description
        {
            get
            {
                return ResourceManager.GetString("SuccessPageUrl_Description", resourceCulture);
            }
        }

        internal static string SuccessPageUrl_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("SuccessPageUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string SuccessText_Category
        {
            get
            {
                return ResourceManager.GetString("SuccessText_Category", resourceCulture);
            }
        }

        internal static string SuccessText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("SuccessText_DefaultValue", resourceCulture);
            }
        }

        internal static string SuccessText_Description
        {
            get
            {
                return ResourceManager.GetString("SuccessText_Description", resourceCulture);
            }
        }

        internal static string SuccessText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("SuccessText_FriendlyName", resourceCulture);
            }
        }

        internal static string ToolTip_Category
        {
            get
            {
                return ResourceManager.GetString("ToolTip_Category", resourceCulture);
            }
        }

        internal static string ToolTip_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("ToolTip_DefaultValue", resourceCulture);
            }
        }

        internal static string ToolTip_Description
        {
            get
            {
                return ResourceManager.GetString("ToolTip_Description", resourceCulture);
            }
        }

        internal static string ToolTip_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("ToolTip_FriendlyName", resourceCulture);
            }
        }

        internal static string UserNameLabelText_Category
        {
            get
            {
                return ResourceManager.GetString("UserNameLabelText_Category", resourceCulture);
            }
        }

        internal static string UserNameLabelText_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("UserNameLabelText_DefaultValue", resourceCulture);
            }
        }

        internal static string UserNameLabelText_Description
        {
            get
            {
                return ResourceManager.GetString("UserNameLabelText_Description", resourceCulture);
            }
        }

        internal static string UserNameLabelText_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("UserNameLabelText_FriendlyName", resourceCulture);
            }
        }

        internal static string UserNameRequiredErrorMessage_Category
        {
            get
            {
                return ResourceManager.GetString("UserNameRequiredErrorMessage_Category", resourceCulture);
            }
        }

        internal static string UserNameRequiredErrorMessage_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("UserNameRequiredErrorMessage_DefaultValue", resourceCulture);
            }
        }

        internal static string UserNameRequiredErrorMessage_Description
        {
            get
            {
                return ResourceManager.GetString("UserNameRequiredErrorMessage_Description", resourceCulture);
            }
        }

        internal static string UserNameRequiredErrorMessage_FriendlyName
        {
            get
            {
                return ResourceManager.GetString("UserNameRequiredErrorMessage_FriendlyName", resourceCulture);
            }
        }
    }
}
