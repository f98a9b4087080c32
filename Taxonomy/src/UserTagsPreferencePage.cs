/*
 * Lets any visitor, signed in or anonymous, pick their own taxonomy tags. The page shows the
 * current choices in a TaxonomyControl. On the update click it stores them through
 * TaxonomyUtility, either in a cookie or in the user list, and then returns to the web.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Publishing;
using Microsoft.SharePoint.Publishing.WebControls;
using System.Web.UI.HtmlControls;

namespace Taxonomy
{   
    public class UserTagsPreferencePage : LayoutsPageBase
    {
        protected Panel TagsPanel;
        protected HtmlContainerControl Info;

        /// <summary>
        /// Anonymous access is required because anonymous visitors keep their tags in a cookie set
        /// by this page.
        /// </summary>
        protected override bool AllowAnonymousAccess
        {
            get
            {
                return true;
            }
        }
        TaxonomyControl taxonomyControl;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            TaxonomyData data = TaxonomyUtility.GetUserTaxonomyData(Request);
            // The control is built on every load, postbacks included; the click handler runs after
            // OnLoad and reads this same instance.
            taxonomyControl = new TaxonomyControl(Web, data);
            TagsPanel.Controls.Add(taxonomyControl);
        }

        protected void BtnUpdateWeb_Click(object sender, EventArgs e)
        {
            TaxonomyUtility.SetUserTaxonomyData(Response, taxonomyControl.GetTaxonomyData());
            Response.Redirect(Web.Url);
        }
    }
}
