using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using Microsoft.SharePoint;

namespace Microsoft.InformationServices.Configuration
{
    /// <summary>
    /// Keeps each group of settings for a few minutes in the application's cache, so the pages
    /// that read them on every request do not read the list each time.
    /// </summary>
    public class CachedConfigurationManager : ConfigurationManager
    {
        private static readonly TimeSpan Lifetime = TimeSpan.FromMinutes(5);

        public override Dictionary<string, string> GetConfiguration(SPSite site, string listName, string name)
        {
            string key = string.Format("{0}/{1}/{2}", site.ID, listName, name);
            Dictionary<string, string> settings = HttpRuntime.Cache[key] as Dictionary<string, string>;
            if (settings == null)
            {
                settings = base.GetConfiguration(site, listName, name);
                HttpRuntime.Cache.Insert(key, settings, null, DateTime.UtcNow.Add(Lifetime), Cache.NoSlidingExpiration);
            }

            return new Dictionary<string, string>(settings);
        }
    }
}
