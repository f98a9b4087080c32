/*
 * Ties the membership review list to the membership feature on a web. Activating this feature also
 * activates the review-list feature on the same web, and deactivating removes it again, but only
 * when it is currently active there. Failures in either direction are logged and rethrown, so the
 * SharePoint operation itself fails.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.SharePoint;
using BRILARIA.Core;

namespace BRILARIA.Features
{
    /// <summary>
    /// This class handles events raised during feature activation, deactivation, installation, uninstallation, and upgrade.
    /// </summary>
    /// <remarks>
    /// The GUID attached to this class may be used during packaging and should not be modified.
    /// </remarks>

    [Guid("08c22f58-bda2-4b3e-9e02-18e920316d79")]
    public sealed class BRILARIAMembershipFeatureReceiver : SPFeatureReceiver
    {
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            SPWeb web = null;
            try
            {
                web = (SPWeb)properties.Feature.Parent;

                if (web != null)
                {
                    web.Features.Add(FeatureGuid.SSNMEMBERSHIPREVIEWLIST, true);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
                throw;
            }

        }


        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            SPWeb web = null;
            try
            {
                web = (SPWeb)properties.Feature.Parent;

                // The lookup by feature id returns null when the review-list feature is not active
                // on this web, so in that case the removal is skipped rather than attempted.
                if (web != null && web.Features[FeatureGuid.SSNMEMBERSHIPREVIEWLIST] != null)
                {
                    web.Features.Remove(FeatureGuid.SSNMEMBERSHIPREVIEWLIST, true);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
                throw;
            }
        }


        public override void FeatureInstalled(SPFeatureReceiverProperties properties)
        {
        }


        public override void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
        }
    }
}
