namespace GARDALIX.ConfigurationUtility {
    using System.Diagnostics.CodeAnalysis;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("GARDALIX.ConfigurationUtility.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DatabaseUpdated {
            get {
                return ResourceManager.GetString("DatabaseUpdated", resourceCulture);
            }
        }
        
        internal static string EmailSourceId {
            get {
                return ResourceManager.GetString("EmailSourceId", resourceCulture);
            }
        }
        
        internal static string EmailSourceTip {
            get {
                return ResourceManager.GetString("EmailSourceTip", resourceCulture);
            }
        }
        
        internal static string ManagementURLId {
            get {
                return ResourceManager.GetString("ManagementURLId", resourceCulture);
            }
        }
        
        internal static string ManagementURLText {
            get {
                return ResourceManager.GetString("ManagementURLText", resourceCulture);
            }
        }
        
        internal static string ManagementURLTip {
            get {
                return ResourceManager.GetString("ManagementURLTip", resourceCulture);
            }
        }

        internal static string NoFullControl {
            get {
                return ResourceManager.GetString("NoFullControl", resourceCulture);
            }
        }
        
        internal static string PWDExpireWindowId {
            get {
                return ResourceManager.GetString("PWDExpireWindowId", resourceCulture);
            }
        }
        
        internal static string PWDExpireWindowTip {
            get {
                return ResourceManager.GetString("PWDExpireWindowTip", resourceCulture);
            }
        }
        
        internal static string SCApproversId {
            get {
                return ResourceManager.GetString("SCApproversId", resourceCulture);
            }
        }
        
        internal static string SCApproversTip {
            get {
                return ResourceManager.GetString("SCApproversTip", resourceCulture);
            }
        }
        
        internal static string SMTPHostId {
            get {
                return ResourceManager.GetString("SMTPHostId", resourceCulture);
            }
        }
        
        internal static string SMTPHostTip {
            get {
                return ResourceManager.GetString("SMTPHostTip", resourceCulture);
            }
        }
        
        internal static string SSPwdResetId {
            get {
                return ResourceManager.GetString("SSPwdResetId", resourceCulture);
            }
        }
        
        internal static string TextLabelTip {
            get {
                return ResourceManager.GetString("TextLabelTip", resourceCulture);
            }
        }
        
        internal static string UACApproversId {
            get {
                return ResourceManager.GetString("UACApproversId", resourceCulture);
            }
        }
        
        internal static string UACApproversTip {
            get {
                return ResourceManager.GetString("UACApproversTip", resourceCulture);
            }
        }
        
        internal static string UpdateButtonText {
            get {
                return ResourceManager.GetString("UpdateButtonText", resourceCulture);
            }
        }
        
        internal static string UpdateButtonTip {
            get {
                return ResourceManager.GetString("UpdateButtonTip", resourceCulture);
            }
        }
        
        internal static string UserManagersId {
            get {
                return ResourceManager.GetString("UserManagersId", resourceCulture);
            }
        }
        
        internal static string UserManagersTip {
            get {
                return ResourceManager.GetString("UserManagersTip", resourceCulture);
            }
        }
    }
}
