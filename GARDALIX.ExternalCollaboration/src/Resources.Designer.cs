namespace GARDALIX.ExternalCollaboration {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARDALIX.ExternalCollaboration.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An administrator must approve the new user before permissions can be granted..
        /// </summary>
        internal static string aeuAdminMustApproveText {
            get {
                return ResourceManager.GetString("aeuAdminMustApproveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose a permission level to grant..
        /// </summary>
        internal static string aeuNoPermissionSelectedText {
            get {
                return ResourceManager.GetString("aeuNoPermissionSelectedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An external user account has been created. User name: {0} Password: {1}.
        /// </summary>
        internal static string aeuNoWorkflowEmailBodyText {
            get {
                return ResourceManager.GetString("aeuNoWorkflowEmailBodyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New external user account.
        /// </summary>
        internal static string aeuNoWorkflowEmailSubjectText {
            get {
                return ResourceManager.GetString("aeuNoWorkflowEmailSubjectText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user name must be a valid e-mail address..
        /// </summary>
        internal static string aeuNotValidEmailAddressText {
            get {
                return ResourceManager.GetString("aeuNotValidEmailAddressText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose a group or a permission level for the user, then grant it..
        /// </summary>
        internal static string aeuPermissionsLabel {
            get {
                return ResourceManager.GetString("aeuPermissionsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose a group or a permission level for the new user..
        /// </summary>
        internal static string aeuSelectPermissionsText {
            get {
                return ResourceManager.GetString("aeuSelectPermissionsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user {0} exists..
        /// </summary>
        internal static string aeuUserExistsText {
            get {
                return ResourceManager.GetString("aeuUserExistsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user {0} was not found..
        /// </summary>
        internal static string aeuUserNotFoundText {
            get {
                return ResourceManager.GetString("aeuUserNotFoundText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user {0} has been registered..
        /// </summary>
        internal static string aeuUserRegisteredText {
            get {
                return ResourceManager.GetString("aeuUserRegisteredText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} has registered the external user {1}. Please approve or reject the account at {2}..
        /// </summary>
        internal static string aeuWorkflowEmailBodyText {
            get {
                return ResourceManager.GetString("aeuWorkflowEmailBodyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New external user awaiting approval.
        /// </summary>
        internal static string aeuWorkflowEmailSubjectText {
            get {
                return ResourceManager.GetString("aeuWorkflowEmailSubjectText", resourceCulture);
            }
        }
    }
}
