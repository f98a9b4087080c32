namespace BRILARIA.WebControls.General.Resources {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class HotSites {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HotSites() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRILARIA.WebControls.General.Resources.HotSites", typeof(HotSites).Assembly);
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
        internal static string DaysBack_Category {
            get {
                return ResourceManager.GetString("DaysBack_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 10.
        /// </summary>
        internal static string DaysBack_DefaultValue {
            get {
                return ResourceManager.GetString("DaysBack_DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days back.
        /// </summary>
        internal static string DaysBack_Description {
            get {
                return ResourceManager.GetString("DaysBack_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days back.
        /// </summary>
        internal static string DaysBack_FriendlyName {
            get {
                return ResourceManager.GetString("DaysBack_FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No hot sites.
        /// </summary>
        internal static string Default_Message {
            get {
                return ResourceManager.GetString("Default_Message", resourceCulture);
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
        internal static string MaxDisplayItems_Category {
            get {
                return ResourceManager.GetString("MaxDisplayItems_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.
        /// </summary>
        internal static string MaxDisplayItems_DefaultValue {
            get {
                return ResourceManager.GetString("MaxDisplayItems_DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of items to display..
        /// </summary>
        internal static string MaxDisplayItems_Description {
            get {
                return ResourceManager.GetString("MaxDisplayItems_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of items to display.
        /// </summary>
        internal static string MaxDisplayItems_FriendlyName {
            get {
                return ResourceManager.GetString("MaxDisplayItems_FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string MaxSiteDepth_Category {
            get {
                return ResourceManager.GetString("MaxSiteDepth_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2.
        /// </summary>
        internal static string MaxSiteDepth_DefaultValue {
            get {
                return ResourceManager.GetString("MaxSiteDepth_DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Site Depth.
        /// </summary>
        internal static string MaxSiteDepth_Description {
            get {
                return ResourceManager.GetString("MaxSiteDepth_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Site Depth.
        /// </summary>
        internal static string MaxSiteDepth_FriendlyName {
            get {
                return ResourceManager.GetString("MaxSiteDepth_FriendlyName", resourceCulture);
            }
        }
    }
}
