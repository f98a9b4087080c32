/*
 * Edits the tags of the current web itself. OnLoad shows only the first category, the web's
 * Taxonomy1 value. The update click writes the checked values back to the web property bag and
 * returns to the web.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Microsoft.SharePoint;
using Microsoft.SharePoint.ApplicationPages;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Publishing;
using Microsoft.SharePoint.Publishing.WebControls;

namespace Taxonomy
{   
    public class WebTaxonomyApplicationPage : WebAdminPageBase
    {
        protected Panel TagsPanel;
        protected HtmlContainerControl Info;

        TaxonomyControl taxonomyControl;
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            TaxonomyData webData = TaxonomyUtility.GetTaxonomyDataFromSPWeb(Web);
            // The 1 limits the control to the first column, the single column that
            // SaveTaxonomyDataToSPWeb stores.
            taxonomyControl = new TaxonomyControl(Web, webData, 1);
            TagsPanel.Controls.Add(taxonomyControl);
        }

        protected void BtnUpdateWeb_Click(object sender, EventArgs e)
        {
            TaxonomyData taxonomyData = taxonomyControl.GetTaxonomyData();

            // GetTaxonomyData returns one column here, and WebColumn passes it on to the save.
            TaxonomyUtility.SaveTaxonomyDataToSPWeb(Web, taxonomyData);
            Response.Redirect(Web.Url);
        }
   }
}
