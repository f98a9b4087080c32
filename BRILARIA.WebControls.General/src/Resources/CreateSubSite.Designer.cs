namespace BRILARIA.WebControls.General.Resources {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CreateSubSite {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CreateSubSite() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRILARIA.WebControls.General.Resources.CreateSubSite", typeof(CreateSubSite).Assembly);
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
        internal static string ButtonWidth_Category {
            get {
                return ResourceManager.GetString("ButtonWidth_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 120px.
        /// </summary>
        internal static string ButtonWidth_DefaultValue {
            get {
                return ResourceManager.GetString("ButtonWidth_DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width of the button..
        /// </summary>
        internal static string ButtonWidth_Description {
            get {
                return ResourceManager.GetString("ButtonWidth_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Button Width.
        /// </summary>
        internal static string ButtonWidth_FriendlyName {
            get {
                return ResourceManager.GetString("ButtonWidth_FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string CreateSiteButtonText_Category {
            get {
                return ResourceManager.GetString("CreateSiteButtonText_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create.
        /// </summary>
        internal static string CreateSiteButtonText_DefaultValue {
            get {
                return ResourceManager.GetString("CreateSiteButtonText_DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit the button text..
        /// </summary>
        internal static string CreateSiteButtonText_Description {
            get {
                return ResourceManager.GetString("CreateSiteButtonText_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create site button text.
        /// </summary>
        internal static string CreateSiteButtonText_FriendlyName {
            get {
                return ResourceManager.GetString("CreateSiteButtonText_FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string NewSiteHyperlinkText_Category {
            get {
                return ResourceManager.GetString("NewSiteHyperlinkText_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a new sub site.
        /// </summary>
        internal static string NewSiteHyperlinkText_DefaultValue {
            get {
                return ResourceManager.GetString("NewSiteHyperlinkText_DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit this text displayed to the left of the New Site button..
        /// </summary>
        internal static string NewSiteHyperlinkText_Description {
            get {
                return ResourceManager.GetString("NewSiteHyperlinkText_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Side text hyperlink.
        /// </summary>
        internal static string NewSiteHyperlinkText_FriendlyName {
            get {
                return ResourceManager.GetString("NewSiteHyperlinkText_FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string SiteTemplate_Category {
            get {
                return ResourceManager.GetString("SiteTemplate_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STS#0.
        /// </summary>
        internal static string SiteTemplate_DefaultValue {
            get {
                return ResourceManager.GetString("SiteTemplate_DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit the site template used to create new sites.  A list of availabled templates is located in the STS folder within C:\Program Files\SharePoint\60\Template\1033.
        /// </summary>
        internal static string SiteTemplate_Description {
            get {
                return ResourceManager.GetString("SiteTemplate_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Site Template.
        /// </summary>
        internal static string SiteTemplate_FriendlyName {
            get {
                return ResourceManager.GetString("SiteTemplate_FriendlyName", resourceCulture);
            }
        }
    }
}
