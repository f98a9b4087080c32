/*
 * Creates and removes the membership review list on a web. Activation adds a list whose title and
 * URL both come from _ListName, built from the template that the review-list feature provides. It
 * then registers handlers for items added and updated, and switches off content types,
 * attachments, folders, versioning and search crawling. Deactivation finds the list again by that
 * same title and deletes it; errors there are only logged, so deactivation still completes.
 */
using System;
using System.Collections.Generic;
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

    [Guid("f4238e79-2f2f-4ea6-87aa-469bc9bd2b9d")]
    internal class BRILARIAMembershipReviewListFeatureReceiver : SPFeatureReceiver
    {
        /// <summary>
        /// Used as the list title, the list URL and the lookup key on deactivation, so changing it
        /// leaves lists created under the old name undeleted.
        /// </summary>
        string _ListName = "BRILARIA Membership Review List";
        string _ListDesc = "Contains list of users requesting an BRILARIA account.";

        /// <summary>
        /// Together with _ClassName, this names the handler that both event receivers are bound to;
        /// the strong name must match the deployed assembly for the handler to load.
        /// </summary>
        private static readonly string _AssemblyName = "BRILARIA.EventHandlers, Version=1.0.0.0, Culture=neutral, PublicKeyToken=b6cf75d619319c66";
        private static readonly string _ClassName = "BRILARIA.EventHandlers.BRILARIAMembershipReviewHandler";
       
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            SPWeb web = null;
            try
            {
                web = (SPWeb)properties.Feature.Parent;

                if (web != null)
                {
                    Guid listGuid = web.Lists.Add(_ListName, _ListDesc, _ListName, FeatureGuid.SSNMEMBERSHIPREVIEWLIST.ToString(), 100, "100");
                    web.Update();

                    // The list is fetched again by the id that Add returned, so the receivers and
                    // settings below are applied to exactly that list.
                    SPList list = web.Lists[listGuid];

                    list.EventReceivers.Add(SPEventReceiverType.ItemUpdated, _AssemblyName, _ClassName);
                    list.EventReceivers.Add(SPEventReceiverType.ItemAdded, _AssemblyName, _ClassName);

                    list.ContentTypesEnabled = false;
                    list.EnableAttachments = false;
                    list.EnableFolderCreation = false;
                    list.EnableVersioning = false;
                    list.NoCrawl = true;
                    // The property changes above take effect only once this Update call saves
                    // them.
                    list.Update();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown, so activation fails rather than leave a list
                // without handlers or settings.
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

                if (web != null)
                {
                    SPList list = web.Lists[_ListName];
                    if (list != null)
                    {
                        list.Delete();
                        web.Update();
                    }

                }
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
