/*
 * Hides navigation nodes whose taxonomy tags do not match the current visitor. After the standard
 * trimming, pages are checked against both taxonomy columns of their list item. Areas are checked
 * against the web's Taxonomy1 property. A page under a hidden parent is hidden without its tags
 * being read.
 */
using System;
using System.Web.UI;
using Microsoft.SharePoint.Publishing;
using Microsoft.SharePoint.Publishing.Navigation;

namespace Taxonomy {   
public class TaxonomyPortalSiteMapDataSource : PortalSiteMapDataSource
    {
        protected override void TrimNode(PortalHierarchyData data)
        {
            //let PortalSiteMapDataSource do the existing trimming first
            base.TrimNode(data);
            
            // A node the base trimming already hid stays hidden, and its tags are not read.
            if (!data.ShowNode)
            {
                return;
            }
            
            TaxonomyData taxonomyData = null;
            PortalSiteMapNode node = data.PortalSiteMapNode;
            switch (node.Type)
            {
                case NodeTypes.Page:
                    // A hidden parent hides its pages before any taxonomy lookup.
                    PortalHierarchyData parentData = ((IHierarchyData)data).GetParent() as PortalHierarchyData;
                    if (parentData != null && !parentData.ShowNode)
                    {
                        data.ShowNode = false;
                        return;
                    }
                    
                    PortalListItemSiteMapNode listItemNode = (PortalListItemSiteMapNode)node;
                    taxonomyData = TaxonomyUtility.GetTaxonomyDataFromPageNode(listItemNode);
                    break;
                    
                case NodeTypes.Area:
                    taxonomyData = TaxonomyUtility.GetTaxonomyDataFromWebNode(node.WebNode);
                    break;
            }

            // Node types other than pages and areas keep the base decision.
            if (taxonomyData != null)
            {
                data.ShowNode = taxonomyData.UserHasTags(Page.Request);
            }
        }
    }
}
