namespace BRILARIA.WebControls.General.Resources {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SiteDescription {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SiteDescription() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRILARIA.WebControls.General.Resources.SiteDescription", typeof(SiteDescription).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string EditTitleHyperlinkText_Category {
            get {
                return ResourceManager.GetString("EditTitleHyperlinkText_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click here to edit this site&apos;s title.
        /// </summary>
        internal static string EditTitleHyperlinkText_DefaultValue {
            get {
                return ResourceManager.GetString("EditTitleHyperlinkText_DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit text for edit title hyperlink..
        /// </summary>
        internal static string EditTitleHyperlinkText_Description {
            get {
                return ResourceManager.GetString("EditTitleHyperlinkText_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit title hyperlink text.
        /// </summary>
        internal static string EditTitleHyperlinkText_FriendlyName {
            get {
                return ResourceManager.GetString("EditTitleHyperlinkText_FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string EditTitleUrl_Category {
            get {
                return ResourceManager.GetString("EditTitleUrl_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _layouts/spsdisco.aspx.
        /// </summary>
        internal static string EditTitleUrl_DefaultValue {
            get {
                return ResourceManager.GetString("EditTitleUrl_DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The URL of the page to navigate to when editing this site&apos;s title..
        /// </summary>
        internal static string EditTitleUrl_Description {
            get {
                return ResourceManager.GetString("EditTitleUrl_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit title URL.
        /// </summary>
        internal static string EditTitleUrl_FriendlyName {
            get {
                return ResourceManager.GetString("EditTitleUrl_FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string Error_Message {
            get {
                return ResourceManager.GetString("Error_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string ManagePeopleHyperlinkText_Category {
            get {
                return ResourceManager.GetString("ManagePeopleHyperlinkText_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click here to manage the users on this site.
        /// </summary>
        internal static string ManagePeopleHyperlinkText_DefaultValue {
            get {
                return ResourceManager.GetString("ManagePeopleHyperlinkText_DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit text for manage people hyperlink..
        /// </summary>
        internal static string ManagePeopleHyperlinkText_Description {
            get {
                return ResourceManager.GetString("ManagePeopleHyperlinkText_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage people hyperlink text.
        /// </summary>
        internal static string ManagePeopleHyperlinkText_FriendlyName {
            get {
                return ResourceManager.GetString("ManagePeopleHyperlinkText_FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string ManagePeopleUrl_Category {
            get {
                return ResourceManager.GetString("ManagePeopleUrl_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _layouts/people.aspx?MembershipGroupId=0.
        /// </summary>
        internal static string ManagePeopleUrl_DefaultValue {
            get {
                return ResourceManager.GetString("ManagePeopleUrl_DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The URL of the page to navigate to when clicking the Manage People hyperlink..
        /// </summary>
        internal static string ManagePeopleUrl_Description {
            get {
                return ResourceManager.GetString("ManagePeopleUrl_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage people URL.
        /// </summary>
        internal static string ManagePeopleUrl_FriendlyName {
            get {
                return ResourceManager.GetString("ManagePeopleUrl_FriendlyName", resourceCulture);
            }
        }
    }
}
