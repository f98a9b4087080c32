/*
 * When the feature is activated on a web, replaces default.master in the web's master page URL
 * with the name from the feature's MasterName property, and logs the outcome to the event log.
 */
using System;
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using System.Diagnostics;

namespace Microsoft.IW
{
    public class MySiteCreate : SPFeatureReceiver
    {

        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            try
            {
                String masterName = String.Empty;
                //Retrieve custom property value from the feature properties.
                
                masterName = properties.Feature.Properties["MasterName"].Value;

                // A missing or empty name leaves the web unchanged.
                if (masterName != null && masterName != String.Empty)
                {
                    // The cast throws unless the feature's parent is a web, and the catch below
                    // logs that.
                    SPWeb web = (SPWeb)properties.Feature.Parent;
                    //Update the master page name for the web only if default.master is assigned.
                    if (web.MasterUrl.Contains("default.master"))
                    {
                        // Every occurrence is replaced, so ".../default.master" with
                        // "custom.master" becomes ".../custom.master".
                        web.MasterUrl = web.MasterUrl.Replace("default.master", masterName);
                        web.Update();
                        UpdateLog("MasterUrl property updated for web " + web.Title, EventLogEntryType.Information);
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown, so activation still returns normally.
                UpdateLog("Error in handler: " + ex.Message, EventLogEntryType.Error);
            }
        }

        private void UpdateLog(string Message, EventLogEntryType msgType)
        {
            try
            {
                // Any failure to write the entry is swallowed, so logging never throws.
                EventLog.WriteEntry("My Site Created Handler", Message, msgType);
            }
            catch { }
        }

        /// <summary>
        /// Nothing is undone here, so the replaced master URL stays after deactivation.
        /// </summary>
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
