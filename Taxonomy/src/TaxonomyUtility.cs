/*
 * Converts TaxonomyData to and from each place tags are stored. Anonymous visitors use a Taxonomy
 * cookie, signed-in users the site user information list, and sites the web property bag; content
 * tags come from navigation nodes and query rows. TaxonomyColumnNames fixes the column order that
 * TaxonomyData requires. The user Set and Get methods both choose storage by whether the request
 * is authenticated, so a value is read back from where it was written.
 */
using System;
using System.Web;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Publishing.Navigation;
using System.Web.UI.WebControls;
using System.Data;
using System.Globalization;

namespace Taxonomy {   
internal class TaxonomyUtility
    {
        /// <summary>
        /// The column that holds a web's own tags; it is also the first entry of
        /// TaxonomyColumnNames, which WebColumn relies on.
        /// </summary>
        internal static String TaxonomyWebColumn = "Taxonomy1";

        /// <summary>
        /// Order matters: TaxonomyData rejects columns whose names are out of this order.
        /// </summary>
        internal static String[] TaxonomyColumnNames = new string[] { TaxonomyUtility.TaxonomyWebColumn, "Taxonomy2" };

        public static void SetAnonymousUserTaxonomyData(HttpResponse Response, TaxonomyData data)
        {
            foreach(TaxonomyColumn taxonomyColumn in data.Columns)
            {
                // Each column becomes one subkey of the single Taxonomy cookie, named after the
                // column, holding its URL-encoded serialized choices.
                Response.Cookies["Taxonomy"][taxonomyColumn.Name] = HttpUtility.UrlEncode(taxonomyColumn.GetSerializedChoices());
            }

            // The cookie lasts ten days from the server's local time;
            // GetAnnonymousUserTaxonomyData reads it back.
            Response.Cookies["Taxonomy"].Expires = DateTime.Now.AddDays(10);
        }

        public static void SetAuthenticatedUserTaxonomyData(TaxonomyData data)
        {
            // The block runs with elevated rights so that a visitor can update their own entry in
            // the user list.
            SPSecurity.RunWithElevatedPrivileges(delegate()
                {
                    SPSite site = SPContext.Current.Site;
                    string siteURL = site.Url;
                    // A new SPSite is opened from the URL because objects taken from SPContext
                    // keep the caller's rights; only objects created inside the elevated block get
                    // the elevated identity.
                    using (SPSite adminSite = new SPSite(siteURL))
                    using (SPWeb adminWeb = adminSite.OpenWeb())
	                {
		                bool originalAllowUnsafeUpdates = adminWeb.AllowUnsafeUpdates;
		                try
		                {
		                    // Unsafe updates are allowed only for this write and are restored in
		                    // finally, even if the update throws.
		                    adminWeb.AllowUnsafeUpdates = true;
                            SPList siteUsers = adminWeb.SiteUserInfoList;
                            // The entry is found by the signed-in user's ID, read from the request
                            // context rather than from the elevated web.
                            SPListItem userEntry = siteUsers.GetItemById(SPContext.Current.Web.CurrentUser.ID);
                            foreach (TaxonomyColumn taxonomyColumn in data.Columns)
                            {
                                userEntry[taxonomyColumn.Name] = taxonomyColumn.GetSerializedChoices();
                            }
                            userEntry.Update();
		                }
		                finally
		                {
			                adminWeb.AllowUnsafeUpdates = originalAllowUnsafeUpdates;
		                }
                    }
                });
        }

        public static void SetUserTaxonomyData(HttpResponse Response, TaxonomyData data)
        {
            if (!HttpContext.Current.User.Identity.IsAuthenticated)
            {
                SetAnonymousUserTaxonomyData(Response, data);
            }
            else
            {
                SetAuthenticatedUserTaxonomyData(data);
            }
        }

        public static TaxonomyData GetAnnonymousUserTaxonomyData(HttpRequest Request)
        {
            if (Request.Cookies["Taxonomy"] != null)
            {
                // Every known column is read, giving the full, correctly ordered array that the
                // TaxonomyData constructor expects.
                TaxonomyColumn[] columnsData = new TaxonomyColumn[TaxonomyUtility.TaxonomyColumnNames.Length];
                for (int i = 0; i < columnsData.Length; i++)
                {
                    string columnName = TaxonomyUtility.TaxonomyColumnNames[i];
                    string columnSerializedData = HttpUtility.UrlDecode(Request.Cookies["Taxonomy"][columnName]);
                    columnsData[i] = new TaxonomyColumn(columnName, columnSerializedData);
                }

                return new TaxonomyData(columnsData);
            }
            else
            {
                // Zero columns means TagsMatches compares nothing, so an anonymous visitor without
                // the cookie sees all tagged content.
                return new TaxonomyData(new TaxonomyColumn[0]);
            }
        }

        public static TaxonomyData GetAuthenticatedUserTaxonomyData()
        {
            TaxonomyColumn[] columnsData = new TaxonomyColumn[TaxonomyUtility.TaxonomyColumnNames.Length];
            SPList siteUsers = SPContext.Current.Web.SiteUserInfoList;
            // Reading uses the caller's own rights, unlike the elevated write in
            // SetAuthenticatedUserTaxonomyData.
            SPListItem currentUserItem = siteUsers.GetItemById(SPContext.Current.Web.CurrentUser.ID);
            for (int i = 0; i < columnsData.Length; i++)
            {
                string columnName = TaxonomyUtility.TaxonomyColumnNames[i];
                string columnSerializedData = (string)currentUserItem[columnName];
                columnsData[i] = new TaxonomyColumn(columnName, columnSerializedData);
            }

            return new TaxonomyData(columnsData);
        }

        public static TaxonomyData GetUserTaxonomyData(HttpRequest Request)
        {
            if(!HttpContext.Current.User.Identity.IsAuthenticated)
            {
                return GetAnnonymousUserTaxonomyData(Request);
            }
            else
            {
                return GetAuthenticatedUserTaxonomyData();
            }
        }

        public static TaxonomyData GetTaxonomyDataFromWebNode(PortalWebSiteMapNode webNode)
        {
            // The navigation node property is looked up under the lowercased name, taxonomy1.
            string serializedData = (string) webNode.GetProperty(TaxonomyWebColumn.ToLower(CultureInfo.CurrentCulture));

            // There is only one column, so matching against a user compares Taxonomy1 alone.
            TaxonomyColumn[] columnsData = new TaxonomyColumn[] { new TaxonomyColumn(TaxonomyWebColumn, serializedData) };
            return new TaxonomyData(columnsData);
        }

        public static TaxonomyData GetTaxonomyDataFromPageNode(PortalListItemSiteMapNode pageNode)
        {                        
            TaxonomyColumn[] columnsData = new TaxonomyColumn[TaxonomyUtility.TaxonomyColumnNames.Length];
            for (int i = 0; i < columnsData.Length; i++)
            {
                string columnName = TaxonomyUtility.TaxonomyColumnNames[i];
                columnsData[i] = new TaxonomyColumn(columnName, (string) pageNode[columnName]);
            }

            return new TaxonomyData(columnsData);
        }

        public static TaxonomyData GetTaxonomyDataFromSPWeb(SPWeb web)
        {
            // The same single column as for navigation nodes, but read from the web property bag
            // under the unchanged name.
            string serializedData = web.Properties[TaxonomyWebColumn];

            TaxonomyColumn[] columnsData = new TaxonomyColumn[] { new TaxonomyColumn(TaxonomyWebColumn, serializedData) };
            return new TaxonomyData(columnsData);
        }

        public static void SaveTaxonomyDataToSPWeb(SPWeb web, TaxonomyData webData)
        {
            // webData must have at least one column, since WebColumn returns null otherwise.
            TaxonomyColumn webColumn = webData.WebColumn;

            web.Properties[TaxonomyWebColumn] = webColumn.GetSerializedChoices();

            // Properties.Update saves the property bag, and the following web.Update saves the web
            // itself.
            web.Properties.Update();
            web.Update();
        }

        public static TaxonomyData GetTaxonomyDataFromDataRow(DataRow row)
        {
            TaxonomyColumn[] columnsData = new TaxonomyColumn[TaxonomyUtility.TaxonomyColumnNames.Length];
            for (int i = 0; i < columnsData.Length; i++)
            {
                string columnName = TaxonomyUtility.TaxonomyColumnNames[i];
                // Reads the column values that TaxonomyContentQuery requested in its view fields.
                columnsData[i] = new TaxonomyColumn(columnName, (string) row[columnName]);
            }

            return new TaxonomyData(columnsData);
        }
   }
}
