/*
 * Shows a five-row table of totals across a set of SharePoint webs: discussion threads, discussion
 * posts, document and picture library items, users and sites. CreateChildControls first fills
 * _availableWebs through the two CreateAvailableWebsList overloads, which walk the current web and
 * the site collections named in Sites down to MaxSiteDepth, recording each SPSite they open in
 * _openedSites. GetSiteStats then adds each web's list counts into the shared counters under
 * elevated privileges, and the user count is read from the current collection's root web.
 * GenerateOutput renders the totals, or a default message appears when no web was collected.
 * Dispose releases the collected webs and opened sites.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.WebPartPages;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.Resources;
using System.Reflection;
using Microsoft.SharePoint.Utilities;

namespace BRILARIA.WebControls.General
{
    public class GeneralStats : Microsoft.SharePoint.WebPartPages.WebPart
    {
        private ResourceManager _resourceManager;

        /// <summary>
        /// Every web to be counted. Nothing removes repeats, so a web reached twice is counted
        /// twice.
        /// </summary>
        private List<SPWeb> _availableWebs;

        /// <summary>
        /// Site collections opened under elevation whose webs, or subwebs read from them, are in
        /// _availableWebs; they are held open until Dispose.
        /// </summary>
        private List<SPSite> _openedSites;

        /// <summary>
        /// Parsed copy of Sites; null until Sites is set to a non-null value.
        /// </summary>
        private string[] _sitesList;

        private string _sites= string.Empty;

        /// <summary>
        /// When true, the current web and its subtree are counted, and a Sites entry for the
        /// current collection is skipped.
        /// </summary>
        private bool _IncludeSubsites= true;

        /// <summary>
        /// Counters start at zero for each instance and are only ever added to, so they hold the
        /// totals of a single CreateChildControls pass.
        /// </summary>
        private int _iTotalThreads;

        private int _iTotalPosts;

        private int _iTotalArtifacts;

        private int _iTotalUsers;

        private int _iTotalSites;

        private string _totalThreadsLabel = string.Empty;

        private string _totalPostsLabel = string.Empty;

        private string _totalArtifactsLabel = string.Empty;

        private string _totalUsersLabel = string.Empty;

        private string _totalSitesLabel = string.Empty;

        /// <summary>
        /// Depth 1 means the start web's direct children; 0 means no subwebs are walked.
        /// </summary>
        private int _maxSiteDepth;

        #region Properties
        [WebBrowsable(true),
         Personalizable(PersonalizationScope.Shared),
         Resources("MaxSiteDepth_FriendlyName", "MaxSiteDepth_Category", "MaxSiteDepth_Description")]
        public int MaxSiteDepth
        {
            get { return _maxSiteDepth; }
            set { _maxSiteDepth = value; }
        }

        [WebBrowsable(true),
          Personalizable(PersonalizationScope.Shared),
          Resources("Sites_FriendlyName", "Sites_Category", "Sites_Description")]
        public string Sites
        {
            get { return _sites; }
            set
            {
                // A null assignment is ignored, keeping the old value and list. Entries are split
                // on commas with empty ones dropped but not trimmed: "a,,b," gives "a" and "b",
                // and " b" keeps its leading space.
                if (value != null)
                {
                    _sites = value;
                    _sitesList = _sites.Split(new char[] { ',' },
                        StringSplitOptions.RemoveEmptyEntries);
                }
            }
        }

        [WebBrowsable(true),
          Personalizable(PersonalizationScope.Shared),
          Resources("IncludeSubsites_FriendlyName", "IncludeSubsites_Category", "IncludeSubsites_Description")]
        public bool IncludeSubsites
        {
            get { return _IncludeSubsites; }
            set { _IncludeSubsites = value; }
        }

        [WebBrowsable(true),
         Personalizable(PersonalizationScope.Shared),
         Resources("TotalThreadsLabel_FriendlyName", "TotalThreadsLabel_Category", "TotalThreadsLabel_Description")]
        public string TotalThreadsLabel
        {
            get { return _totalThreadsLabel; }
            set { _totalThreadsLabel = value; }
        }

        [WebBrowsable(true),
         Personalizable(PersonalizationScope.Shared),
         Resources("TotalPostsLabel_FriendlyName", "TotalPostsLabel_Category", "TotalPostsLabel_Description")]
        public string TotalPostsLabel
        {
            get { return _totalPostsLabel; }
            set { _totalPostsLabel = value; }
        }

        [WebBrowsable(true),
         Personalizable(PersonalizationScope.Shared),
         Resources("TotalArtifactsLabel_FriendlyName", "TotalArtifactsLabel_Category", "TotalArtifactsLabel_Description")]
        public string TotalArtifactsLabel
        {
            get { return _totalArtifactsLabel; }
            set { _totalArtifactsLabel = value; }
        }

        [WebBrowsable(true),
         Personalizable(PersonalizationScope.Shared),
         Resources("TotalUsersLabel_FriendlyName", "TotalUsersLabel_Category", "TotalUsersLabel_Description")]
        public string TotalUsersLabel
        {
            get { return _totalUsersLabel; }
            set { _totalUsersLabel = value; }
        }

        [WebBrowsable(true),
         Personalizable(PersonalizationScope.Shared),
         Resources("TotalSitesLabel_FriendlyName", "TotalSitesLabel_Category", "TotalSitesLabel_Description")]
        public string TotalSitesLabel
        {
            get { return _totalSitesLabel; }
            set { _totalSitesLabel = value; }
        }
        #endregion Properties

        public GeneralStats()
        {
            _resourceManager = new ResourceManager("BRILARIA.WebControls.General.Resources.GeneralStats", Assembly.GetExecutingAssembly());

            // Convert.ToInt32 of a null string returns 0, so a missing resource turns off subweb
            // walking; text that is not an integer throws here.
            MaxSiteDepth = Convert.ToInt32(_resourceManager.GetString("MaxSiteDepth_DefaultValue"),
                                           System.Globalization.CultureInfo.InvariantCulture);
            TotalThreadsLabel = _resourceManager.GetString("TotalThreads_Label");
            TotalPostsLabel = _resourceManager.GetString("TotalPosts_Label");
            TotalArtifactsLabel = _resourceManager.GetString("TotalArtifacts_Label");
            TotalUsersLabel = _resourceManager.GetString("TotalUsers_Label");
            TotalSitesLabel = _resourceManager.GetString("TotalSites_Label");

            // Every web collected here but the context web, and every site collection opened
            // for them, is disposed in Dispose.
            _availableWebs = new List<SPWeb>();
            _openedSites = new List<SPSite>();
        }

        private void GenerateOutput()
        {
            // Builds five label/value rows in fixed order: threads, posts, artifacts, users,
            // sites. Labels are bold, and values are right-aligned integers in the invariant
            // culture, so 1234 shows with no group separator.
            Table tblStatistics = new Table();

            TableRow tr1 = new TableRow();	//1st row //1 way
            tblStatistics.BorderWidth = 0;
            tblStatistics.CellPadding = 2;

            TableCell tc1 = new TableCell();	//1st column
            TableCell tc2 = new TableCell();	//2nd column

            TableRow tr2 = new TableRow();	//2nd row
            TableCell tc3 = new TableCell();	//1st column
            TableCell tc4 = new TableCell();	//2nd column

            TableRow tr3 = new TableRow();	//3rd row
            TableCell tc5 = new TableCell();	//1st column
            TableCell tc6 = new TableCell();	//2nd column

            TableRow tr4 = new TableRow();	//4th row
            TableCell tc7 = new TableCell();	//1st column
            TableCell tc8 = new TableCell();	//2nd column

            TableRow tr5 = new TableRow();	//5th row
            TableCell tc9 = new TableCell();	//1st column
            TableCell tc10 = new TableCell();	//2nd column

            tc1.Style.Add("font-weight", "bold");
            tc2.HorizontalAlign = HorizontalAlign.Right;
            tc1.Text = TotalThreadsLabel;
            tc2.Text = _iTotalThreads.ToString(CultureInfo.InvariantCulture);
            tc2.CssClass = "ms-vb";

            tc3.Style.Add("font-weight", "bold");
            tc4.HorizontalAlign = HorizontalAlign.Right;
            tc3.Text = TotalPostsLabel;
            tc4.Text = _iTotalPosts.ToString(CultureInfo.InvariantCulture);
            tc4.CssClass = "ms-vb";

            tc5.Style.Add("font-weight", "bold");
            tc6.HorizontalAlign = HorizontalAlign.Right;
            tc5.Text = TotalArtifactsLabel;
            tc6.Text = _iTotalArtifacts.ToString(CultureInfo.InvariantCulture);
            tc6.CssClass = "ms-vb";

            tc7.Style.Add("font-weight", "bold");
            tc8.HorizontalAlign = HorizontalAlign.Right;
            tc7.Text = TotalUsersLabel;
            tc8.Text = _iTotalUsers.ToString(CultureInfo.InvariantCulture);
            tc8.CssClass = "ms-vb";

            tc9.Style.Add("font-weight", "bold");
            tc10.HorizontalAlign = HorizontalAlign.Right;
            tc9.Text = TotalSitesLabel;
            tc10.Text = _iTotalSites.ToString(CultureInfo.InvariantCulture);
            tc10.CssClass = "ms-vb";

            //Add Cells to Rows
            tr1.Cells.Add(tc1);
            tr1.Cells.Add(tc2);

            tr2.Cells.Add(tc3);
            tr2.Cells.Add(tc4);

            tr3.Cells.Add(tc5);
            tr3.Cells.Add(tc6);

            tr4.Cells.Add(tc7);
            tr4.Cells.Add(tc8);

            tr5.Cells.Add(tc9);
            tr5.Cells.Add(tc10);

            tblStatistics.Rows.Add(tr1);
            tblStatistics.Rows.Add(tr2);
            tblStatistics.Rows.Add(tr3);
            tblStatistics.Rows.Add(tr4);
            tblStatistics.Rows.Add(tr5);
            this.Controls.Add(tblStatistics);
        }

        /// <summary>
        /// Create all your controls here for rendering.
        /// Try to avoid using the RenderWebPart() method.
        /// </summary>
        protected override void CreateChildControls()
        {
            try
            {
                SPSite theSite = SPContext.Current.Site;
                // Fills _availableWebs. An exception from a Sites URL is rethrown and lands in the
                // catch below, so no totals are shown.
                CreateAvailableWebsList(theSite);

                // The list is empty only when IncludeSubsites is false and Sites has no entries;
                // that case shows the default message instead of zeros.
                if (_availableWebs.Count>0)
                {
                    foreach (SPWeb web in _availableWebs)
                    {
                        GetSiteStats(web);
                    }

                    // The user count comes only from the current collection's root web, whatever
                    // Sites lists. The site is reopened by ID inside the delegate because objects
                    // built before elevation keep the caller's rights.
                    SPSecurity.RunWithElevatedPrivileges(() =>
                        {
                            using (SPSite s = new SPSite(theSite.ID))
                            {
                                using (SPWeb w = s.OpenWeb(s.RootWeb.ID))
                                {
                                    // Assigned, not added, so it holds the single collection's
                                    // AllUsers count.
                                    _iTotalUsers = w.AllUsers.Count;
                                }
                            }
                        }
                    );
                    GenerateOutput();
                }
                else
                {
                    GenerateDefaultOutput();
                }
            }
            catch (Exception ex)
            {
                // No statistics table is rendered on failure; only the error message is added.
                BRILARIA.Core.ExceptionHandler.HandleException(ex);

                this.Controls.Add(Core.General.CreateErrorMessage(_resourceManager.GetString("Error_Message")));
            }
        }

        private void GenerateDefaultOutput()
        {
            Literal l = new Literal();
            // If Default_Message is missing, the text is null and the literal renders nothing.
            l.Text = _resourceManager.GetString("Default_Message");
            this.Controls.Add(l);
        }

        //Start - Run Statistics
        private void GetSiteStats(SPWeb Web)
        {
            // Counted before the list scan, so a web whose scan throws is still counted as a site.
            ++this._iTotalSites;

            SPSecurity.RunWithElevatedPrivileges(() =>
                {
                    // The collection and web are reopened by ID so the scan runs with elevated
                    // rights and also sees lists the caller may not see.
                    using (SPSite s = new SPSite(Web.Site.ID))
                    {
                        using (SPWeb w = s.OpenWeb(Web.ID))
                        {
                            foreach (SPList list in w.Lists)
                            {
                                // Hidden lists are skipped, and lists with any other template add
                                // nothing.
                                if (!list.Hidden)
                                {
                                    //Artifacts
                                    switch (list.BaseTemplate)
                                    {
                                        case (SPListTemplateType.DocumentLibrary):
                                            // Document and picture libraries add their full
                                            // ItemCount to the artifact total.
                                            this._iTotalArtifacts += list.ItemCount;
                                            break;
                                        case (SPListTemplateType.PictureLibrary):
                                            this._iTotalArtifacts += list.ItemCount;
                                            break;
                                        case (SPListTemplateType.DiscussionBoard):

                                            int iAllThreadsForList = 0;
                                            int iAllPostsForList = 0;
                                            if (list.BaseTemplate == SPListTemplateType.DiscussionBoard)
                                            {
                                                if (list.Items.Count > 0)
                                                    iAllThreadsForList = list.Items.Count;
                                                iAllPostsForList = list.ItemCount;
                                                // Threads always equal ItemCount minus Items.Count.
                                                // For a board with ItemCount 12 and Items.Count 4, 8
                                                // is added to threads and 12 to posts; with
                                                // Items.Count 0, the whole ItemCount goes to
                                                // threads.
                                                iAllThreadsForList = iAllPostsForList - iAllThreadsForList;
                                                this._iTotalThreads += iAllThreadsForList;
                                                this._iTotalPosts += iAllPostsForList;
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            );
        }
        //End - Run Statistics

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Site"></param>
        public void CreateAvailableWebsList(SPSite Site)
        {
            // With IncludeSubsites, the context web goes in first, then its descendants from depth
            // 1. The Site argument is used only to compare against the Sites entries.
            if (_IncludeSubsites)
            {
                _availableWebs.Add(SPContext.Current.Web);
                CreateAvailableWebsList(SPContext.Current.Site, SPContext.Current.Web, 1);
            }

            // then process the Sites array to get sub sites from it
            if (_sitesList != null && _sitesList.Length > 0)
            {
                // Entries are not deduplicated, so a URL listed twice is walked and counted twice.
                foreach (string url in _sitesList)
                {
                    try
                    {
                        // A bad URL throws from new SPSite; the exception is logged, rethrown, and
                        // stops the remaining entries.
                        SPSecurity.RunWithElevatedPrivileges(() =>
                            {
                                // The site and its web stay open while the web is in the list.
                                SPSite s = new SPSite(url);
                                // Recorded before any check, so Dispose releases it even when the
                                // entry is skipped.
                                _openedSites.Add(s);

                                // An entry in the current collection is skipped when
                                // IncludeSubsites is true; otherwise that collection's root web
                                // and its subtree are counted.
                                if (s.ID == Site.ID)
                                {
                                    if (!_IncludeSubsites)
                                    {
                                        SPWeb w = s.OpenWeb(s.RootWeb.ID);
                                        _availableWebs.Add(w);
                                        CreateAvailableWebsList(s, w, 1);
                                    }
                                }
                                else
                                {
                                    SPWeb w = s.OpenWeb(s.RootWeb.ID);
                                    _availableWebs.Add(w);
                                    CreateAvailableWebsList(s, w, 1);
                                }
                            }
                        );
                    }
                    catch (Exception ex)
                    {
                        BRILARIA.Core.ExceptionHandler.HandleException(ex);
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Site"></param>
        /// <param name="Web"></param>
        /// <param name="depth">d</param>
        public void CreateAvailableWebsList(SPSite Site, SPWeb Web, int depth)
        {
            // Example with MaxSiteDepth 2: the call at depth 1 adds the start web's children, each
            // child's call at depth 2 adds its own children, and calls at depth 3 return at once.
            if (depth > _maxSiteDepth)
                return;

            SPSecurity.RunWithElevatedPrivileges(() =>
                {
                    // The site stays open while its subwebs are in the list.
                    SPSite s = new SPSite(Site.ID);
                    // Each call that passes the depth check opens one more SPSite, so every web
                    // visited adds an entry released in Dispose.
                    _openedSites.Add(s);

                    // Only this handle is disposed at the end of the block; the subwebs enumerated
                    // from it stay in the list and are released in Dispose.
                    using (SPWeb w = s.OpenWeb(Web.ID))
                    {
                        SPWebCollection webs = w.Webs;
                        foreach (SPWeb web in webs)
                        {
                            _availableWebs.Add(web);
                            // The original Site, not the elevated copy, is passed down, so each
                            // level reopens the collection by its ID.
                            CreateAvailableWebsList(Site, web, depth + 1);
                        }
                    }
                }
            );
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override string LoadResource(string id)
        {
            // SharePoint calls this to resolve the Resources attribute keys into tool-pane text; a
            // key that is missing from the set yields null.
            return _resourceManager.GetString(id);
        }

        /// <summary>
        /// Releases every SPWeb gathered in the list but the context web, which belongs to the
        /// request, then the site collections opened for them, before base disposal.
        /// </summary>
        public override void Dispose()
        {
            if (_availableWebs != null)
            {
                foreach (SPWeb web in _availableWebs)
                {
                    if (web != SPContext.Current.Web)
                    {
                        web.Dispose();
                    }
                }
            }
            if (_openedSites != null)
            {
                foreach (SPSite site in _openedSites)
                {
                    site.Dispose();
                }
            }
            base.Dispose();
        }
    }
}
