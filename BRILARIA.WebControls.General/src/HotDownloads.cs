/*
 * Renders a ranked list of the documents that were updated most often in the current site
 * collection over a configurable period. CreateChildControls first collects the IDs of the current
 * web and its subsites in the visitor's own context, then GetHotDownloads reads update entries
 * from the audit log with elevated rights and counts them per document. The rows are then filtered
 * against that web list and against each document's permissions. GenerateOutput renders the top
 * rows as numbered links, and GenerateDefaultOutput shows a resource message when nothing remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Resources;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.WebPartPages;
using System.Reflection;
using BRILARIA.Core;
using System.Data;
using Microsoft.SharePoint.Utilities;
using System.Web;
using BRILARIA.MasterList;

namespace BRILARIA.WebControls.General
{
    public class HotDownloads : Microsoft.SharePoint.WebPartPages.WebPart
    {
        #region Fields

        private ResourceManager _resourceManager = null;
        /// <summary>
        /// Pixel width of the number column that GenerateOutput adds to each row.
        /// </summary>
        private int _numberCellWidth = 15;
        private int _maxSiteDepth;
        private int _maxDisplayItems;
        private double _daysBack;
        /// <summary>
        /// IDs of the webs the visitor may see. The constructor adds the current web, and
        /// CreateAvailableWebsList adds its subsites.
        /// </summary>
        private List<Guid> _availableWebs;

        #endregion

        #region Webpart Personalization Properties

        /// <summary>
        /// Holds the maximum depth of subsites to headers on the search
        /// </summary>
        [WebBrowsable]
        [Personalizable(PersonalizationScope.Shared)]
        [Resources("MaxSiteDepth_FriendlyName", "MaxSiteDepth_Category", "MaxSiteDepth_Description")]
        public int MaxSiteDepth
        {
            // Compared with a depth that starts at 1 for the current web's direct subsites. So 0
            // keeps only the current web, 1 adds its direct subsites, and 2 also adds their
            // subsites.
            get
            {
                return this._maxSiteDepth;
            }
            set
            {
                this._maxSiteDepth = value;
            }
        }

        /// <summary>
        /// Holds the number of results to display
        /// </summary>
        [WebBrowsable]
        [Personalizable(PersonalizationScope.Shared)]
        [Resources("MaxDisplayItems_FriendlyName", "MaxDisplayItems_Category", "MaxDisplayItems_Description")]
        public int MaxDisplayItems
        {
            // Caps the rows that GenerateOutput renders. Counting and permission filtering still
            // run over every document found.
            get
            {
                return this._maxDisplayItems;
            }
            set
            {
                this._maxDisplayItems = value;
            }
        }

        /// <summary>
        /// Holds the number of days back for checking downloads
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        [Resources("DaysBack_FriendlyName", "DaysBack_Category", "DaysBack_Description")]
        [WebBrowsable]
        public double DaysBack
        {
            // GetHotDownloads adds this to DateTime.Now, so a negative value such as -7 starts the
            // audit range seven days ago.
            get
            {
                return this._daysBack;
            }
            set
            {
                this._daysBack = value;
            }
        }

        #endregion

        #region Constructor...

        public HotDownloads()
        {
            // Every default and message string below comes from this embedded resource set, and
            // LoadResource also reads from it.
            this._resourceManager = new ResourceManager("BRILARIA.WebControls.General.Resources.HotDownloads", Assembly.GetExecutingAssembly());
            // Defaults are parsed with the invariant culture, so resource values must use '.' as
            // the decimal separator. A missing key yields null, which Convert turns into 0.
            this.MaxSiteDepth = Convert.ToInt32(_resourceManager.GetString("MaxSiteDepth_DefaultValue"), System.Globalization.CultureInfo.InvariantCulture);
            this.MaxDisplayItems = Convert.ToInt32(_resourceManager.GetString("MaxDisplayItems_DefaultValue"), System.Globalization.CultureInfo.InvariantCulture);
            this.DaysBack = Convert.ToDouble(_resourceManager.GetString("DaysBack_DefaultValue"), System.Globalization.CultureInfo.InvariantCulture);

            this._availableWebs = new List<Guid>();
            // GetSubwebsForCurrentUser returns only child webs, so the current web is added here
            // to keep its own documents. This needs a SharePoint request context when the part is
            // constructed.
            this._availableWebs.Add(SPContext.Current.Web.ID);
        }

        #endregion

        #region Web site list...

        /// <summary>
        /// Creates the list of Webs that the user has access to.
        /// </summary>
        /// <param name="web">Current Web</param>
        /// <param name="depth">Depth of subsite to check</param>
        private void CreateAvailableWebsList(SPWeb web, int depth)
        {
            // Example with MaxSiteDepth 2: the call at depth 1 adds the children, the call at
            // depth 2 adds the grandchildren, and the call at depth 3 stops.
            if (depth <= _maxSiteDepth)
            {
                // This runs under the visitor's identity, so only subsites the visitor can access
                // are returned. That is why the list is built before GetHotDownloads elevates.
                SPWebCollection subWebCollection = web.GetSubwebsForCurrentUser();
                foreach (SPWeb subWeb in subWebCollection)
                {
                    _availableWebs.Add(subWeb.ID);

                    CreateAvailableWebsList(subWeb, depth + 1);
                    // Each subsite is disposed only after its own subtree has been walked, because
                    // the recursive call still uses it.
                    subWeb.Dispose();
                }
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Gets the hot downloads
        /// </summary>
        /// <returns>Data rows</returns>
        private DataRow[] GetHotDownloads()
        {
            List<string> processedUrls = new List<string>();

            String itemId = String.Empty;
            // Each row holds one document, keyed by the audit ItemId, with its path, its update
            // count and the derived web URL it is grouped under.
            DataTable dtAggregateData = new DataTable();
            dtAggregateData.Locale = System.Globalization.CultureInfo.InvariantCulture;

            DataColumn column = dtAggregateData.Columns.Add("ItemId");
            dtAggregateData.Columns.Add("DocLocation");
            dtAggregateData.Columns.Add("EntityCount", typeof(Int32));
            dtAggregateData.Columns.Add("webUrl");
            dtAggregateData.PrimaryKey = new DataColumn[] { column };

            SPSite currentSite = SPContext.Current.Site;
            SPUser currentUser = SPContext.Current.Web.CurrentUser;
            // The audit query starts at this moment, which is computed from DaysBack before
            // elevation.
            DateTime startDate = DateTime.Now.AddDays(this.DaysBack);

            // Reading the audit log needs elevated rights, so the query runs as the system
            // account. The visitor's own access is applied afterwards through _availableWebs,
            // which was built in the visitor's context before this call, and to each document.
            SPSecurity.RunWithElevatedPrivileges(delegate()
            {
                // A new SPSite is opened from the ID so that it carries the elevated identity. The
                // context site would keep the visitor's rights.
                using (SPSite elevatedSite = new SPSite(currentSite.ID))
                {
                    string docLocation = String.Empty;
                    string entityUrl = String.Empty;
                    SPAuditQuery query = new SPAuditQuery(elevatedSite);
                    //Specify a query to return only update events
                    query.AddEventRestriction(SPAuditEventType.Update);
                    query.SetRangeStart(startDate);

                    //Returns a collection with just update events
                    SPAuditEntryCollection auditEntryCol = elevatedSite.Audit.GetEntries(query);
                    foreach (SPAuditEntry auditEntry in auditEntryCol)
                    {
                        // Only document entries are counted. Page, master, web part, image, style,
                        // template and .000 files are skipped below.
                        if (auditEntry.ItemType == SPAuditItemType.Document)
                        {
                            docLocation = auditEntry.DocLocation;
                            if (!docLocation.EndsWith(".aspx")
                                && !docLocation.EndsWith(".master")
                                && !docLocation.EndsWith(".webpart")
                                && !docLocation.EndsWith(".gif")
                                && !docLocation.EndsWith(".css")
                                && !docLocation.EndsWith(".jpg")
                                && !docLocation.EndsWith(".stp")
                                && !docLocation.EndsWith(".dwp")
                                && !docLocation.EndsWith(".000"))
                            {
                                entityUrl = SPUtility.GetUrlDirectory(docLocation);
                                // Documents whose directory contains FormServerTemplates/Forms are
                                // left out of the count.
                                if (!entityUrl.Contains("FormServerTemplates/Forms"))
                                {
                                    // The file name and its library folder are stripped to get the
                                    // web URL. For example, "sites/team/Shared
                                    // Documents/report.docx" gives "/sites/team", and
                                    // "Docs/a.docx" gives "/".
                                    int lastIndex = docLocation.LastIndexOf("/");
                                    entityUrl = docLocation.Substring(0, lastIndex);
                                    lastIndex = entityUrl.LastIndexOf("/");
                                    entityUrl = "/" + entityUrl.Substring(0, Math.Max(lastIndex, 0));

                                    itemId = auditEntry.ItemId.ToString();

                                    // Repeated updates of one document increase its count, so a
                                    // file saved three times in the period has EntityCount 3.
                                    if (dtAggregateData.Rows.Contains(itemId))
                                    {
                                        int entityCount = ((int)dtAggregateData.Rows.Find(itemId)["EntityCount"]);
                                        dtAggregateData.Rows.Find(itemId)["EntityCount"] = entityCount + 1;
                                    }
                                    else
                                    {
                                        DataRow rw = dtAggregateData.NewRow();
                                        rw["ItemId"] = itemId;
                                        rw["EntityCount"] = 1;
                                        rw["DocLocation"] = docLocation;
                                        rw["webUrl"] = entityUrl;
                                        dtAggregateData.Rows.Add(rw);
                                        // Each web URL is stored once here, so every web is opened
                                        // and checked only once in the filter loop below.
                                        if (!processedUrls.Contains(entityUrl))
                                        {
                                            processedUrls.Add(entityUrl);
                                        }
                                        
                                    }

                                }
                            }
                        }
                    }

                    // Removes every row whose web the visitor cannot open, either because it is
                    // missing from _availableWebs or because OpenWeb throws, and in a web that the
                    // visitor can open, each document that the visitor may not read.
                    bool deleteRow = false;
                    foreach (string processedUrl in processedUrls)
                    {
                        try
                        {
                            // The SPWeb is disposed straight after its documents are checked.
                            using (SPWeb web = elevatedSite.OpenWeb(processedUrl))
                            {
                                // This resets the flag for every web that opens. If OpenWeb
                                // throws, the catch sets it instead.
                                deleteRow = !_availableWebs.Contains(web.ID);
                                // Single quotes are doubled because the URL is embedded in a
                                // DataTable filter expression, where a single quote would end the
                                // string literal.
                                foreach (DataRow docRow in dtAggregateData.Select("webUrl = '" + processedUrl.Replace("'", "''") + "'"))
                                {
                                    SPFile file = web.GetFile("/" + docRow["DocLocation"]);
                                    // The per-file check only matters when the web itself is
                                    // allowed. Rows of a disallowed web are removed together after
                                    // the loop.
                                    if (!deleteRow && file.Exists && !file.Item.DoesUserHavePermissions(currentUser, SPBasePermissions.ViewListItems))
                                    {
                                        // Delete only marks the row. Select and the final sorted
                                        // Select skip deleted rows, so it drops out of the result.
                                        docRow.Delete();
                                    }
                                }
                            }
                        }
                        catch
                        {
                            deleteRow = true;
                        }
                        if (deleteRow)
                        {
                            // Rows already deleted by the per-file check are not returned here, so
                            // each row is deleted at most once.
                            DataRow[] rows = dtAggregateData.Select("webUrl = '" + processedUrl.Replace("'", "''") + "'");
                            foreach (DataRow deleteRw in rows)
                            {
                                dtAggregateData.Rows.Find(deleteRw["ItemId"]).Delete();
                            }
                        }
                    }
                }
            });

            // An empty filter with a sort returns all remaining rows, highest update count first.
            return dtAggregateData.Select(string.Empty, "EntityCount DESC");
        }

        /// <summary>
        /// Generates the hot download output
        /// </summary>
        /// <param name="dataRow">Data row</param>
        private void GenerateOutput(DataRow[] dataRow)
        {
            int entityNumber = 0;
            string webURL = string.Empty;
            string fileName = string.Empty;
            string docLocation = string.Empty;
            Table hotDownLoadTable = new Table();
            hotDownLoadTable.BorderWidth = 0;
            hotDownLoadTable.Width = Unit.Percentage(95);
            hotDownLoadTable.CssClass = "ms-summarycustombody";
            // The table is added to the part before its rows are filled, and stays in the output
            // even if no row is rendered.
            this.Controls.Add(hotDownLoadTable);
            
            foreach (DataRow hotDownLoadItems in dataRow)
            {
                entityNumber = entityNumber + 1;
                // The loop still runs over every row, but only the first MaxDisplayItems are
                // rendered. Numbering follows the sorted order, starting at 1.
                if (entityNumber <= this.MaxDisplayItems)
                {
                    docLocation = hotDownLoadItems["DocLocation"].ToString();
                    int lastIndex = docLocation.LastIndexOf("/");
                    fileName = docLocation.Substring(lastIndex + 1);
                    // This uses the same two-segment stripping as GetHotDownloads.
                    // "sites/team/Shared Documents/report.docx" shows the text "report.docx" and
                    // links to "/sites/team".
                    webURL = docLocation.Substring(0, lastIndex); 
                    lastIndex = webURL.LastIndexOf("/");
                    webURL = "/" + webURL.Substring(0, Math.Max(lastIndex, 0)); 

                    TableRow hotDownLoadRow = new TableRow();

                    TableCell hotDownLoadCell = new TableCell();
                    // The first cell shows the rank, formatted by the shared helper.
                    hotDownLoadCell.Text = BRILARIA.Core.General.FormatBulletedNumber(entityNumber);
                    hotDownLoadCell.BorderWidth = Unit.Pixel(0);
                    hotDownLoadCell.Style["padding-bottom"] = "5px";
                    hotDownLoadCell.CssClass = "ms-vb";
                    hotDownLoadCell.Font.Bold = true;
                    hotDownLoadCell.Width = Unit.Pixel(this._numberCellWidth);
                    hotDownLoadRow.Cells.Add(hotDownLoadCell);


                    TableCell hotDownloadEntityCell = new TableCell();
                    hotDownloadEntityCell.BorderWidth = Unit.Pixel(0);
                    hotDownloadEntityCell.Style["padding-bottom"] = "5px";
                    hotDownloadEntityCell.CssClass = "ms-vb";
                    hotDownloadEntityCell.Font.Bold = true;
                    HyperLink entityURL = new HyperLink();
                    // The link points to the web that holds the document, not to the file itself.
                    entityURL.NavigateUrl = webURL;
                    entityURL.Text = fileName;
                    hotDownloadEntityCell.Controls.Add(entityURL);
                    hotDownLoadRow.Cells.Add(hotDownloadEntityCell);

                    hotDownLoadTable.Rows.Add(hotDownLoadRow);
                }
            }
        }

        /// <summary>
        /// Default output if no download found
        /// </summary>
        public void GenerateDefaultOutput()
        {
            Literal li = new Literal();
            // The text comes from the Default_Message resource and is shown when no row remains
            // after filtering.
            li.Text = _resourceManager.GetString("Default_Message");
            this.Controls.Add(li);
        }

        #endregion

        #region CreateChildControls override

        protected override void CreateChildControls()
        {
            try
            {
                //Create the list of webs that the current user has access to
                CreateAvailableWebsList(SPContext.Current.Web, 1);
                
                if (_availableWebs.Count > 0)
                {
                    DataRow[] dataRow = null;
                    dataRow = GetHotDownloads();
                    // An empty result means either no matching audit entries or that every row was
                    // removed by the permission checks. Both cases show the default message.
                    if ((dataRow != null) && (dataRow.Length > 0))
                    {
                        GenerateOutput(dataRow);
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
            catch (Exception ge)
            {
                // Any failure during collection or rendering is passed to the shared handler, and
                // the part then shows the Error_Message resource text instead of the list.
                ExceptionHandler.HandleException(ge);
                this.Controls.Add(BRILARIA.Core.General.CreateErrorMessage(_resourceManager.GetString("Error_Message")));
            }

        }

        #endregion

        /// <summary>
        /// Loads resource strings.
        /// </summary>
        /// <param name="id">Resource file's id</param>
        /// <returns>the resource string</returns>
        public override string LoadResource(string id)
        {
            // Supplies the localized strings for the keys named in the Resources attributes on the
            // properties.
            return this._resourceManager.GetString(id);
        }
    }
}
