/*
 * Prepares a site collection when the taxonomy feature is activated. It adds a Preferences link to
 * the root web's global navigation and switches the root web to the taxonomy master page. It then
 * adds each taxonomy field to the site user information list and to the Page content type, so both
 * user preferences and pages can carry tags. The link and field steps check for existing entries,
 * so activating again adds no duplicates. The other receiver methods are empty, so deactivation
 * leaves these changes in place.
 */
using System;
using System.Security.Permissions;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Microsoft.SharePoint;
using Microsoft.SharePoint.Navigation;
using Microsoft.SharePoint.Security;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.ApplicationPages;
using Microsoft.SharePoint.Publishing;
using Microsoft.SharePoint.Publishing.WebControls;
using Microsoft.SharePoint.Publishing.Navigation;

namespace Taxonomy
{   
    public class TaxonomyFeature : SPFeatureReceiver
    {
        /// <summary>
        /// Relative to the site URL; the same full URL is used both to detect an existing link and
        /// to create one.
        /// </summary>
        const string preferencePageUrl = "/_layouts/preference.aspx";

        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            if (properties == null) { throw new ArgumentNullException("FeatureActivated argument properties is null"); }
            if (properties.Feature == null) { throw new ArgumentException("FeatureActivated argument properties.Feature is null"); }

            // The feature's parent is taken as a site collection, and all changes go to its root
            // web.
            SPSite site = properties.Feature.Parent as SPSite;
            SPWeb web = site.RootWeb;
            PublishingWeb pubWeb = PublishingWeb.GetPublishingWeb(web);

            SPNavigationNodeCollection globalNavigationCollections = pubWeb.GlobalNavigationNodes;
            bool preferencePageExists = false;
            foreach (SPNavigationNode node in globalNavigationCollections)
            {
                // Compared against the full URL built the same way the link is created below.
                if (node.Url == site.Url + preferencePageUrl)
                { 
                    preferencePageExists = true;
                    break;
                }
            }
            if (!preferencePageExists)
            {
                SPNavigationSiteMapNode.CreateSPNavigationNode("Preferences", site.Url + preferencePageUrl, NodeTypes.AuthoredLinkPlain, globalNavigationCollections);
            }

            // Make sure that the new MasterPage is activated
            Uri newMasterPage = new Uri(site.Url + "/_catalogs/masterpage/TaxonomyTemplate.master");
            // AbsolutePath keeps only the server-relative path, and both master page properties
            // receive it.
            web.MasterUrl = newMasterPage.AbsolutePath;
            web.CustomMasterUrl = newMasterPage.AbsolutePath;
            web.Update();

            // Taxonomy1 and Taxonomy2 must be added to sitewide User Profile
            SPList profile = web.SiteUserInfoList;
            foreach (string name in TaxonomyUtility.TaxonomyColumnNames)
            {
                // The field definition is looked up by name among the web's available fields and
                // its schema is copied from there.
                SPField field = web.AvailableFields[name];
                if (!profile.Fields.ContainsField(name))
                {
                    // The true argument also adds the field to the list's default view.
                    profile.Fields.AddFieldAsXml(field.SchemaXml, true, SPAddFieldOptions.Default);
                }
            }
            profile.Update();

            // Taxonomy1 and Taxonomy2 must be added to the page content type.
            SPContentType pageType = web.ContentTypes[ContentTypeId.Page];
            foreach (string name in TaxonomyUtility.TaxonomyColumnNames)
            {
                SPField field = web.AvailableFields[name];
                if (!pageType.Fields.ContainsField(name))
                {
                    // A content type refers to a site field through a field link rather than
                    // holding a copy of it.
                    pageType.FieldLinks.Add(new SPFieldLink(field));
                }
            }
            // The true pushes the change down to content types derived from Page; the false stops
            // sealed or read-only child types from raising an error.
            pageType.Update(true, false);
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
