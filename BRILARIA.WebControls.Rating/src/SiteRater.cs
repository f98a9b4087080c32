/*
 * Renders a SharePoint web part that lets the current user rate the current site with a row of
 * unit images, and can also show the site's average rating as a second, read-only rater. On a
 * normal page request CreateChildControls builds a Rater from the part's shared settings and the
 * user's stored stats. It then emits span placeholders and inline script that create client-side
 * Rater objects from JSON. Clicking a unit issues an ASP.NET client callback: RaiseCallbackEvent
 * rebuilds the Rater, checks that rating is allowed and in range, and saves a list item through
 * MasterRatingsList. It then stores the rater's JSON in _CallbackResult for GetCallbackResult to
 * return. RatingStats reads the ratings list to find the user's latest rating and the average,
 * both scaled by the unit count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Runtime.InteropServices;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebPartPages;
using Microsoft.SharePoint.WebControls;
using System.Xml.Serialization;
using System.Resources;
using System.Globalization;
using Microsoft.Web.Script.Serialization;
using BRILARIA.MasterList;
using BRILARIA.Core;

namespace BRILARIA.WebControls.Rating
{
    /// <summary>
    /// Implements ICallbackEventHandler, so ASP.NET calls RaiseCallbackEvent and then
    /// GetCallbackResult on the same instance within one callback request; the result must be
    /// stored in a field by the first call to be read by the second.
    /// </summary>
    public class SiteRater : Microsoft.SharePoint.WebPartPages.WebPart, ICallbackEventHandler
    {
        /// <summary>
        /// Every default comes from the resource file. If a numeric or boolean resource is missing,
        /// Convert gives 0 or false instead of throwing; the unit sizes are CSS pixel values such
        /// as "17px", and a yes/no text that is not a boolean, such as "None", reads as false.
        /// </summary>
        public SiteRater()
        {
            // Kept in a field because LoadResource and the error path of CreateChildControls look
            // strings up through it long after construction.
            _resourceManager = new ResourceManager("BRILARIA.WebControls.Rating.Resources.SiteRater", System.Reflection.Assembly.GetExecutingAssembly());
            _ListName = _resourceManager.GetString("ReportListName_DefaultValue");
            // A missing or empty resource falls back to the literal list name, so construction
            // never leaves ReportListName empty.
            if (String.IsNullOrEmpty(_ListName))
            {
                ReportListName = "BRILARIA Master Ratings List";
            }
            Units = Convert.ToInt32(_resourceManager.GetString("Units_DefaultValue"), CultureInfo.InvariantCulture);
            // Only the numeric Value of the parsed Unit is kept, truncated to int, so "17.5px"
            // becomes 17.
            UnitWidth = (int)Unit.Parse(_resourceManager.GetString("UnitWidth_DefaultValue"), CultureInfo.InvariantCulture).Value;
            UnitHeight = (int)Unit.Parse(_resourceManager.GetString("UnitHeight_DefaultValue"), CultureInfo.InvariantCulture).Value;
            DefaultRating = Convert.ToInt32(_resourceManager.GetString("DefaultRating_DefaultValue"), CultureInfo.InvariantCulture);
            // Goes through the Hints setter, which splits the comma list; a null resource leaves
            // _Hints unset.
            Hints = _resourceManager.GetString("Hints_DefaultValue");
            TitleMessage = _resourceManager.GetString("TitleMessage_DefaultValue");
            RaterTitle = _resourceManager.GetString("RaterTitle_DefaultValue");
            AverageRaterTitle = _resourceManager.GetString("AverageRaterTitle_DefaultValue");
            SavingMessage = _resourceManager.GetString("SavingMessage_DefaultValue");
            AfterRatingMessage = _resourceManager.GetString("AfterRatingMessage_DefaultValue");
            ErrorMessage = _resourceManager.GetString("ErrorMessage_DefaultValue");
            IsRaterEnabled = Convert.ToBoolean(_resourceManager.GetString("IsRaterEnabled_DefaultValue"), CultureInfo.InvariantCulture);
            AllowMultipleRatings = Convert.ToBoolean(_resourceManager.GetString("AllowMultipleRatings_DefaultValue"), CultureInfo.InvariantCulture);
            // TryParse writes straight into the backing field and leaves it false when the text is
            // missing or not a boolean.
            Boolean.TryParse(_resourceManager.GetString("ShowOverallRating_DefaultValue"), out _ShowOverallRating);
        }
 
        /// <summary>
        /// The initial value is replaced in the constructor by the resource lookup.
        /// </summary>
        private string _ListName = "BRILARIA Master Ratings List";
        [ResourcesAttribute("ReportListName_FriendlyName", "ReportListName_Category", "ReportListName_Description")]
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        public string ReportListName
        {
            get { return _ListName; }
            set { _ListName = value; }
        }

        /// <summary>
        /// Number of rating units; also the upper bound RaiseCallbackEvent accepts and the factor
        /// RatingStats.GetStats uses to scale stored adjusted ratings.
        /// </summary>
        protected int _Units;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("Units_FriendlyName", "Units_Category", "Units_Description")]
        public int Units
        {
            get { return _Units; }
            set { _Units = value; }
        }

        /// <summary>
        /// Pixel width of one unit image, forwarded to the client script through RatingSettings;
        /// UnitHeight below works the same way.
        /// </summary>
        protected int _UnitWidth;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("UnitWidth_FriendlyName", "UnitWidth_Category", "UnitWidth_Description")]
        public int UnitWidth
        {
            get { return _UnitWidth; }
            set { _UnitWidth = value; }
        }

        protected int _UnitHeight;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("UnitHeight_FriendlyName", "UnitHeight_Category", "UnitHeight_Description")]
        public int UnitHeight
        {
            get { return _UnitHeight; }
            set { _UnitHeight = value; }
        }

        /// <summary>
        /// Only forwarded through RatingSettings; the server code never uses it to decide the
        /// enabled state or the accepted range.
        /// </summary>
        protected int _DefaultRating;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("DefaultRating_FriendlyName", "DefaultRating_Category", "DefaultRating_Description")]
        public int DefaultRating
        {
            get { return _DefaultRating; }
            set { _DefaultRating = value; }
        }

        /// <summary>
        /// Holds the split list; the Hints property exposes it as one comma-joined string.
        /// </summary>
        protected string[] _Hints;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("Hints_FriendlyName", "Hints_Category", "Hints_Description")]
        public string Hints
        {
            get { return String.Join(",", _Hints); }
            set
            {
                if (value != null)
                {
                    // RemoveEmptyEntries drops empty items but keeps spaces: "Poor,,Good, Great"
                    // gives "Poor", "Good" and " Great". A null value leaves the previous array in
                    // place.
                    _Hints = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
        }
        
        /// <summary>
        /// CreateChildControls wraps this in strong tags as raw HTML, so markup in the value is
        /// rendered rather than encoded.
        /// </summary>
        protected string _TitleMessage = String.Empty;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("TitleMessage_FriendlyName", "TitleMessage_Category", "TitleMessage_Description")]
        public string TitleMessage
        {
            get { return _TitleMessage; }
            set { _TitleMessage = value; }
        }

        /// <summary>
        /// Written unencoded into the divRater block, just before the span the rater fills.
        /// </summary>
        protected string _RaterTitle = String.Empty;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("RaterTitle_FriendlyName", "RaterTitle_Category", "RaterTitle_Description")]
        public string RaterTitle
        {
            get { return _RaterTitle; }
            set { _RaterTitle = value; }
        }

        protected string _AverageRaterTitle = String.Empty;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("AverageRaterTitle_FriendlyName", "AverageRaterTitle_Category", "AverageRaterTitle_Description")]
        public string AverageRaterTitle
        {
            get { return _AverageRaterTitle; }
            set { _AverageRaterTitle = value; }
        }

        /// <summary>
        /// This message and the next two are only forwarded to the client through RatingSettings;
        /// no server code here displays them.
        /// </summary>
        protected string _SavingMessage = String.Empty;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("SavingMessage_FriendlyName", "SavingMessage_Category", "SavingMessage_Description")]
        public string SavingMessage
        {
            get { return _SavingMessage; }
            set { _SavingMessage = value; }
        }

        protected string _AfterRatingMessage = String.Empty;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("AfterRatingMessage_FriendlyName", "AfterRatingMessage_Category", "AfterRatingMessage_Description")]
        public string AfterRatingMessage
        {
            get { return _AfterRatingMessage; }
            set { _AfterRatingMessage = value; }
        }

        protected string _ErrorMessage = String.Empty;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("ErrorMessage_FriendlyName", "ErrorMessage_Category", "ErrorMessage_Description")]
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
        }

        /// <summary>
        /// Set to the rater's JSON after a successful save in RaiseCallbackEvent; stays empty when
        /// that call fails.
        /// </summary>
        protected string _CallbackResult = String.Empty;

        /// <summary>
        /// Image URLs have no leading slash and pass unchanged through RatingSettings into the
        /// client script. The two AfterRated images replace the rated images on the read-only
        /// average rater.
        /// </summary>
        protected string _AfterRatedHalfImgUrl = "_layouts/BRILARIA/Images/starAfterRatedHalf.gif";
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("AfterRatedHalfImgUrl_FriendlyName", "AfterRatedHalfImgUrl_Category", "AfterRatedHalfImgUrl_Description")]
        public string AfterRatedHalfImgUrl
        {
            get { return _AfterRatedHalfImgUrl; }
            set { _AfterRatedHalfImgUrl = value; }
        }

        protected string _AfterRatedImgUrl = "_layouts/BRILARIA/Images/starAfterRated.gif";
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("AfterRatedImgUrl_FriendlyName", "AfterRatedImgUrl_Category", "AfterRatedImgUrl_Description")]
        public string AfterRatedImgUrl
        {
            get { return _AfterRatedImgUrl; }
            set { _AfterRatedImgUrl = value; }
        }

        protected string _UnratedUnitImgUrl = "_layouts/BRILARIA/Images/starEmpty.gif";
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("UnratedUnitImgUrl_FriendlyName", "UnratedUnitImgUrl_Category", "UnratedUnitImgUrl_Description")]
        public string UnratedUnitImgUrl
        {
            get { return _UnratedUnitImgUrl; }
            set { _UnratedUnitImgUrl = value; }
        }

        protected string _RatedHalfUnitImgUrl = "_layouts/BRILARIA/Images/starRatedHalf.gif";
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("RatedHalfUnitImgUrl_FriendlyName", "RatedHalfUnitImgUrl_Category", "RatedHalfUnitImgUrl_Description")]
        public string RatedHalfUnitImgUrl
        {
            get { return _RatedHalfUnitImgUrl; }
            set { _RatedHalfUnitImgUrl = value; }
        }

        protected string _RatedUnitImgUrl = "_layouts/BRILARIA/Images/starRated.gif";
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("RatedUnitImgUrl_FriendlyName", "RatedUnitImgUrl_Category", "RatedUnitImgUrl_Description")]
        public string RatedUnitImgUrl
        {
            get { return _RatedUnitImgUrl; }
            set { _RatedUnitImgUrl = value; }
        }

        protected string _HoverUnitImgUrl = "_layouts/BRILARIA/Images/starHover.gif";
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("HoverUnitImgUrl_FriendlyName", "HoverUnitImgUrl_Category", "HoverUnitImgUrl_Description")]
        public string HoverUnitImgUrl
        {
            get { return _HoverUnitImgUrl; }
            set { _HoverUnitImgUrl = value; }
        }

        /// <summary>
        /// When false, a user with a stored rating gets a disabled rater, and RaiseCallbackEvent
        /// loads stats so it can enforce the same check.
        /// </summary>
        protected bool _AllowMultipleRatings;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("AllowMultipleRatings_FriendlyName", "AllowMultipleRatings_Category", "AllowMultipleRatings_Description")]
        public bool AllowMultipleRatings
        {
            get { return _AllowMultipleRatings; }
            set { _AllowMultipleRatings = value; }
        }

        /// <summary>
        /// Turns on the average rater and makes GetRatingsSettings set ParentRaterID to that
        /// rater's ID.
        /// </summary>
        protected bool _ShowOverallRating;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("ShowOverallRating_FriendlyName", "ShowOverallRating_Category", "ShowOverallRating_Description")]
        public bool ShowOverallRating
        {
            get { return _ShowOverallRating; }
            set { _ShowOverallRating = value; }
        }

        /// <summary>
        /// Starting enabled state for every user; SetupRater can still turn it off for a user who
        /// has already rated.
        /// </summary>
        protected bool _IsEnabled;
        [WebBrowsable(true)]
        [System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.Shared)]
        [ResourcesAttribute("IsRaterEnabled_FriendlyName", "IsRaterEnabled_Category", "IsRaterEnabled_Description")]
        public bool IsRaterEnabled
        {
            get { return _IsEnabled; }
            set { _IsEnabled = value; }
        }

        /// <summary>
        /// _Rater is rebuilt on every request, in CreateChildControls for page loads and in
        /// RaiseCallbackEvent for callbacks; _AverageRater is set only when the overall rating is
        /// shown.
        /// </summary>
        private Rater _Rater;
        private Rater _AverageRater;
 
        private ResourceManager _resourceManager;
        
        /// <summary>
        /// Builds markup only on non-callback requests; on a callback no child controls are added
        /// and the work happens in RaiseCallbackEvent.
        /// </summary>
        protected override void CreateChildControls()
        {
            try
            {
                SPWeb web;
                web = SPContext.Current.Web;
                if (web != null)
                {
                    if (!this.Page.IsCallback)
                    {
                        // Loads stats so SetupRater can disable the rater after a prior rating.
                        // With ClientID "ctl00_wp1" the ID is "raterctl00_wp1", which is also the
                        // JavaScript variable CreateClientScript declares.
                        _Rater = SetupRater("rater" + this.ClientID, web, true);

                        Literal litTitle;
                        Literal litStart;
                        Literal litRater;

                        //Setup Title 
                        HtmlGenericControl divTitle = new HtmlGenericControl("div");
                        divTitle.ID = "divTitle" + _Rater.RaterID;
                        divTitle.InnerHtml = "<strong>" + _TitleMessage + "</strong><br /><br />";
                        this.Controls.Add(divTitle);

                        //Setup Rating Controls
                        litRater = new Literal();
                        // The empty span carrying the rater's ID is the element the client-side
                        // Rater fills, so it has to be in the page before the inline script runs.
                        litRater.Text = String.Format(CultureInfo.InvariantCulture,
                                                        "<div id=\"divRater\">{0}<br /><span id=\"{1}\"></span></div>",
                                                        _RaterTitle,
                                                        _Rater.RaterID);

                        litStart = new Literal();
                        // rater.js is placed first in litStart because the inline scripts appended
                        // after it call its Rater constructor.
                        litStart.Text = @"<script src=""/_layouts/BRILARIA/Scripts/rater.js"" type=""text/javascript""></script>" + Environment.NewLine;
                        
                        if (_ShowOverallRating)
                        {
                            // SetupAverageRater copies the stats just loaded into _Rater, so
                            // _Rater must be set up first.
                            _AverageRater = SetupAverageRater(web, _Rater);

                            litTitle = new Literal();
                            litTitle.Text = String.Format(CultureInfo.InvariantCulture,
                                                            "{0}<br /><span id=\"{1}\"></span><br /><br />", _AverageRaterTitle, _AverageRater.RaterID);

                            // The average rater's span goes inside divTitle, so it renders above
                            // the user's own rater.
                            divTitle.Controls.Add(litTitle);

                            // The average rater's script is appended before the user's rater
                            // script, and both follow the rater.js include in the same literal.
                            litStart.Text += @"<script type=""text/javascript"" language=""JavaScript"">" + _AverageRater.CreateClientScript() + @"</script>" + Environment.NewLine;
                        }

                        litStart.Text += @"<script type=""text/javascript"" language=""JavaScript"">" + _Rater.CreateClientScript() + @"</script>" + Environment.NewLine;
                        
                        // Adding litRater before litStart keeps both span placeholders ahead of
                        // the scripts in the output.
                        this.Controls.Add(litRater);
                        
                        this.Controls.Add(litStart);

                        //Implement Callback
                        if (!this.Page.ClientScript.IsClientScriptIncludeRegistered("prototypeScript"))
                        {
                            // Registered under a fixed key only if absent, so several raters on
                            // one page share a single prototype.js include.
                            this.Page.ClientScript.RegisterClientScriptInclude("prototypeScript", @"/_layouts/BRILARIA/Scripts/prototype.js");
                        }
                        // Arguments: this control as the callback target, the expression
                        // "raterctl00_wp1.rateItem()" whose value becomes the event argument, the
                        // completion handler name, a null context, the error handler name, and
                        // asynchronous mode.
                        this.Page.ClientScript.GetCallbackEventReference(
                            this,
                            _Rater.GetJSRatingCallBackMethod(false),
                            this._Rater.GetJSOnCallbackCompleteMethod(true),
                            null,
                            _Rater.GetJSOnCallbackErrorMethod(true),
                            true);
                    }
                }
                else
                { throw new Exception("Unable to get context to the current web."); }
            }
            catch (Exception ex)
            {
                // Errors are logged and replaced by a generic message from the Error_Message
                // resource, which is a different key from the ErrorMessage property sent to the
                // client.
                BRILARIA.Core.ExceptionHandler.HandleException(ex);
                this.Controls.Add(Core.General.CreateErrorMessage(_resourceManager.GetString("Error_Message")));
            }
        }
    
        /// <summary>
        /// Combines the part's settings with stored or empty stats and applies the per-user rules.
        /// When CheckStats is false the new RatingStats keeps CurrentRating at -1, so the
        /// repeat-rating check below never disables the rater.
        /// </summary>
        private Rater SetupRater(string RaterID, SPWeb Web, bool CheckStats)
        {
            Rater rater;
            RatingStats stats;
            RatingSettings settings = GetRatingsSettings();

            //Load Stats only if requested
            if (CheckStats)
            { stats = GetRatingStats(Web, settings.Units); }
            else
            { stats = new RatingStats(); }

            rater = new Rater(RaterID, stats, settings);

            // -1 means no stored rating for this user and any value from 0 up means one exists.
            // Example: stored adjusted rating 0.6 with 5 units gives 3.0, so without multiple
            // ratings the rater is disabled.
            if (!_AllowMultipleRatings && rater.RatingStats.CurrentRating >= 0)
            { rater.RatingSettings.IsEnabled = false; }

            if (rater.RatingSettings.IsEnabled)
            {
                // The callback reference is a script call string given to the client so a click
                // can post the rating; a disabled rater gets none.
                rater.RatingSettings.CallbackFunction = this.Page.ClientScript.GetCallbackEventReference(
                    this,
                    rater.GetJSRatingCallBackMethod(false),
                    rater.GetJSOnCallbackCompleteMethod(true),
                    null,
                    rater.GetJSOnCallbackErrorMethod(true),
                    true);
            }

            return rater;
        }

        /// <summary>
        /// Builds the read-only average display. Its ID is the ParentRaterID that
        /// GetRatingsSettings set on the user's rater, so this is only meaningful when
        /// ShowOverallRating is true.
        /// </summary>
        private Rater SetupAverageRater(SPWeb Web, Rater rater)
        {
            // CheckStats is false because the stats are copied from the user's rater below instead
            // of read again.
            Rater ar = SetupRater(rater.RatingSettings.ParentRaterID, Web, false);
            ar.RatingSettings.ParentRaterID = String.Empty;

            ar.RatingStats.AverageRating = rater.RatingStats.AverageRating;
            // CurrentRating also takes the average, so the filled units show the average, for
            // example 3.4 of 5.
            ar.RatingStats.CurrentRating = rater.RatingStats.AverageRating;
            ar.RatingStats.TotalRatings = rater.RatingStats.TotalRatings;

            // Rated images are swapped for the AfterRated set, so the average is drawn with
            // different images from an active rating.
            ar.RatingSettings.RatedHalfUnitImgUrl = ar.RatingSettings.AfterRatedHalfImgUrl;
            ar.RatingSettings.RatedUnitImgUrl = ar.RatingSettings.AfterRatedImgUrl;

            // Set last so the average stays read-only whatever IsRaterEnabled or the user's
            // history says.
            ar.RatingSettings.IsEnabled = false;

            return ar;
        }

        /// <summary>
        /// Stats are keyed by the site collection ID and this web's ID as the rated entity, for the
        /// current user; CurrentMaxRating is the unit count used for scaling.
        /// </summary>
        private static RatingStats GetRatingStats(SPWeb Web, int CurrentMaxRating)
        {
            return new RatingStats(Web.Site.ID, Web.ID, Web.CurrentUser, CurrentMaxRating);
        }

        /// <summary>
        /// Returns a new RatingSettings on every call, so changing one rater's settings never
        /// reaches another; only the Hints array is shared by reference.
        /// </summary>
        private RatingSettings GetRatingsSettings()
        {
            RatingSettings settings = new RatingSettings();

            settings.AllowMultipleRatings = _AllowMultipleRatings;
            settings.DefaultRating = _DefaultRating;
            settings.SavingMessage = _SavingMessage;
            settings.ErrorMessage = _ErrorMessage;
            settings.AfterRatingMessage = _AfterRatingMessage;

            if (_ShowOverallRating)
            {
                // Otherwise ParentRaterID keeps whatever RatingSettings starts with.
                settings.ParentRaterID = "overallRater" + this.ClientID;
            }

            settings.Units = _Units;
            settings.UnitWidth = _UnitWidth;
            settings.UnitHeight = _UnitHeight;

            settings.AfterRatedHalfImgUrl = _AfterRatedHalfImgUrl;
            settings.AfterRatedImgUrl = _AfterRatedImgUrl;
            settings.UnratedUnitImgUrl = _UnratedUnitImgUrl;
            settings.RatedHalfUnitImgUrl = _RatedHalfUnitImgUrl;
            settings.RatedUnitImgUrl = _RatedUnitImgUrl;
            settings.HoverUnitImgUrl = _HoverUnitImgUrl;

            settings.IsEnabled = _IsEnabled;

            settings.Hints = _Hints;

            return settings;
        }

        /// <summary>
        /// Resolves the keys named in the ResourcesAttribute entries through the same resource file
        /// that supplies the defaults.
        /// </summary>
        public override string LoadResource(string id)
        { return _resourceManager.GetString(id); }

        /// <summary>
        /// Returns an empty string when RaiseCallbackEvent failed.
        /// </summary>
        public string GetCallbackResult()
        { return _CallbackResult; }

        /// <summary>
        /// Handles one client callback whose argument is the chosen rating as an integer string.
        /// Every failure, including a bad number or a disabled rater, is logged and swallowed,
        /// leaving _CallbackResult empty.
        /// </summary>
        public void RaiseCallbackEvent(string eventArgument)
        {
            SPWeb web = null;
            int RatingToSave = 0;
            
            try
            {
                web = SPControl.GetContextWeb(Context);

                // Non-integer text such as "3.5" throws here, and the catch below turns it into an
                // empty result.
                RatingToSave = Int32.Parse(eventArgument, CultureInfo.InvariantCulture);
                // Stats are loaded only when repeat ratings are forbidden, because only then does
                // SetupRater need the user's prior rating.
                _Rater = SetupRater("rater" + this.ClientID, web, !_AllowMultipleRatings);
                if (!_Rater.RatingSettings.IsEnabled)
                { throw new InvalidOperationException("Rating is not enabled for the current user."); }
                // The accepted range is 0 through Units inclusive: with 5 units, 0 and 5 pass and
                // 6 is rejected.
                if (RatingToSave < 0 || RatingToSave > _Rater.RatingSettings.Units)
                { throw new ArgumentOutOfRangeException("eventArgument"); }
                _Rater.RatingSettings.CallbackFunction = Page.ClientScript.GetCallbackEventReference(
                                                                                                    this,
                                                                                                    _Rater.GetJSRatingCallBackMethod(false),
                                                                                                    _Rater.GetJSOnCallbackCompleteMethod(true),
                                                                                                    null,
                                                                                                    _Rater.GetJSOnCallbackErrorMethod(true),
                                                                                                    true);
                // Save writes the list item and then refreshes _Rater's own stats, so the JSON
                // below carries the new count and average.
                _Rater.Save(RatingToSave, web);
                // Serializes the whole rater, stats and settings included; ASP.NET passes this
                // string to the client completion handler.
                _CallbackResult = _Rater.ToJSON();
            }
            catch (Exception ex)
            { BRILARIA.Core.ExceptionHandler.HandleException(ex); }
        }

    }

    #region Internal Objects

    /// <summary>
    /// Server-side model of one rating widget: an ID, stats and settings. The ID is also the name
    /// of the JavaScript variable the generated script declares, and the GetJS methods build calls
    /// on that variable.
    /// </summary>
    [Serializable]
    internal class Rater
    {
        public Rater()
        { }
        
        public Rater(string RaterID, RatingStats RatingStats, RatingSettings RatingSettings)
        {
            this._RaterID = RaterID;
            this._RatingStats = RatingStats;
            this._RatingSettings = RatingSettings;
        }
        
        protected RatingStats _RatingStats;
        protected RatingSettings _RatingSettings;
        
        protected string _RaterID = string.Empty;
        public string RaterID
        { get { return _RaterID; } }

        public RatingStats RatingStats
        {
            get { return _RatingStats; }
            set { _RatingStats = value; }
        }

        /// <summary>
        /// Get-only, but the returned object is mutable; SetupRater and SetupAverageRater change
        /// its fields in place.
        /// </summary>
        public RatingSettings RatingSettings
        { get { return _RatingSettings; } }

        /// <summary>
        /// With ID "raterctl00_wp1" this yields var raterctl00_wp1 = new Rater("raterctl00_wp1",
        /// {stats}, {settings});, so the ID must be a valid JavaScript identifier and unique on the
        /// page.
        /// </summary>
        public string CreateClientScript()
        {
            return String.Format(CultureInfo.InvariantCulture,
                                                                              "var {0} = new Rater(\"{0}\", {1}, {2});",
                                                                              _RaterID,
                                                                              _RatingStats.ToJSON(),
                                                                              _RatingSettings.ToJSON());
        }

        /// <summary>
        /// MethodName is passed by ref, so the caller's local is rewritten too; each public caller
        /// uses a fresh local. NameOnly false gives "raterX.rateItem()", true gives
        /// "raterX.rateItem".
        /// </summary>
        private string GetJSMethod(ref string MethodName, bool NameOnly)
        {
            if (!NameOnly)
            { MethodName += "()"; }

            MethodName = _RaterID + "." + MethodName;

            return MethodName;
        }

        public string GetJSOnCallbackCompleteMethod(bool NameOnly)
        {
            string MethodName = "onCallbackComplete";
            return GetJSMethod(ref MethodName, NameOnly);
        }

        public string GetJSOnCallbackErrorMethod(bool NameOnly)
        {
            string MethodName = "onCallbackError";
            return GetJSMethod(ref MethodName, NameOnly);
        }

        public string GetJSRatingCallBackMethod(bool NameOnly)
        {
            string MethodName = "rateItem";
            return GetJSMethod(ref MethodName, NameOnly);
        }

        public string ToJSON()
        {
            return JavaScriptObjectSerializer.Serialize(this);
        }

        /// <summary>
        /// Records one rating for the current web by the current user, then refreshes this rater's
        /// in-memory stats.
        /// </summary>
        public void Save(int Rating, SPWeb Web)
        {
            MasterRatingsListItem newRating = new MasterRatingsListItem(Web.Site.ID, _RatingSettings.Units);
            newRating.EntityActive = true;
            newRating.EntityDisplayName = Web.Title;
            newRating.EntityID = Web.ID;
            newRating.EntityTypeID = MELEntityType.Site; 
            newRating.EntityURL = Web.Url;
            // A root web's parent is its site collection: the collection URL is both the parent
            // name and URL, and ParentWebID is the web's own ID. A subsite's parent is its parent
            // web.
            if (Web.IsRootWeb)
            {
                newRating.ParentEntityDisplayName = Web.Site.Url;
                newRating.ParentEntityID = Web.Site.ID;
                newRating.ParentEntityTypeID = MELEntityType.SiteCollection;
                newRating.ParentEntityURL = Web.Site.Url;
                newRating.ParentWebID = Web.ID;
            }
            else
            {
                newRating.ParentEntityDisplayName = Web.ParentWeb.Title;
                newRating.ParentEntityID = Web.ParentWeb.ID;
                newRating.ParentEntityTypeID = MELEntityType.Site;
                newRating.ParentEntityURL = Web.ParentWeb.Url;
                newRating.ParentWebID = Web.ParentWeb.ID;
            }
            // Stores the raw rating, 0 to Units; GetStats later reads the EntityAdjRating column
            // instead.
            newRating.EntityRating = Rating;
            newRating.SiteID = Web.Site.ID;
            newRating.User = Web.CurrentUser;
            newRating.UserDisplayName = Web.CurrentUser.Name;
            newRating.WebID = Web.ID;

            MasterRatingsList.Save(newRating);
            // RatingStats here resolves to this rater's property, so GetStats updates _RatingStats
            // in place rather than creating new stats.
            RatingStats.GetStats(Web.Site.ID, Web.ID, Web.CurrentUser, _RatingSettings.Units);
        }
    }

    /// <summary>
    /// Aggregates one entity's ratings: the count, the average and the current user's latest
    /// rating, the last two scaled from stored adjusted ratings by the unit count.
    /// </summary>
    [Serializable]
    internal class RatingStats
    {
        /// <summary>
        /// Leaves CurrentRating at -1 and the other values at 0, which reads as no ratings loaded.
        /// </summary>
        public RatingStats()
        { }
        
        public RatingStats(Guid SiteID, Guid EntityID, SPUser User, int CurrentMaxRating)
        {
            GetStats(SiteID, EntityID, User, CurrentMaxRating);
        }

        protected int _TotalRatings;
        /// <summary>
        /// Only _CurrentRating starts at -1, _AverageRating starts at 0. SetupRater treats -1 as
        /// not yet rated.
        /// </summary>
        protected decimal _AverageRating, _CurrentRating = -1;
        
        public decimal CurrentRating
        {
            get { return _CurrentRating; }
            set { _CurrentRating = value; }
        }

        public int TotalRatings
        {
            get { return _TotalRatings; }
            set { _TotalRatings = value; }
        }

        public decimal AverageRating
        {
            get { return _AverageRating; }
            set { _AverageRating = value; }
        }

        public string ToJSON()
        {
            return JavaScriptObjectSerializer.Serialize(this);
        }

        /// <summary>
        /// An exception is logged and swallowed, leaving fields at their earlier values; a null or
        /// empty item collection also leaves them unchanged.
        /// </summary>
        public void GetStats(Guid SiteID, Guid EntityID, SPUser User, int CurrentMaxRating)
        {
            try
            {
                SPListItemCollection items = MasterRatingsList.GetItems(SiteID, EntityID);

                if (items != null && items.Count > 0)
                {
                    DataTable dt = items.GetDataTable();
                    _TotalRatings = items.Count;
                    // Selects rows whose UserInfo equals the user's name, with single quotes
                    // doubled for DataTable filter syntax: O'Hara becomes 'O''Hara'. A null name
                    // is compared as the empty string.
                    DataRow[] CurUserRows = dt.Select(String.Format(CultureInfo.InvariantCulture, "{0} = '{1}'", "UserInfo", (User.Name ?? String.Empty).Replace("'", "''")));
                    // The last matching row counts as the user's current rating; a null adjusted
                    // rating there leaves CurrentRating unchanged.
                    if (CurUserRows != null && CurUserRows.Length > 0 && !CurUserRows[CurUserRows.Length - 1].IsNull("EntityAdjRating"))
                    {
                        // Example: stored adjusted rating 0.6 with 5 units gives 3.0.
                        _CurrentRating = (Convert.ToDecimal(CurUserRows[CurUserRows.Length - 1]["EntityAdjRating"], CultureInfo.InvariantCulture) * Convert.ToDecimal(CurrentMaxRating, CultureInfo.InvariantCulture));
                    }
                    // AVG runs over EntityAdjRating for all rows and is scaled the same way:
                    // values 0.4 and 0.6 average 0.5, which with 5 units gives 2.5.
                    _AverageRating = (Convert.ToDecimal(CurrentMaxRating, CultureInfo.InvariantCulture) * Convert.ToDecimal(dt.Compute(String.Format(CultureInfo.InvariantCulture, "AVG({0})", "EntityAdjRating"), String.Empty), CultureInfo.InvariantCulture));
                }
            }
            catch (Exception ex)
            { BRILARIA.Core.ExceptionHandler.HandleException(ex); }
        }
    }

    #endregion
}
