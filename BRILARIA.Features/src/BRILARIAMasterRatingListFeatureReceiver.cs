using System;
using System.Runtime.InteropServices;
using Microsoft.SharePoint;
using BRILARIA.Core;
using BRILARIA.MasterList;

namespace BRILARIA.Features
{
    [Guid("73041b30-2b21-4942-8693-ad6d6eafc756")]
    internal sealed class BRILARIAMasterRatingListFeatureReceiver : SPFeatureReceiver
    {
        /// <summary>
        /// Exceptions are logged and rethrown here, so activation fails when the ratings list
        /// could not be built.
        /// </summary>
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            SPSite site = null;
            try
            {
                site = (SPSite)properties.Feature.Parent;

                // The ratings list belongs to the site collection, so this feature works on an
                // SPSite parent, not an SPWeb.
                if (MasterRatingsList.Create(site) == Guid.Empty)
                {
                    throw new SPException("The ratings list could not be created.");
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
                throw;
            }

        }


        /// <summary>
        /// Unlike activation, a failed delete is only logged and deactivation still completes.
        /// </summary>
        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            SPSite site = null;
            try
            {
                site = (SPSite)properties.Feature.Parent;

                MasterRatingsList.Delete(site);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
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
