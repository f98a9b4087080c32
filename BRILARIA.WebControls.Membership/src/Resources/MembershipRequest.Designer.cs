namespace BRILARIA.WebControls.Membership.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MembershipRequest {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance"
                , "CA1811:AvoidUncalledPrivateCode")]
        internal MembershipRequest() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(
                            "BRILARIA.WebControls.Membership.Resources.MembershipRequest", typeof(MembershipRequest).Assembly);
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

        internal static string AnswerLabel_Category {
            get {
                return ResourceManager.GetString("AnswerLabel_Category", resourceCulture);
            }
        }
        
        internal static string AnswerLabel_DefaultValue {
            get {
                return ResourceManager.GetString("AnswerLabel_DefaultValue", resourceCulture);
            }
        }
        
        internal static string AnswerLabel_Description {
            get {
                return ResourceManager.GetString("AnswerLabel_Description", resourceCulture);
            }
        }
        
        internal static string AnswerLabel_FriendlyName {
            get {
                return ResourceManager.GetString("AnswerLabel_FriendlyName", resourceCulture);
            }
        }
        
        internal static string AnswerLengthErrorMessage_Category {
            get {
                return ResourceManager.GetString("AnswerLengthErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string AnswerLengthErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("AnswerLengthErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string AnswerLengthErrorMessage_Description {
            get {
                return ResourceManager.GetString("AnswerLengthErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string AnswerLengthErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("AnswerLengthErrorMessage_FriendlyName", resourceCulture);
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
 
        internal static string CancelButtonImageUrl_Category {
            get {
                return ResourceManager.GetString("CancelButtonImageUrl_Category", resourceCulture);
            }
        }
        
        internal static string CancelButtonImageUrl_DefaultValue {
            get {
                return ResourceManager.GetString("CancelButtonImageUrl_DefaultValue", resourceCulture);
            }
        }
        
        internal static string CancelButtonImageUrl_Description {
            get {
                return ResourceManager.GetString("CancelButtonImageUrl_Description", resourceCulture);
            }
        }
        
        internal static string CancelButtonImageUrl_FriendlyName {
            get {
                return ResourceManager.GetString("CancelButtonImageUrl_FriendlyName", resourceCulture);
            }
        }
        
        internal static string CancelButtonStyle_Category {
            get {
                return ResourceManager.GetString("CancelButtonStyle_Category", resourceCulture);
            }
        }
        
        internal static string CancelButtonStyle_DefaultValue {
            get {
                return ResourceManager.GetString("CancelButtonStyle_DefaultValue", resourceCulture);
            }
        }
        
        internal static string CancelButtonStyle_Description {
            get {
                return ResourceManager.GetString("CancelButtonStyle_Description", resourceCulture);
            }
        }
        
        internal static string CancelButtonStyle_FriendlyName {
            get {
                return ResourceManager.GetString("CancelButtonStyle_FriendlyName", resourceCulture);
            }
        }
        
        internal static string CancelButtonText_Category {
            get {
                return ResourceManager.GetString("CancelButtonText_Category", resourceCulture);
            }
        }
        
        internal static string CancelButtonText_DefaultValue {
            get {
                return ResourceManager.GetString("CancelButtonText_DefaultValue", resourceCulture);
            }
        }
        
        internal static string CancelButtonText_Description {
            get {
                return ResourceManager.GetString("CancelButtonText_Description", resourceCulture);
            }
        }
        
        internal static string CancelButtonText_FriendlyName {
            get {
                return ResourceManager.GetString("CancelButtonText_FriendlyName", resourceCulture);
            }
        }
        
        internal static string CancelButtonType_Category {
            get {
                return ResourceManager.GetString("CancelButtonType_Category", resourceCulture);
            }
        }
        
        internal static string CancelButtonType_DefaultValue {
            get {
                return ResourceManager.GetString("CancelButtonType_DefaultValue", resourceCulture);
            }
        }
        
        internal static string CancelButtonType_Description {
            get {
                return ResourceManager.GetString("CancelButtonType_Description", resourceCulture);
            }
        }
        
        internal static string CancelButtonType_FriendlyName {
            get {
                return ResourceManager.GetString("CancelButtonType_FriendlyName", resourceCulture);
            }
        }
        
        internal static string CancelDestinationPageUrl_Category {
            get {
                return ResourceManager.GetString("CancelDestinationPageUrl_Category", resourceCulture);
            }
        }
        
        internal static string CancelDestinationPageUrl_DefaultValue {
            get {
                return ResourceManager.GetString("CancelDestinationPageUrl_DefaultValue", resourceCulture);
            }
        }
        
        internal static string CancelDestinationPageUrl_Description {
            get {
                return ResourceManager.GetString("CancelDestinationPageUrl_Description", resourceCulture);
            }
        }
        
        internal static string CancelDestinationPageUrl_FriendlyName {
            get {
                return ResourceManager.GetString("CancelDestinationPageUrl_FriendlyName", resourceCulture);
            }
        }

        internal static string DuplicateEmailErrorMessage_Category {
            get {
                return ResourceManager.GetString("DuplicateEmailErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string DuplicateEmailErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("DuplicateEmailErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string DuplicateEmailErrorMessage_Description {
            get {
                return ResourceManager.GetString("DuplicateEmailErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string DuplicateEmailErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("DuplicateEmailErrorMessage_FriendlyName", resourceCulture);
            }
        }
        
        internal static string DuplicateUserNameErrorMessage_Category {
            get {
                return ResourceManager.GetString("DuplicateUserNameErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string DuplicateUserNameErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("DuplicateUserNameErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string DuplicateUserNameErrorMessage_Description {
            get {
                return ResourceManager.GetString("DuplicateUserNameErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string DuplicateUserNameErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("DuplicateUserNameErrorMessage_FriendlyName", resourceCulture);
            }
        }
        
        internal static string EmailLabel_Category {
            get {
                return ResourceManager.GetString("EmailLabel_Category", resourceCulture);
            }
        }
        
        internal static string EmailLabel_DefaultValue {
            get {
                return ResourceManager.GetString("EmailLabel_DefaultValue", resourceCulture);
            }
        }
        
        internal static string EmailLabel_Description {
            get {
                return ResourceManager.GetString("EmailLabel_Description", resourceCulture);
            }
        }
        
        internal static string EmailLabel_FriendlyName {
            get {
                return ResourceManager.GetString("EmailLabel_FriendlyName", resourceCulture);
            }
        }
        
        internal static string EmailLengthErrorMessage_Category {
            get {
                return ResourceManager.GetString("EmailLengthErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string EmailLengthErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("EmailLengthErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string EmailLengthErrorMessage_Description {
            get {
                return ResourceManager.GetString("EmailLengthErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string EmailLengthErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("EmailLengthErrorMessage_FriendlyName", resourceCulture);
            }
        }
        
        internal static string EmailRegularExpression_Category {
            get {
                return ResourceManager.GetString("EmailRegularExpression_Category", resourceCulture);
            }
        }
        
        internal static string EmailRegularExpression_DefaultValue {
            get {
                return ResourceManager.GetString("EmailRegularExpression_DefaultValue", resourceCulture);
            }
        }
        
        internal static string EmailRegularExpression_Description {
            get {
                return ResourceManager.GetString("EmailRegularExpression_Description", resourceCulture);
            }
        }
        
        internal static string EmailRegularExpression_FriendlyName {
            get {
                return ResourceManager.GetString("EmailRegularExpression_FriendlyName", resourceCulture);
            }
        }
        
        internal static string EmailRequiredErrorMessage_Category {
            get {
                return ResourceManager.GetString("EmailRequiredErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string EmailRequiredErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("EmailRequiredErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string EmailRequiredErrorMessage_Description {
            get {
                return ResourceManager.GetString("EmailRequiredErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string EmailRequiredErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("EmailRequiredErrorMessage_FriendlyName", resourceCulture);
            }
        }

        internal static string Error_Message {
            get {
                return ResourceManager.GetString("Error_Message", resourceCulture);
            }
        }

        internal static string FirstNameLabel_Category {
            get {
                return ResourceManager.GetString("FirstNameLabel_Category", resourceCulture);
            }
        }
        
        internal static string FirstNameLabel_DefaultValue {
            get {
                return ResourceManager.GetString("FirstNameLabel_DefaultValue", resourceCulture);
            }
        }
        
        internal static string FirstNameLabel_Description {
            get {
                return ResourceManager.GetString("FirstNameLabel_Description", resourceCulture);
            }
        }
        
        internal static string FirstNameLabel_FriendlyName {
            get {
                return ResourceManager.GetString("FirstNameLabel_FriendlyName", resourceCulture);
            }
        }
        
        internal static string FirstNameLengthErrorMessage_Category {
            get {
                return ResourceManager.GetString("FirstNameLengthErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string FirstNameLengthErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("FirstNameLengthErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string FirstNameLengthErrorMessage_Description {
            get {
                return ResourceManager.GetString("FirstNameLengthErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string FirstNameLengthErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("FirstNameLengthErrorMessage_FriendlyName", resourceCulture);
            }
        }
        
        internal static string FirstNameRequiredErrorMessage_Category {
            get {
                return ResourceManager.GetString("FirstNameRequiredErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string FirstNameRequiredErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("FirstNameRequiredErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string FirstNameRequiredErrorMessage_Description {
            get {
                return ResourceManager.GetString("FirstNameRequiredErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string FirstNameRequiredErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("FirstNameRequiredErrorMessage_FriendlyName", resourceCulture);
            }
        }

        internal static string HipCharacters_Category {
            get {
                return ResourceManager.GetString("HipCharacters_Category", resourceCulture);
            }
        }
        
        internal static string HipCharacters_DefaultValue {
            get {
                return ResourceManager.GetString("HipCharacters_DefaultValue", resourceCulture);
            }
        }
        
        internal static string HipCharacters_Description {
            get {
                return ResourceManager.GetString("HipCharacters_Description", resourceCulture);
            }
        }
        
        internal static string HipCharacters_FriendlyName {
            get {
                return ResourceManager.GetString("HipCharacters_FriendlyName", resourceCulture);
            }
        }
        
        internal static string HipErrorMessage_Category {
            get {
                return ResourceManager.GetString("HipErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string HipErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("HipErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string HipErrorMessage_Description {
            get {
                return ResourceManager.GetString("HipErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string HipErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("HipErrorMessage_FriendlyName", resourceCulture);
            }
        }
        
        internal static string HipInstructions_Category {
            get {
                return ResourceManager.GetString("HipInstructions_Category", resourceCulture);
            }
        }
        
        internal static string HipInstructions_DefaultValue {
            get {
                return ResourceManager.GetString("HipInstructions_DefaultValue", resourceCulture);
            }
        }
        
        internal static string HipInstructions_Description {
            get {
                return ResourceManager.GetString("HipInstructions_Description", resourceCulture);
            }
        }
        
        internal static string HipInstructions_FriendlyName {
            get {
                return ResourceManager.GetString("HipInstructions_FriendlyName", resourceCulture);
            }
        }
        
        internal static string HipLengthErrorMessage_Category {
            get {
                return ResourceManager.GetString("HipLengthErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string HipLengthErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("HipLengthErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string HipLengthErrorMessage_Description {
            get {
                return ResourceManager.GetString("HipLengthErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string HipLengthErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("HipLengthErrorMessage_FriendlyName", resourceCulture);
            }
        }

        internal static string HipPictureDescription_Category {
            get {
                return ResourceManager.GetString("HipPictureDescription_Category", resourceCulture);
            }
        }
        
        internal static string HipPictureDescription_DefaultValue {
            get {
                return ResourceManager.GetString("HipPictureDescription_DefaultValue", resourceCulture);
            }
        }
        
        internal static string HipPictureDescription_Description {
            get {
                return ResourceManager.GetString("HipPictureDescription_Description", resourceCulture);
            }
        }
        
        internal static string HipPictureDescription_FriendlyName {
            get {
                return ResourceManager.GetString("HipPictureDescription_FriendlyName", resourceCulture);
            }
        }
        
        internal static string HipPictureMessage_Category {
            get {
                return ResourceManager.GetString("HipPictureMessage_Category", resourceCulture);
            }
        }
        
        internal static string HipPictureMessage_DefaultValue {
            get {
                return ResourceManager.GetString("HipPictureMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string HipPictureMessage_Description {
            get {
                return ResourceManager.GetString("HipPictureMessage_Description", resourceCulture);
            }
        }
        
        internal static string HipPictureMessage_FriendlyName {
            get {
                return ResourceManager.GetString("HipPictureMessage_FriendlyName", resourceCulture);
            }
        }
        
        internal static string HipResetMessage_Category {
            get {
                return ResourceManager.GetString("HipResetMessage_Category", resourceCulture);
            }
        }
        
        internal static string HipResetMessage_DefaultValue {
            get {
                return ResourceManager.GetString("HipResetMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string HipResetMessage_Description {
            get {
                return ResourceManager.GetString("HipResetMessage_Description", resourceCulture);
            }
        }
        
        internal static string HipResetMessage_FriendlyName {
            get {
                return ResourceManager.GetString("HipResetMessage_FriendlyName", resourceCulture);
            }
        }
        
        internal static string InstructionText_Category {
            get {
                return ResourceManager.GetString("InstructionText_Category", resourceCulture);
            }
        }
        
        internal static string InstructionText_DefaultValue {
            get {
                return ResourceManager.GetString("InstructionText_DefaultValue", resourceCulture);
            }
        }
        
        internal static string InstructionText_Description {
            get {
                return ResourceManager.GetString("InstructionText_Description", resourceCulture);
            }
        }
        
        internal static string InstructionText_FriendlyName {
            get {
                return ResourceManager.GetString("InstructionText_FriendlyName", resourceCulture);
            }
        }
        
        internal static string InstructionTextStyle_Category {
            get {
                return ResourceManager.GetString("InstructionTextStyle_Category", resourceCulture);
            }
        }
        
        internal static string InstructionTextStyle_DefaultValue {
            get {
                return ResourceManager.GetString("InstructionTextStyle_DefaultValue", resourceCulture);
            }
        }
        
        internal static string InstructionTextStyle_Description {
            get {
                return ResourceManager.GetString("InstructionTextStyle_Description", resourceCulture);
            }
        }
        
        internal static string InstructionTextStyle_FriendlyName {
            get {
                return ResourceManager.GetString("InstructionTextStyle_FriendlyName", resourceCulture);
            }
        }
        
        internal static string InvalidEmailErrorMessage_Category {
            get {
                return ResourceManager.GetString("InvalidEmailErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string InvalidEmailErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("InvalidEmailErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string InvalidEmailErrorMessage_Description {
            get {
                return ResourceManager.GetString("InvalidEmailErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string InvalidEmailErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("InvalidEmailErrorMessage_FriendlyName", resourceCulture);
            }
        }
        
        internal static string LabelCellStyle_Category {
            get {
                return ResourceManager.GetString("LabelCellStyle_Category", resourceCulture);
            }
        }
        
        internal static string LabelCellStyle_DefaultValue {
            get {
                return ResourceManager.GetString("LabelCellStyle_DefaultValue", resourceCulture);
            }
        }
        
        internal static string LabelCellStyle_Description {
            get {
                return ResourceManager.GetString("LabelCellStyle_Description", resourceCulture);
            }
        }

        internal static string LabelCellStyle_FriendlyName {
            get {
                return ResourceManager.GetString("LabelCellStyle_FriendlyName", resourceCulture);
            }
        }
        
        internal static string LabelStyle_Category {
            get {
                return ResourceManager.GetString("LabelStyle_Category", resourceCulture);
            }
        }
        
        internal static string LabelStyle_DefaultValue {
            get {
                return ResourceManager.GetString("LabelStyle_DefaultValue", resourceCulture);
            }
        }
        
        internal static string LabelStyle_Description {
            get {
                return ResourceManager.GetString("LabelStyle_Description", resourceCulture);
            }
        }
        
        internal static string LabelStyle_FriendlyName {
            get {
                return ResourceManager.GetString("LabelStyle_FriendlyName", resourceCulture);
            }
        }

        internal static string LastNameLabel_Category {
            get {
                return ResourceManager.GetString("LastNameLabel_Category", resourceCulture);
            }
        }
        
        internal static string LastNameLabel_DefaultValue {
            get {
                return ResourceManager.GetString("LastNameLabel_DefaultValue", resourceCulture);
            }
        }
        
        internal static string LastNameLabel_Description {
            get {
                return ResourceManager.GetString("LastNameLabel_Description", resourceCulture);
            }
        }
        
        internal static string LastNameLabel_FriendlyName {
            get {
                return ResourceManager.GetString("LastNameLabel_FriendlyName", resourceCulture);
            }
        }
        
        internal static string LastNameLengthErrorMessage_Category {
            get {
                return ResourceManager.GetString("LastNameLengthErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string LastNameLengthErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("LastNameLengthErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string LastNameLengthErrorMessage_Description {
            get {
                return ResourceManager.GetString("LastNameLengthErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string LastNameLengthErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("LastNameLengthErrorMessage_FriendlyName", resourceCulture);
            }
        }
        
        internal static string LastNameRequiredErrorMessage_Category {
            get {
                return ResourceManager.GetString("LastNameRequiredErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string LastNameRequiredErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("LastNameRequiredErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string LastNameRequiredErrorMessage_Description {
            get {
                return ResourceManager.GetString("LastNameRequiredErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string LastNameRequiredErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("LastNameRequiredErrorMessage_FriendlyName", resourceCulture);
            }
        }

        internal static string PhoneLabel_Category {
            get {
                return ResourceManager.GetString("PhoneLabel_Category", resourceCulture);
            }
        }
        
        internal static string PhoneLabel_DefaultValue {
            get {
                return ResourceManager.GetString("PhoneLabel_DefaultValue", resourceCulture);
            }
        }
        
        internal static string PhoneLabel_Description {
            get {
                return ResourceManager.GetString("PhoneLabel_Description", resourceCulture);
            }
        }
        
        internal static string PhoneLabel_FriendlyName {
            get {
                return ResourceManager.GetString("PhoneLabel_FriendlyName", resourceCulture);
            }
        }
        
        internal static string PhoneLengthErrorMessage_Category {
            get {
                return ResourceManager.GetString("PhoneLengthErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string PhoneLengthErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("PhoneLengthErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string PhoneLengthErrorMessage_Description {
            get {
                return ResourceManager.GetString("PhoneLengthErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string PhoneLengthErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("PhoneLengthErrorMessage_FriendlyName", resourceCulture);
            }
        }

        internal static string QuestionLabel_Category {
            get {
                return ResourceManager.GetString("QuestionLabel_Category", resourceCulture);
            }
        }
        
        internal static string QuestionLabel_DefaultValue {
            get {
                return ResourceManager.GetString("QuestionLabel_DefaultValue", resourceCulture);
            }
        }
        
        internal static string QuestionLabel_Description {
            get {
                return ResourceManager.GetString("QuestionLabel_Description", resourceCulture);
            }
        }
        
        internal static string QuestionLabel_FriendlyName {
            get {
                return ResourceManager.GetString("QuestionLabel_FriendlyName", resourceCulture);
            }
        }
        
        internal static string QuestionLengthErrorMessage_Category {
            get {
                return ResourceManager.GetString("QuestionLengthErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string QuestionLengthErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("QuestionLengthErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string QuestionLengthErrorMessage_Description {
            get {
                return ResourceManager.GetString("QuestionLengthErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string QuestionLengthErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("QuestionLengthErrorMessage_FriendlyName", resourceCulture);
            }
        }
        
        internal static string QuestionRequiredErrorMessage_Category {
            get {
                return ResourceManager.GetString("QuestionRequiredErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string QuestionRequiredErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("QuestionRequiredErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string QuestionRequiredErrorMessage_Description {
            get {
                return ResourceManager.GetString("QuestionRequiredErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string QuestionRequiredErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("QuestionRequiredErrorMessage_FriendlyName", resourceCulture);
            }
        }
        
        internal static string RequiredFieldText_Category {
            get {
                return ResourceManager.GetString("RequiredFieldText_Category", resourceCulture);
            }
        }
        
        internal static string RequiredFieldText_DefaultValue {
            get {
                return ResourceManager.GetString("RequiredFieldText_DefaultValue", resourceCulture);
            }
        }
        
        internal static string RequiredFieldText_Description {
            get {
                return ResourceManager.GetString("RequiredFieldText_Description", resourceCulture);
            }
        }
        
        internal static string RequiredFieldText_FriendlyName {
            get {
                return ResourceManager.GetString("RequiredFieldText_FriendlyName", resourceCulture);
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
        
        internal static string SubmitButtonStyle_Category {
            get {
                return ResourceManager.GetString("SubmitButtonStyle_Category", resourceCulture);
            }
        }
        
        internal static string SubmitButtonStyle_DefaultValue {
            get {
                return ResourceManager.GetString("SubmitButtonStyle_DefaultValue", resourceCulture);
            }
        }
        
        internal static string SubmitButtonStyle_Description {
            get {
                return ResourceManager.GetString("SubmitButtonStyle_Description", resourceCulture);
            }
        }
        
        internal static string SubmitButtonStyle_FriendlyName {
            get {
                return ResourceManager.GetString("SubmitButtonStyle_FriendlyName", resourceCulture);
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
        
        internal static string SubmitDestinationPageUrl_Category {
            get {
                return ResourceManager.GetString("SubmitDestinationPageUrl_Category", resourceCulture);
            }
        }
        
        internal static string SubmitDestinationPageUrl_DefaultValue {
            get {
                return ResourceManager.GetString("SubmitDestinationPageUrl_DefaultValue", resourceCulture);
            }
        }
        
        internal static string SubmitDestinationPageUrl_Description {
            get {
                return ResourceManager.GetString("SubmitDestinationPageUrl_Description", resourceCulture);
            }
        }
        
        internal static string SubmitDestinationPageUrl_FriendlyName {
            get {
                return ResourceManager.GetString("SubmitDestinationPageUrl_FriendlyName", resourceCulture);
            }
        }
        
        internal static string TableStyle_Category {
            get {
                return ResourceManager.GetString("TableStyle_Category", resourceCulture);
            }
        }
        
        internal static string TableStyle_DefaultValue {
            get {
                return ResourceManager.GetString("TableStyle_DefaultValue", resourceCulture);
            }
        }
        
        internal static string TableStyle_Description {
            get {
                return ResourceManager.GetString("TableStyle_Description", resourceCulture);
            }
        }
        
        internal static string TableStyle_FriendlyName {
            get {
                return ResourceManager.GetString("TableStyle_FriendlyName", resourceCulture);
            }
        }
        
        internal static string TextBoxCellStyle_Category {
            get {
                return ResourceManager.GetString("TextBoxCellStyle_Category", resourceCulture);
            }
        }
        
        internal static string TextBoxCellStyle_DefaultValue {
            get {
                return ResourceManager.GetString("TextBoxCellStyle_DefaultValue", resourceCulture);
            }
        }
        
        internal static string TextBoxCellStyle_Description {
            get {
                return ResourceManager.GetString("TextBoxCellStyle_Description", resourceCulture);
            }
        }
        
        internal static string TextBoxCellStyle_FriendlyName {
            get {
                return ResourceManager.GetString("TextBoxCellStyle_FriendlyName", resourceCulture);
            }
        }
        
        internal static string TextBoxStyle_Category {
            get {
                return ResourceManager.GetString("TextBoxStyle_Category", resourceCulture);
            }
        }
        
        internal static string TextBoxStyle_DefaultValue {
            get {
                return ResourceManager.GetString("TextBoxStyle_DefaultValue", resourceCulture);
            }
        }
        
        internal static string TextBoxStyle_Description {
            get {
                return ResourceManager.GetString("TextBoxStyle_Description", resourceCulture);
            }
        }
        
        internal static string TextBoxStyle_FriendlyName {
            get {
                return ResourceManager.GetString("TextBoxStyle_FriendlyName", resourceCulture);
            }
        }
        
        internal static string UserNameLabel_Category {
            get {
                return ResourceManager.GetString("UserNameLabel_Category", resourceCulture);
            }
        }
        
        internal static string UserNameLabel_DefaultValue {
            get {
                return ResourceManager.GetString("UserNameLabel_DefaultValue", resourceCulture);
            }
        }
        
        internal static string UserNameLabel_Description {
            get {
                return ResourceManager.GetString("UserNameLabel_Description", resourceCulture);
            }
        }
        
        internal static string UserNameLabel_FriendlyName {
            get {
                return ResourceManager.GetString("UserNameLabel_FriendlyName", resourceCulture);
            }
        }
        
        internal static string UserNameLengthErrorMessage_Category {
            get {
                return ResourceManager.GetString("UserNameLengthErrorMessage_Category", resourceCulture);
            }
        }
        
        internal static string UserNameLengthErrorMessage_DefaultValue {
            get {
                return ResourceManager.GetString("UserNameLengthErrorMessage_DefaultValue", resourceCulture);
            }
        }
        
        internal static string UserNameLengthErrorMessage_Description {
            get {
                return ResourceManager.GetString("UserNameLengthErrorMessage_Description", resourceCulture);
            }
        }
        
        internal static string UserNameLengthErrorMessage_FriendlyName {
            get {
                return ResourceManager.GetString("UserNameLengthErrorMessage_FriendlyName", resourceCulture);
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
        
        internal static string ValidationSummaryHeaderText_Category {
            get {
                return ResourceManager.GetString("ValidationSummaryHeaderText_Category", resourceCulture);
            }
        }
        
        internal static string ValidationSummaryHeaderText_DefaultValue {
            get {
                return ResourceManager.GetString("ValidationSummaryHeaderText_DefaultValue", resourceCulture);
            }
        }
        
        internal static string ValidationSummaryHeaderText_Description {
            get {
                return ResourceManager.GetString("ValidationSummaryHeaderText_Description", resourceCulture);
            }
        }
        
        internal static string ValidationSummaryHeaderText_FriendlyName {
            get {
                return ResourceManager.GetString("ValidationSummaryHeaderText_FriendlyName", resourceCulture);
            }
        }
    }
}
