/*
 * Shows a ranked list of the most-viewed sites under the current web, built from the site
 * collection's audit log. CreateChildControls first collects the IDs of subwebs the current user
 * can see, down to MaxSiteDepth levels, into _availableWebs. GetHotSites then counts View audit
 * entries on default.aspx pages since the DaysBack offset, keeps only sites whose web is in that
 * list, and sorts them by count. GenerateOutput renders the top MaxDisplayItems as numbered links.
 * When no subweb is visible or no site qualifies, a resource message is shown instead, and any
 * exception is logged and replaced by an error message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.UI;

using BRILARIA.Core;

using Microsoft.SharePoint;
using Microsoft.SharePoint.Security;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.WebPartPages;


using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;



namespace BRILARIA.WebControls.General
{
    /// <summary>
    /// HotSites
    /// </summary>

    ///<summary>
    /// HotSites Web Part Class
    ///</summary>  

    public class HotSites : Microsoft.SharePoint.WebPartPages.WebPart
    {
        #region Properties

        /// <summary>
        /// Pixel width of the ranking-number column in each rendered row.
        /// </summary>
        private int _numberCellWidth = 15;

        /// <summary>
        /// Levels below the current web to search; CreateAvailableWebsList starts at depth 1, so 2
        /// covers children and grandchildren, and 0 or less finds nothing and leads to the default
        /// message.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("MaxSiteDepth_FriendlyName", "MaxSiteDepth_Category", "MaxSiteDepth_Description")]
        [WebBrowsable(true)]
        public int MaxSiteDepth
        {
            get { return _maxSiteDepth ; }
            set { _maxSiteDepth = value ; }
        }

        /// <summary>
        /// Upper bound on rendered rows; GenerateOutput still walks every ranked row but skips
        /// those past this count.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        [WebBrowsable(true)]
        [ResourcesAttribute("MaxDisplayItems_FriendlyName", "MaxDisplayItems_Category", "MaxDisplayItems_Description")]
        public int MaxDisplayItems
        {
            get { return _maxDisplayItems ; }
            set { _maxDisplayItems = value ; }
        }

        /// <summary>
        /// Added to the current time to give the audit range start, so a value of -7 reads entries
        /// from the last seven days; a positive value starts the range in the future.
        /// </summary>
        [ResourcesAttribute("DaysBack_FriendlyName", "DaysBack_Category", "DaysBack_Description")]
        [WebBrowsable(true)]
        [Personalizable(PersonalizationScope.Shared)]
        public double DaysBack
        {
            get { return _daysBack ; }
            set { _daysBack = value ; }
        }
        #endregion

        #region Constants
        #endregion

        #region Global Variables
        private ResourceManager _resourceManager;
        private int _maxSiteDepth;
        private int _maxDisplayItems;
        private double _daysBack;
        /// <summary>
        /// IDs of webs the current user may reach under the current web, filled by
        /// CreateChildControls before GetHotSites uses it as the filter for audit results.
        /// </summary>
        private List<Guid> _availableWebs;
        #endregion
        #region Constructors
        public HotSites()
        {
            // Resources are read from the HotSites resource set embedded in this assembly; the
            // defaults and all messages below come from it.
            _resourceManager = new ResourceManager("BRILARIA.WebControls.General.Resources.HotSites"
                                                        , Assembly.GetExecutingAssembly());

            // Defaults are parsed with the invariant culture, so DaysBack_DefaultValue uses '.' as
            // its decimal separator whatever the server locale.
            MaxSiteDepth = Convert.ToInt32( _resourceManager.GetString("MaxSiteDepth_DefaultValue"), 
                                            CultureInfo.InvariantCulture);
            MaxDisplayItems = Convert.ToInt32( _resourceManager.GetString("MaxDisplayItems_DefaultValue"), 
                                            CultureInfo.InvariantCulture);
            DaysBack = Convert.ToDouble(_resourceManager.GetString("DaysBack_DefaultValue"),
                                               CultureInfo.InvariantCulture);        
            _availableWebs = new List<Guid>();
        }
        #endregion  Constructors

        #region Methods
        /// <summary>
        /// Recursive depth-first walk: each subweb visible to the current user is recorded, then
        /// its own subwebs are visited at depth + 1, and it is disposed once its subtree is done.
        /// The starting web itself is never added, only webs below it.
        /// </summary>
        private void CreateAvailableWebsList(SPWeb web, int depth)
        {
            if (depth <= _maxSiteDepth)
            {
                SPWebCollection subwebs = web.GetSubwebsForCurrentUser();
                foreach (SPWeb subweb in subwebs)
                {
                    _availableWebs.Add(subweb.ID);
                    CreateAvailableWebsList(subweb, depth + 1);
                    subweb.Dispose();
                }
            }
        }
        /// <summary>
        /// Returns rows with ItemId, DisplayName, EntityCount and DocLocation, most-viewed first,
        /// or an empty array when nothing qualifies.
        /// </summary>
        private DataRow[] GetHotSites()
        {
            List<string> processedUrls = new List<string>();
            string itemId = string.Empty;
            DataTable dtAggregateData = new DataTable();
            dtAggregateData.Locale = CultureInfo.InvariantCulture;

            DataRow[] dataRow;

            // ItemId is the primary key so Rows.Contains and Rows.Find can locate the running
            // tally for each audited item.
            DataColumn primaryKeyColumn = dtAggregateData.Columns.Add("ItemId");
            dtAggregateData.Columns.Add("DisplayName");
            dtAggregateData.Columns.Add("EntityCount", typeof(int));
            dtAggregateData.Columns.Add("DocLocation");
            dtAggregateData.PrimaryKey = new DataColumn[]
            {
                primaryKeyColumn
            };

            DateTime startDate = DateTime.Now.AddDays(DaysBack);
            SPSite site = SPContext.Current.Site;
            SPSecurity.RunWithElevatedPrivileges(delegate ()
            {
                // The site is reopened by ID inside the delegate so the audit query and OpenWeb
                // run under the elevated identity rather than the current user's.
                using (SPSite elevatedSite = new SPSite(site.ID))
                {
                    string foundURL = String.Empty;
                    string basePageName = String.Empty;

                    SPAuditQuery query = new SPAuditQuery(elevatedSite);
                    query.AddEventRestriction(SPAuditEventType.View);
                    query.SetRangeStart(startDate);
                    SPAuditEntryCollection auditEntries = elevatedSite.Audit.GetEntries(query);
                    foreach (SPAuditEntry auditEntry in auditEntries)
                    {
                        foundURL = auditEntry.DocLocation;
                        // Only views of documents whose location ends in default.aspx count, so a
                        // hit on a site's home page stands for a visit to that site; the directory
                        // part then names the site, and a leading slash is added so it can be
                        // passed to OpenWeb.
                        if ((auditEntry.ItemType == SPAuditItemType.Document) && foundURL.EndsWith(@"default.aspx"))
                        {
                            basePageName = SPUtility.GetUrlDirectory(foundURL);
                            if (basePageName != null)
                            {
                                if (!basePageName.StartsWith(@"/"))
                                {
                                    basePageName = basePageName.Insert(0, @"/");
                                }

                                itemId = auditEntry.ItemId.ToString();
                                // Repeated views of the same item raise its count: three entries
                                // for one ItemId end as a single row with EntityCount 3.
                                if (dtAggregateData.Rows.Contains(itemId))
                                {
                                    int value = (int)dtAggregateData.Rows.Find(itemId)["EntityCount"];
                                    dtAggregateData.Rows.Find(itemId)["EntityCount"] = value + 1;
                                }
                                else
                                {
                                    DataRow row = dtAggregateData.NewRow();
                                    row["ItemId"] = itemId;
                                    row["EntityCount"] = 1;
                                    row["DocLocation"] = basePageName;
                                    dtAggregateData.Rows.Add(row);

                                    // Each directory is queued once for the title and access check
                                    // below, even if several items map to it.
                                    if (!processedUrls.Contains(basePageName))
                                    {
                                        processedUrls.Add(basePageName);
                                    }
                                }
                            }
                        }
                    }

                    // Second pass: each queued directory is opened as a web; rows for webs outside
                    // _availableWebs are deleted, and the others get the web title as DisplayName.
                    foreach (string url in processedUrls)
                    {
                        try
                        {
                            using (SPWeb web = elevatedSite.OpenWeb(url))
                            {
                                if (!_availableWebs.Contains(web.ID))
                                {
                                    // If web is not present then naturally not under Current SPContext.
                                    // Therefore, delete all entries for this web.

                                    DataRow[] existingWeb = dtAggregateData.Select("DocLocation = '" + url.Replace("'", "''") + "'");
                                    foreach (DataRow dRow in existingWeb)
                                    {
                                        dtAggregateData.Rows.Find(dRow["ItemId"]).Delete();
                                    }
                                }
                                else
                                {
                                    // If web is one to massage then lets get its title to be displayed to user.
                                    DataRow[] existingWeb = dtAggregateData.Select("DocLocation = '" + url.Replace("'", "''") + "'");
                                    foreach (DataRow dRow in existingWeb)
                                    {
                                        dtAggregateData.Rows.Find(dRow["ItemId"])["DisplayName"] = web.Title;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // If the directory cannot be opened as a web, its rows are dropped
                            // rather than shown without a title.
                            DataRow[] errornousWeb = dtAggregateData.Select("DocLocation = '" + url.Replace("'", "''") + "'");
                            foreach (DataRow dRow in errornousWeb)
                            {
                                dtAggregateData.Rows.Find(dRow["ItemId"]).Delete();
                            }
                        }
                    }
                }
            });

            // Select with an empty filter returns the current rows, which leaves out those marked
            // by Delete above, ordered by view count descending.
            dataRow = dtAggregateData.Select(string.Empty, "EntityCount DESC");
            return dataRow;
        }

        /// <summary>
        /// Builds a borderless table and adds it to Controls before filling it; each of the first
        /// MaxDisplayItems rows gets a bold ranking number and a link to the site's directory path
        /// with its HTML-encoded title.
        /// </summary>
        private void GenerateOutput(DataRow[] dataRow)
        {
            int counter = 0;
            Table UITable = new Table();
            UITable.BorderWidth = 0;
            UITable.Width = Unit.Percentage(95);
            UITable.CssClass = "ms-summarycustombody";
            Controls.Add(UITable);
            foreach (DataRow row in dataRow)
            {
                counter++;
                // Example: with 12 ranked rows and MaxDisplayItems 5, counters 1 to 5 render and 6
                // to 12 are skipped.
                if (counter <= MaxDisplayItems)
                {
                    TableRow tr = new TableRow();

                    TableCell numberCell = new TableCell();
                    numberCell.Text = BRILARIA.Core.General.FormatBulletedNumber(counter);
                    numberCell.BorderWidth = Unit.Pixel(0);
                    numberCell.Style["padding-bottom"] = "5px";
                    numberCell.CssClass = "ms-vb";
                    numberCell.Font.Bold = true;
                    numberCell.Width = Unit.Pixel(_numberCellWidth);
                    tr.Cells.Add(numberCell);

                    TableCell linkCell = new TableCell();
                    linkCell.BorderWidth = Unit.Pixel(0);
                    linkCell.Style["padding-bottom"] = "5px";
                    linkCell.CssClass = "ms-vb";
                    linkCell.Font.Bold = true;

                    HyperLink Link = new HyperLink();
                    Link.NavigateUrl = row["DocLocation"].ToString();
                    Link.Text = SPEncode.HtmlEncode(row["DisplayName"].ToString());
                    linkCell.Controls.Add(Link);

                    tr.Cells.Add(linkCell);
                    UITable.Rows.Add(tr);
                }
            }
        }

        /// <summary>
        /// Shows the Default_Message resource text when there is nothing to rank.
        /// </summary>
        public void GenerateDefaultOutput()
        {
            Literal textMessage = new Literal();
            textMessage.Text = _resourceManager.GetString("Default_Message");
            Controls.Add(textMessage);
        }

        /// <summary>
        /// The available-web list must be built before GetHotSites, since it filters audit results
        /// against it; when the user sees no subwebs the audit log is not read at all.
        /// </summary>
        protected override void CreateChildControls()
        {
            try
            {
                CreateAvailableWebsList(SPContext.Current.Web, 1);
                DataRow[] hotSites = null;

                if (_availableWebs.Count > 0)
                {
                    hotSites = GetHotSites();
                    if ((hotSites != null) && (hotSites.Length > 0))
                    {
                        GenerateOutput(hotSites);
                    }
                    else
                    {
                        GenerateDefaultOutput();
                    }
                }
                else
                {
                    GenerateDefaultOutput();
                }
            }
            catch (Exception ex)
            {
                // The exception goes to the shared handler first, then the user sees only the
                // Error_Message text.
                BRILARIA.Core.ExceptionHandler.HandleException(ex);
                // in the event of an exception show an error message.
                Controls.Add(Core.General.CreateErrorMessage(_resourceManager.GetString("Error_Message")));
            }
        }

        /// <summary>
        /// LoadResource
        /// Loads the resources from our resource file
        /// </summary>
        public override string LoadResource(string id)
        {
            // Resolves the keys named in the ResourcesAttribute entries above from the same
            // resource set as the defaults.
            return _resourceManager.GetString(id);
        }
        #endregion Methods
    }
}
