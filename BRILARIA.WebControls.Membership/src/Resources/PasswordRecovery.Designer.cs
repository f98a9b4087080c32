namespace BRILARIA.WebControls.Membership.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PasswordRecovery {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal PasswordRecovery() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRILARIA.WebControls.Membership.Resources.PasswordRecovery", typeof(PasswordRecovery).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AnswerRequiredErrorMessage_Category {
            get {
                return ResourceManager.GetString("AnswerRequiredErrorMessage_Category", resourceCulture);
            }
        }

        internal static string AnswerRequiredErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("AnswerRequiredErrorMessage_DefaultValue", resourceCulture);
            }
        }

        internal static string AnswerRequiredErrorMessage_Description {
            get {
                return ResourceManager.GetString("AnswerRequiredErrorMessage_Description", resourceCulture);
            }
        }

        internal static string AnswerRequiredErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("AnswerRequiredErrorMessage_FriendlyName", resourceCulture);
            }
        }

        internal static string GeneralFailureText_Category {
            get {
                return ResourceManager.GetString("GeneralFailureText_Category", resourceCulture);
            }
        }

        internal static string GeneralFailureText_DefaultValue {
            get {
                return ResourceManager.GetString("GeneralFailureText_DefaultValue", resourceCulture);
            }
        }

        internal static string GeneralFailureText_Description {
            get {
                return ResourceManager.GetString("GeneralFailureText_Description", resourceCulture);
            }
        }

        internal static string GeneralFailureText_FriendlyName {
            get {
                return ResourceManager.GetString("GeneralFailureText_FriendlyName", resourceCulture);
            }
        }

        internal static string mailDefinitionBodyFileName_Category {
            get {
                return ResourceManager.GetString("mailDefinitionBodyFileName_Category", resourceCulture);
            }
        }

        internal static string mailDefinitionBodyFileName_DefaultValue {
            get {
                return ResourceManager.GetString("mailDefinitionBodyFileName_DefaultValue", resourceCulture);
            }
        }

        internal static string mailDefinitionBodyFileName_Description {
            get {
                return ResourceManager.GetString("mailDefinitionBodyFileName_Description", resourceCulture);
            }
        }

        internal static string mailDefinitionBodyFileName_FriendlyName {
            get {
                return ResourceManager.GetString("mailDefinitionBodyFileName_FriendlyName", resourceCulture);
            }
        }

        internal static string mailDefinitionFrom_Category {
            get {
                return ResourceManager.GetString("mailDefinitionFrom_Category", resourceCulture);
            }
        }

        internal static string mailDefinitionFrom_DefaultValue {
            get {
                return ResourceManager.GetString("mailDefinitionFrom_DefaultValue", resourceCulture);
            }
        }

        internal static string mailDefinitionFrom_Description {
            get {
                return ResourceManager.GetString("mailDefinitionFrom_Description", resourceCulture);
            }
        }

        internal static string mailDefinitionFrom_FriendlyName {
            get {
                return ResourceManager.GetString("mailDefinitionFrom_FriendlyName", resourceCulture);
            }
        }

        internal static string mailDefinitionSubject_Category {
            get {
                return ResourceManager.GetString("mailDefinitionSubject_Category", resourceCulture);
            }
        }

        internal static string mailDefinitionSubject_DefaultValue {
            get {
                return ResourceManager.GetString("mailDefinitionSubject_DefaultValue", resourceCulture);
            }
        }

        internal static string mailDefinitionSubject_Description {
            get {
                return ResourceManager.GetString("mailDefinitionSubject_Description", resourceCulture);
            }
        }

        internal static string mailDefinitionSubject_FriendlyName {
            get {
                return ResourceManager.GetString("mailDefinitionSubject_FriendlyName", resourceCulture);
            }
        }

        internal static string MembershipProvider_Category {
            get {
                return ResourceManager.GetString("MembershipProvider_Category", resourceCulture);
            }
        }

        internal static string MembershipProvider_DefaultValue {
            get {
                return ResourceManager.GetString("MembershipProvider_DefaultValue", resourceCulture);
            }
        }

        internal static string MembershipProvider_Description {
            get {
                return ResourceManager.GetString("MembershipProvider_Description", resourceCulture);
            }
        }

        internal static string MembershipProvider_FriendlyName {
            get {
                return ResourceManager.GetString("MembershipProvider_FriendlyName", resourceCulture);
            }
        }

        internal static string QuestionFailureText_Category {
            get {
                return ResourceManager.GetString("QuestionFailureText_Category", resourceCulture);
            }
        }

        internal static string QuestionFailureText_DefaultValue {
            get {
                return ResourceManager.GetString("QuestionFailureText_DefaultValue", resourceCulture);
            }
        }

        internal static string QuestionFailureText_Description {
            get {
                return ResourceManager.GetString("QuestionFailureText_Description", resourceCulture);
            }
        }

        internal static string QuestionFailureText_FriendlyName {
            get {
                return ResourceManager.GetString("QuestionFailureText_FriendlyName", resourceCulture);
            }
        }

        internal static string QuestionInstructionText_Category {
            get {
                return ResourceManager.GetString("QuestionInstructionText_Category", resourceCulture);
            }
        }

        internal static string QuestionInstructionText_DefaultValue {
            get {
                return ResourceManager.GetString("QuestionInstructionText_DefaultValue", resourceCulture);
            }
        }

        internal static string QuestionInstructionText_Description {
            get {
                return ResourceManager.GetString("QuestionInstructionText_Description", resourceCulture);
            }
        }

        internal static string QuestionInstructionText_FriendlyName {
            get {
                return ResourceManager.GetString("QuestionInstructionText_FriendlyName", resourceCulture);
            }
        }

        internal static string QuestionLabelText_Category {
            get {
                return ResourceManager.GetString("QuestionLabelText_Category", resourceCulture);
            }
        }

        internal static string QuestionLabelText_DefaultValue {
            get {
                return ResourceManager.GetString("QuestionLabelText_DefaultValue", resourceCulture);
            }
        }

        internal static string QuestionLabelText_Description {
            get {
                return ResourceManager.GetString("QuestionLabelText_Description", resourceCulture);
            }
        }

        internal static string QuestionLabelText_FriendlyName {
            get {
                return ResourceManager.GetString("QuestionLabelText_FriendlyName", resourceCulture);
            }
        }

        internal static string QuestionTitleText_Category {
            get {
                return ResourceManager.GetString("QuestionTitleText_Category", resourceCulture);
            }
        }

        internal static string QuestionTitleText_DefaultValue {
            get {
                return ResourceManager.GetString("QuestionTitleText_DefaultValue", resourceCulture);
            }
        }

        internal static string QuestionTitleText_Description {
            get {
                return ResourceManager.GetString("QuestionTitleText_Description", resourceCulture);
            }
        }

        internal static string QuestionTitleText_FriendlyName {
            get {
                return ResourceManager.GetString("QuestionTitleText_FriendlyName", resourceCulture);
            }
        }

        internal static string SubmitButtonImageUrl_Category {
            get {
                return ResourceManager.GetString("SubmitButtonImageUrl_Category", resourceCulture);
            }
        }

        internal static string SubmitButtonImageUrl_DefaultValue {
            get {
                return ResourceManager.GetString("SubmitButtonImageUrl_DefaultValue", resourceCulture);
            }
        }

        internal static string SubmitButtonImageUrl_Description {
            get {
                return ResourceManager.GetString("SubmitButtonImageUrl_Description", resourceCulture);
            }
        }

        internal static string SubmitButtonImageUrl_FriendlyName {
            get {
                return ResourceManager.GetString("SubmitButtonImageUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string SubmitButtonText_Category {
            get {
                return ResourceManager.GetString("SubmitButtonText_Category", resourceCulture);
            }
        }

        internal static string SubmitButtonText_DefaultValue {
            get {
                return ResourceManager.GetString("SubmitButtonText_DefaultValue", resourceCulture);
            }
        }

        internal static string SubmitButtonText_Description {
            get {
                return ResourceManager.GetString("SubmitButtonText_Description", resourceCulture);
            }
        }

        internal static string SubmitButtonText_FriendlyName {
            get {
                return ResourceManager.GetString("SubmitButtonText_FriendlyName", resourceCulture);
            }
        }

        internal static string SubmitButtonType_Category {
            get {
                return ResourceManager.GetString("SubmitButtonType_Category", resourceCulture);
            }
        }

        internal static string SubmitButtonType_DefaultValue {
            get {
                return ResourceManager.GetString("SubmitButtonType_DefaultValue", resourceCulture);
            }
        }

        internal static string SubmitButtonType_Description {
            get {
                return ResourceManager.GetString("SubmitButtonType_Description", resourceCulture);
            }
        }

        internal static string SubmitButtonType_FriendlyName {
            get {
                return ResourceManager.GetString("SubmitButtonType_FriendlyName", resourceCulture);
            }
        }

        internal static string SuccessText_Category {
            get {
                return ResourceManager.GetString("SuccessText_Category", resourceCulture);
            }
        }

        internal static string SuccessText_DefaultValue {
            get {
                return ResourceManager.GetString("SuccessText_DefaultValue", resourceCulture);
            }
        }

        internal static string SuccessText_Description {
            get {
                return ResourceManager.GetString("SuccessText_Description", resourceCulture);
            }
        }

        internal static string SuccessText_FriendlyName {
            get {
                return ResourceManager.GetString("SuccessText_FriendlyName", resourceCulture);
            }
        }

        internal static string UserNameFailureText_Category {
            get {
                return ResourceManager.GetString("UserNameFailureText_Category", resourceCulture);
            }
        }

        internal static string UserNameFailureText_DefaultValue {
            get {
                return ResourceManager.GetString("UserNameFailureText_DefaultValue", resourceCulture);
            }
        }

        internal static string UserNameFailureText_Description {
            get {
                return ResourceManager.GetString("UserNameFailureText_Description", resourceCulture);
            }
        }

        internal static string UserNameFailureText_FriendlyName {
            get {
                return ResourceManager.GetString("UserNameFailureText_FriendlyName", resourceCulture);
            }
        }

        internal static string UserNameInstructionText_Category {
            get {
                return ResourceManager.GetString("UserNameInstructionText_Category", resourceCulture);
            }
        }

        internal static string UserNameInstructionText_DefaultValue {
            get {
                return ResourceManager.GetString("UserNameInstructionText_DefaultValue", resourceCulture);
            }
        }

        internal static string UserNameInstructionText_Description {
            get {
                return ResourceManager.GetString("UserNameInstructionText_Description", resourceCulture);
            }
        }

        internal static string UserNameInstructionText_FriendlyName {
            get {
                return ResourceManager.GetString("UserNameInstructionText_FriendlyName", resourceCulture);
            }
        }

        internal static string UserNameLabelText_Category {
            get {
                return ResourceManager.GetString("UserNameLabelText_Category", resourceCulture);
            }
        }

        internal static string UserNameLabelText_DefaultValue {
            get {
                return ResourceManager.GetString("UserNameLabelText_DefaultValue", resourceCulture);
            }
        }

        internal static string UserNameLabelText_Description {
            get {
                return ResourceManager.GetString("UserNameLabelText_Description", resourceCulture);
            }
        }

        internal static string UserNameLabelText_FriendlyName {
            get {
                return ResourceManager.GetString("UserNameLabelText_FriendlyName", resourceCulture);
            }
        }

        internal static string UserNameRequiredErrorMessage_Category {
            get {
                return ResourceManager.GetString("UserNameRequiredErrorMessage_Category", resourceCulture);
            }
        }

        internal static string UserNameRequiredErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("UserNameRequiredErrorMessage_DefaultValue", resourceCulture);
            }
        }

        internal static string UserNameRequiredErrorMessage_Description {
            get {
                return ResourceManager.GetString("UserNameRequiredErrorMessage_Description", resourceCulture);
            }
        }

        internal static string UserNameRequiredErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("UserNameRequiredErrorMessage_FriendlyName", resourceCulture);
            }
        }

        internal static string UserNameTitleText_Category {
            get {
                return ResourceManager.GetString("UserNameTitleText_Category", resourceCulture);
            }
        }

        internal static string UserNameTitleText_DefaultValue {
            get {
                return ResourceManager.GetString("UserNameTitleText_DefaultValue", resourceCulture);
            }
        }

        internal static string UserNameTitleText_Description {
            get {
                return ResourceManager.GetString("UserNameTitleText_Description", resourceCulture);
            }
        }

        internal static string UserNameTitleText_FriendlyName {
            get {
                return ResourceManager.GetString("UserNameTitleText_FriendlyName", resourceCulture);
            }
        }
    }
}
