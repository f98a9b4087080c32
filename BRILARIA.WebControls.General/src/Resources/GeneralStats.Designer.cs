namespace BRILARIA.WebControls.General.Resources {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GeneralStats {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GeneralStats() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRILARIA.WebControls.General.Resources.GeneralStats", typeof(GeneralStats).Assembly);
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
        ///   Looks up a localized string similar to No stats to display.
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
        internal static string IncludeSubsites_Category {
            get {
                return ResourceManager.GetString("IncludeSubsites_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determines if stats for subsites should be included..
        /// </summary>
        internal static string IncludeSubsites_Description {
            get {
                return ResourceManager.GetString("IncludeSubsites_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include Subsites.
        /// </summary>
        internal static string IncludeSubsites_FriendlyName {
            get {
                return ResourceManager.GetString("IncludeSubsites_FriendlyName", resourceCulture);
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
        ///   Looks up a localized string similar to 10.
        /// </summary>
        internal static string MaxSiteDepth_DefaultValue {
            get {
                return ResourceManager.GetString("MaxSiteDepth_DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determines how far down in the site hierarchy should be included in stats..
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
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string Sites_Category {
            get {
                return ResourceManager.GetString("Sites_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {Please enter default value}.
        /// </summary>
        internal static string Sites_Description {
            get {
                return ResourceManager.GetString("Sites_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sites.
        /// </summary>
        internal static string Sites_FriendlyName {
            get {
                return ResourceManager.GetString("Sites_FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Artifacts.
        /// </summary>
        internal static string TotalArtifacts_Label {
            get {
                return ResourceManager.GetString("TotalArtifacts_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string TotalArtifactsLabel_Category {
            get {
                return ResourceManager.GetString("TotalArtifactsLabel_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {Please enter default value}.
        /// </summary>
        internal static string TotalArtifactsLabel_Description {
            get {
                return ResourceManager.GetString("TotalArtifactsLabel_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Artifacts Label.
        /// </summary>
        internal static string TotalArtifactsLabel_FriendlyName {
            get {
                return ResourceManager.GetString("TotalArtifactsLabel_FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Posts.
        /// </summary>
        internal static string TotalPosts_Label {
            get {
                return ResourceManager.GetString("TotalPosts_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string TotalPostsLabel_Category {
            get {
                return ResourceManager.GetString("TotalPostsLabel_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {Please enter default value}.
        /// </summary>
        internal static string TotalPostsLabel_Description {
            get {
                return ResourceManager.GetString("TotalPostsLabel_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Posts Label.
        /// </summary>
        internal static string TotalPostsLabel_FriendlyName {
            get {
                return ResourceManager.GetString("TotalPostsLabel_FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Sites.
        /// </summary>
        internal static string TotalSites_Label {
            get {
                return ResourceManager.GetString("TotalSites_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string TotalSitesLabel_Category {
            get {
                return ResourceManager.GetString("TotalSitesLabel_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {Please enter default value}.
        /// </summary>
        internal static string TotalSitesLabel_Description {
            get {
                return ResourceManager.GetString("TotalSitesLabel_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Sites Label.
        /// </summary>
        internal static string TotalSitesLabel_FriendlyName {
            get {
                return ResourceManager.GetString("TotalSitesLabel_FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Threads.
        /// </summary>
        internal static string TotalThreads_Label {
            get {
                return ResourceManager.GetString("TotalThreads_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string TotalThreadsLabel_Category {
            get {
                return ResourceManager.GetString("TotalThreadsLabel_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {Please enter default value}.
        /// </summary>
        internal static string TotalThreadsLabel_Description {
            get {
                return ResourceManager.GetString("TotalThreadsLabel_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Threads Label.
        /// </summary>
        internal static string TotalThreadsLabel_FriendlyName {
            get {
                return ResourceManager.GetString("TotalThreadsLabel_FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Users.
        /// </summary>
        internal static string TotalUsers_Label {
            get {
                return ResourceManager.GetString("TotalUsers_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {No Category}.
        /// </summary>
        internal static string TotalUsersLabel_Category {
            get {
                return ResourceManager.GetString("TotalUsersLabel_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {Please enter default value}.
        /// </summary>
        internal static string TotalUsersLabel_Description {
            get {
                return ResourceManager.GetString("TotalUsersLabel_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Users Label.
        /// </summary>
        internal static string TotalUsersLabel_FriendlyName {
            get {
                return ResourceManager.GetString("TotalUsersLabel_FriendlyName", resourceCulture);
            }
        }
    }
}
