/*
 * Ensures that a site group named by the feature's AdministrationGroup property exists when the
 * feature is activated. If the lookup fails, the group is created with the site's system account
 * as both owner and default user. The deactivating, installed and uninstalling handlers do
 * nothing.
 */
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.InformationServices.Configuration;
using Microsoft.SharePoint.Utilities;
using Microsoft.InformationServices.VirtualEarth;
using Microsoft.SharePoint.Administration;

namespace Microsoft.InformationServices.CampusMaps
{
    public class InstallationReceiver : SPFeatureReceiver
    {
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {

            #region create maps administrators group
            string groupName = properties.Feature.Properties["AdministrationGroup"].Value;
            SPSite site = null;
            // The feature may be scoped to a web or to a site collection, and either way the site
            // collection is used, because SiteGroups is shared across the whole site collection.
            if (properties.Feature.Parent is SPWeb)
            {
                site = ((SPWeb)properties.Feature.Parent).Site;
            }
            else
            {
                site = properties.Feature.Parent as SPSite;
            }
            using (SPWeb web = site.OpenWeb())
            {
                SPGroup group = null;
                // A failed lookup is taken to mean the group does not exist. A group that is found
                // is left as it is.
                try 
                {
                    group = web.SiteGroups[groupName];
                }
                catch
                {
                    web.SiteGroups.Add(groupName, site.SystemAccount, site.SystemAccount, "Campus maps administration UI group.");
                }
            }
            #endregion
        }

        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
        }

        public override void FeatureInstalled(SPFeatureReceiverProperties properties)
        {
        }

        public override void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
        }
    }
}
