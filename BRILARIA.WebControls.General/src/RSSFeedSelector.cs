/*
 * Shows a table of links built from a comma-separated list of URL and label pairs, and offers the
 * URL of the clicked link to connected web parts as one filter value. CreateChildControls turns
 * FilterItems into link buttons. A click stores that button's URL in _sSelectedURL. OnPreRender
 * saves the URL to view state, and OnLoad reads it back on the next postback. ParameterValues
 * hands the current URL to consumers through the connection that SetConnectionInterface provides.
 */
using System;
using System.Collections.ObjectModel;
using System.Resources;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.SharePoint.Security;
using Microsoft.SharePoint.WebPartPages;

namespace BRILARIA.WebControls.General
{
    public class RSSFeedSelector : Microsoft.SharePoint.WebPartPages.WebPart, ITransformableFilterValues
    {
        #region Variables

        /// <summary>
        /// URL of the last clicked link, empty until a click; it outlives a request only through
        /// the view state key "FeedURL".
        /// </summary>
        private string _sSelectedURL = string.Empty;

        private string _sFilterItems = string.Empty;

        private ResourceManager _resourceManager;

        #endregion

        #region Constructors

        public RSSFeedSelector()
        {
            this._resourceManager = new ResourceManager(
                    "BRILARIA.WebControls.General.Resources.RSSFeedSelector",
                    System.Reflection.Assembly.GetExecutingAssembly());

            // A new instance starts with the list stored under this resource key until a shared
            // personalized value replaces it.
            FilterItems = _resourceManager.GetString("FilterItems_DefaultValue");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Alternating URL and label entries separated by commas, for example "u1,Feed One,u2,Feed
        /// Two".
        /// </summary>
        [ResourcesAttribute("RSSFilterItems_PropertyName", "RSSFilterItems_ToolPaneCategory", "RSSFilterItems_PropertyDescription"), Personalizable(PersonalizationScope.Shared), WebBrowsable(true)]
        public string FilterItems
        {
            get
            {
                return this._sFilterItems;
            }
            set
            {
                this._sFilterItems = value;
            }
        }
        /// <summary>
        /// These three flags are all false, so consumers get exactly one URL or no value at all.
        /// </summary>
        public virtual bool AllowAllValue
        {
            [SharePointPermission(SecurityAction.LinkDemand, ObjectModel = true)]
            get
            {
                return false;
            }
        }
        public virtual bool AllowMultipleValues
        {
            [SharePointPermission(SecurityAction.LinkDemand, ObjectModel = true)]
            get
            {
                return false;
            }
        }
        public virtual bool AllowEmptyValue
        {
            [SharePointPermission(SecurityAction.LinkDemand, ObjectModel = true)]
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Fixed name under which consumers see the URL value.
        /// </summary>
        public virtual string ParameterName
        {
            [SharePointPermission(SecurityAction.LinkDemand, ObjectModel = true)]
            get
            {
                return "RSSFeedUrl";
            }
        }
        public virtual ReadOnlyCollection<string> ParameterValues
        {
            [SharePointPermission(SecurityAction.LinkDemand, ObjectModel = true)]
            get
            {
                // The selected URL, or no value before any link is clicked, since an empty value
                // is not allowed.
                string[] values = string.IsNullOrEmpty(_sSelectedURL) ? new string[0] : new string[] { _sSelectedURL };
                if (values != null)
                {
                    return new ReadOnlyCollection<string>(values);
                }
                return null;
            }
        }

        /// <summary>
        /// The part serves as its own filter provider, and several consumers may connect to it at
        /// once.
        /// </summary>
        [
            ConnectionProvider("RSS Feed Filter", "ITransformableFilterValues",
            AllowsMultipleConnections = true)
        ]
        public ITransformableFilterValues SetConnectionInterface()
        {
            return this;
        }

        #endregion

        #region Events

        protected override void OnLoad(EventArgs e)
        {
            // Only postbacks restore the URL, so a first visit shows no selection.
            if (Page.IsPostBack)
            {
                // If the key is missing this yields null, which ParameterValues treats the same as
                // empty.
                _sSelectedURL = (string)ViewState["FeedURL"];
            }

            base.OnLoad(e);
        }

        private void lbtnLinkButton_Command(object sender, CommandEventArgs e)
        {
            // The argument is the URL given to the button in CreateChildControls.
            _sSelectedURL = (string)e.CommandArgument;
        }

        #endregion

        #region Methods

        protected override void CreateChildControls()
        {
            try
            {
                string[] aryFeedItems = this._sFilterItems.Split(',');

                // For "u1,A,u2,B" the split gives 4 entries and 2 pairs, while an empty list gives
                // one empty entry and 0 pairs.
                int iNumTuples = aryFeedItems.GetLength(0) / 2;

                // An odd count such as "u1,A,u2" gives 1 pair but fails the evenness test, so no
                // table is added.
                if (iNumTuples > 0 && ((aryFeedItems.GetLength(0) % 2) == 0))
                {
                    Table controlTable = new Table();
                    TableRow tr;
                    TableCell td;
                    LinkButton lbtn;

                    for (int i = 0, j = 0; i < iNumTuples; ++i)
                    {
                        tr = new TableRow();
                        td = new TableCell();

                        lbtn = new LinkButton();
                        // j moves two steps per row, so even indexes are URLs and odd indexes are
                        // labels.
                        lbtn.CommandArgument = aryFeedItems[j++];
                        lbtn.Text = aryFeedItems[j++];
                        lbtn.CommandName = "FeedURL";
                        lbtn.Command += new CommandEventHandler(lbtnLinkButton_Command);

                        td.Controls.Add(lbtn);

                        tr.Controls.Add(td);

                        controlTable.Controls.Add(tr);
                    }

                    Controls.Add(controlTable);
                }
            }
            catch (Exception e)
            {
                // On any failure the table is replaced by a localized error message.
                Core.ExceptionHandler.HandleException(e);

                this.Controls.Add(Core.General.CreateErrorMessage(_resourceManager.GetString("Error_Message")));
            }

            base.CreateChildControls();
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Saved at pre-render so that a URL set by a click earlier in this request reaches the
            // next postback.
            ViewState["FeedURL"] = _sSelectedURL;

            base.OnPreRender(e);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Builds the table if the page lifecycle has not already done so.
            EnsureChildControls();

            // Send contents to browser
            base.RenderChildren(writer);
        }

        /// <summary>
        /// Resolves resource keys, such as those named in the attribute on FilterItems, from this
        /// part's resource set.
        /// </summary>
        public override string LoadResource(string id)
        {
            return _resourceManager.GetString(id);
        }

        #endregion
    }
}
