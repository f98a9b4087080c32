/*
 * A SharePoint web part that ranks rated items found under the current site. CreateChildControls
 * first walks the current site and the sub-sites the user can see, down to MaxSiteDepth, and
 * stores their IDs in _FilterWebs. BuildQuery then turns those IDs into a CAML Where clause, so
 * the walk must run before the query is built. The matching ratings rows are averaged per
 * EntityID, sorted from highest to lowest, and the first MaxDisplayItems are shown as numbered
 * links with star images. Any exception is passed to ExceptionHandler, and a localized error
 * message is shown in place of the rest of the output.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Specialized;
using System.Data;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.Collections;
using System.Text;

using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.WebPartPages;

using BRILARIA.MasterList;
using BRILARIA.Core;

namespace BRILARIA.WebControls.Rating
{
	/// <summary>
	/// Top rated sites web part. 
	/// This web part will display the top rated sites based on content ratings collected from site visitors.
	/// </summary>
	public  class TopRatedSites : Microsoft.SharePoint.WebPartPages.WebPart 
	{
		private ResourceManager _resourceManager;
		protected string _NumberImageUrl = "/_layouts/BRILARIA/Images/calnav.gif";
		protected int _MaxDisplayItems;
		protected string _ListName = string.Empty;
		protected int _MaxSiteDepth;
		protected int _MaxRating;
		protected string _RatedUnitImgUrl = "_layouts/BRILARIA/Images/starAfterRated.gif";
		protected string _RatedHalfUnitImgUrl = "_layouts/BRILARIA/Images/starAfterRatedHalf.gif";
		protected string _EmptyUnitImgUrl = "_layouts/BRILARIA/Images/starEmpty.gif";
		protected int _SubWebCount;

		/// <summary>
		/// Site IDs to match in the ratings query. GetSubWebIDs fills it and BuildQuery reads it;
		/// after a walk it always holds at least the starting site's ID.
		/// </summary>
		protected StringCollection _FilterWebs = new StringCollection();
		/// <summary>
		/// Width of the rank column; the int converts to a pixel Unit.
		/// </summary>
		int _numberCellWidth = 15;

		#region Custom Properties
		[WebBrowsable(true),
		Personalizable(PersonalizationScope.Shared),
		Resources("ReportListName_FriendlyName", "ReportListName_Category", "ReportListName_Description")]
		public string ReportListName
		{
			get { return _ListName; }
			set { _ListName = value; }
		}

		/// <summary>
		/// Controls how far the walk goes: the walk starts at depth 1 and lists children only while
		/// the depth is at most this value, so 0 keeps just the current site.
		/// </summary>
		[WebBrowsable(true),
		Personalizable(PersonalizationScope.Shared),
		Resources("MaxSiteDepth_FriendlyName", "MaxSiteDepth_Category", "MaxSiteDepth_Description")]
		public int MaxSiteDepth
		{
			get { return _MaxSiteDepth; }
			set { _MaxSiteDepth = value; }
		}

		/// <summary>
		/// The number of ranked rows to render. Entities beyond this count are averaged and sorted
		/// but get no output.
		/// </summary>
		[WebBrowsable(true),
		Personalizable(PersonalizationScope.Shared),
		Resources("MaxDisplayItems_FriendlyName", "MaxDisplayItems_Category", "MaxDisplayItems_Description")]
		public int MaxDisplayItems
		{
			get { return _MaxDisplayItems; }
			set { _MaxDisplayItems = value; }
		}

		/// <summary>
		/// Used both as the number of star images per row and as the multiplier that turns an
		/// entity's average into a star count.
		/// </summary>
		[WebBrowsable(true),
		Personalizable(PersonalizationScope.Shared),
		Resources("MaxRating_FriendlyName", "MaxRating_Category", "MaxRating_Description")]
		public int MaxRating
		{
			get { return _MaxRating; }
			set { _MaxRating = value; }
		}

		[WebBrowsable(true),
		Personalizable(PersonalizationScope.Shared),
		Resources("NumberImgUrl_FriendlyName", "NumberImgUrl_Category", "NumberImgUrl_Description")]
		public string NumberImgUrl
		{
			get { return _NumberImageUrl; }
			set { _NumberImageUrl = value; }
		}

		[WebBrowsable(true),
		Personalizable(PersonalizationScope.Shared),
		Resources("RatedUnitImgUrl_FriendlyName", "RatedUnitImgUrl_Category", "RatedUnitImgUrl_Description")]
		public string RatedUnitImgUrl
		{
			get { return _RatedUnitImgUrl; }
			set { _RatedUnitImgUrl = value; }
		}

		[WebBrowsable(true),
		Personalizable(PersonalizationScope.Shared),
		Resources("RatedHalfUnitImgUrl_FriendlyName", "RatedHalfUnitImgUrl_Category", "RatedHalfUnitImgUrl_Description")]
		public string RatedHalfUnitImgUrl
		{
			get { return _RatedHalfUnitImgUrl; }
			set { _RatedHalfUnitImgUrl = value; }
		}

		[WebBrowsable(true),
		Personalizable(PersonalizationScope.Shared),
		Resources("EmptyUnitImgUrl_FriendlyName", "EmptyUnitImgUrl_Category", "EmptyUnitImgUrl_Description")]
		public string EmptyUnitImgUrl
		{
			get { return _EmptyUnitImgUrl; }
			set { _EmptyUnitImgUrl = value; }
		}

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public TopRatedSites()
			: base()
		{
			// The defaults below and LoadResource both read this resource set.
			_resourceManager = new ResourceManager("BRILARIA.WebControls.Rating.Resources.TopRatedSites", Assembly.GetExecutingAssembly());

			//Read default values for user editable properties
			_ListName = _resourceManager.GetString("ReportListName_DefaultValue");
			if (String.IsNullOrEmpty(_ListName))
			{
				ReportListName = "BRILARIA Master Ratings List";
			}

			// Convert.ToInt32 returns 0 for a missing (null) resource string and throws
			// FormatException for text that isn't a number; nothing in the constructor catches
			// that exception.
			MaxDisplayItems = Convert.ToInt32(_resourceManager.GetString("MaxDisplayItems_DefaultValue"), CultureInfo.InvariantCulture);
			MaxSiteDepth = Convert.ToInt32(_resourceManager.GetString("MaxSiteDepth_DefaultValue"), CultureInfo.InvariantCulture);
			MaxRating = Convert.ToInt32(_resourceManager.GetString("MaxRating_DefaultValue"), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Locate all sub sites.
		/// </summary>
		/// <param name="Web">The current site.</param>
		/// <param name="Depth">The current level of recursion below the starting site.</param>
		private void GetSubWebIDs(SPWeb Web, int Depth)
		{
			string webID = string.Empty;
			// Each sub-site's ID is added in the loop and again here at the start of its recursive
			// call, so it appears twice; repeated Eq terms inside Or don't change which items
			// match.
			this._FilterWebs.Add(Web.ID.ToString());
			// Trace with MaxSiteDepth 2: the top site (depth 1) lists its children, the children
			// (depth 2) list the grandchildren, and the grandchildren (depth 3) are added but not
			// expanded.
			if (Depth <= this._MaxSiteDepth)
			{
				SPWebCollection spwebCollection = Web.GetSubwebsForCurrentUser();
				// Overwritten on every call, so it ends up holding the count of the most recently
				// listed collection.
				this._SubWebCount = spwebCollection.Count;
				foreach (SPWeb web in spwebCollection)
				{
					webID = web.ID.ToString();
					//Filter collection to only include certain sites
					this._FilterWebs.Add(webID);
					//Recurse to next level
					this.GetSubWebIDs(web, (Depth + 1));
					if (web != null)
					{
						// Each child web is disposed only after its whole subtree has been walked.
						web.Dispose();
					}
				}
			}
		}
		
		/// <summary>
		/// Build the query object.
		/// </summary>
		/// <returns>The query object.</returns>
		private SPQuery BuildQuery()
		{
			SPQuery query = new SPQuery();
			StringBuilder queryBuilder = new StringBuilder();
			StringBuilder orBuilder = new StringBuilder();
			string cond = string.Empty;
			int orCount;
			int elementCount = 0;
			orCount = this._FilterWebs.Count;
			// CAML Or takes exactly two operands, so N conditions need N-1 opening tags. Each
			// condition from the second on closes one. With IDs A, B, C this gives Or(Or(A,B),C);
			// with one ID there is no Or, only the single Eq.
			for (int orIndex = 1; orIndex < orCount; orIndex++)
			{
				orBuilder.Append("<Or>");
			}
			foreach (string WebID in this._FilterWebs)
			{
				cond = BuildFieldRefElement("WebID", WebID);
				orBuilder.Append(cond);
				elementCount++;
				if (elementCount >= 2)
				{
					orBuilder.Append("</Or>");
				}
			}

			queryBuilder.Append("<Where>");
			queryBuilder.Append(orBuilder.ToString());
			queryBuilder.Append("</Where>");
			query.Query = queryBuilder.ToString();
			return query;
		}

		/// <summary>
		/// Build an equality element of the query.
		/// </summary>
		/// <param name="Field">Field to add to the query.</param>
		/// <param name="Value">Value to add to the query.</param>
		private static string BuildFieldRefElement(string Field, string Value)
		{
			// Field and value are inserted without XML escaping. Here the value is always a GUID
			// string taken from SPWeb.ID.
			StringBuilder qBuilder = new StringBuilder();
			qBuilder.Append("<Eq>");
			qBuilder.Append("<FieldRef Name='");
			qBuilder.Append(Field);
			qBuilder.Append("' />");
			qBuilder.Append("<Value Type='Text'>");
			qBuilder.Append(Value);
			qBuilder.Append("</Value>");
			qBuilder.Append("</Eq>");

			return qBuilder.ToString();
		}
		
		/// <summary>
		/// Query the Ratings List..
		/// </summary>
		/// <returns>The collection of list items that fit the query.</returns>
		private SPListItemCollection GetRatingsItems(Guid SiteID)
		{
			SPListItemCollection listItemCollection;
			SPList refList = MasterRatingsList.GetList(SiteID, this._ListName);
			// Limits the list to items whose WebID matches a site collected by GetSubWebIDs.
			SPQuery query = this.BuildQuery();
			listItemCollection = refList.GetItems(query);
			return listItemCollection;
		}

		/// <summary>
		/// Creates any child controls to be rendered.
		/// </summary>
		protected override void CreateChildControls()
		{
			try
			{

				SPWeb topWeb = SPControl.GetContextWeb(Context);
				// Must run before GetRatingsItems, because BuildQuery reads the IDs this call
				// collects.
				this.GetSubWebIDs(topWeb, 1);
				SPListItemCollection listItemCollection = this.GetRatingsItems(topWeb.Site.ID);

				Table outputTable = new Table();
				outputTable.BorderWidth = 0;
				outputTable.Width = System.Web.UI.WebControls.Unit.Percentage(95);
				outputTable.CssClass = "ms-summarycustombody";
				// The table is added before any data is read, so an empty result renders as an
				// empty table.
				this.Controls.Add(outputTable);

				if ((listItemCollection != null) && (listItemCollection.Count > 0))
				{
					int displayCount = 0;
					DataTable sourceDataTable = new DataTable();
					DataTable destDataTable = new DataTable();
					DataRow destDataRow;
					DataView dataView;
					ArrayList distinctIDs = new ArrayList();
					string entityAggregation;
					string EntityAggregationField = "EntityAdjRating";
					string entityDisplayName;
					string entityURL;
					string filterClause;
					string aggregateClause;
					decimal entityAvg;

					destDataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
					sourceDataTable = listItemCollection.GetDataTable();

					//Build out the schema
					destDataTable.Columns.Add("AggregationEntity");
					destDataTable.Columns.Add("EntityAvg", typeof(decimal));
					destDataTable.Columns.Add("DisplayName");
					destDataTable.Columns.Add("EntityUrl");

					for (int r = 0; r < sourceDataTable.Rows.Count; r++)
					{
						//Only need the distinct entities to summarize...
						if (!distinctIDs.Contains(sourceDataTable.Rows[r]["EntityID"]))
						{
							distinctIDs.Add(sourceDataTable.Rows[r]["EntityID"]);
							entityAggregation = sourceDataTable.Rows[r][EntityAggregationField].ToString();
							entityDisplayName = sourceDataTable.Rows[r]["EntityDisplayName"].ToString();
							entityURL = sourceDataTable.Rows[r]["EntityURL"].ToString();

							aggregateClause = "AVG(" + EntityAggregationField + ")";
							// Single quotes are doubled so that an ID containing a quote still
							// forms a valid DataTable filter string.
							filterClause = "EntityID='" + sourceDataTable.Rows[r]["EntityID"].ToString().Replace("'", "''") + "'";
							// Averages EntityAdjRating over every row with this EntityID. For
							// example, rows with 0.6 and 0.8 give 0.7.
							entityAvg = Convert.ToDecimal(sourceDataTable.Compute(aggregateClause, filterClause), CultureInfo.InvariantCulture);

							destDataRow = destDataTable.NewRow();
							destDataRow["AggregationEntity"] = entityAggregation;
							destDataRow["EntityAvg"] = entityAvg;
							destDataRow["DisplayName"] = entityDisplayName;
							destDataRow["EntityUrl"] = entityURL;

							destDataTable.Rows.Add(destDataRow);
						}
					}

					dataView = destDataTable.DefaultView;
					dataView.Sort = "EntityAvg DESC";
					for (int r = 0; r < dataView.Count; r++)
					{
						string linkText = string.Empty;
						// Counts every sorted row, so it gives the 1-based rank. Rows past
						// MaxDisplayItems are still looped over but render nothing.
						displayCount++;

						if (displayCount <= this._MaxDisplayItems)
						{
							TableRow tr, tr2;
							TableCell tc0, tc1, tc2, tc3;
							decimal weightedAvg = new decimal(0);
							HyperLink siteLink; 
					
							tr = new TableRow();
							tc0 = new TableCell();
							tc0.Text = General.FormatBulletedNumber(displayCount);
							tc0.BorderWidth = Unit.Pixel(0);
							tc0.Style["padding-bottom"] = "5px";
							tc0.CssClass = "ms-vb";
							tc0.Font.Bold = true;
							tc0.Width = this._numberCellWidth;

							tr.Cells.Add(tc0);


							tc1 = new TableCell();
							tc1.BorderWidth = Unit.Pixel(0);
							tc1.Style["padding-bottom"] = "5px";
							tc1.CssClass = "ms-vb";
							tc1.Font.Bold = true;
							tc1.VerticalAlign = VerticalAlign.Bottom;

							// Scales the average to a star count. With an average of 0.7 and
							// MaxRating 5 this gives 3.5.
							weightedAvg = Convert.ToDecimal(dataView[r]["EntityAvg"], CultureInfo.InvariantCulture) * Convert.ToDecimal(this._MaxRating, CultureInfo.InvariantCulture);
							linkText = dataView[r]["DisplayName"].ToString() + " ";
							// The column was added as EntityUrl. DataTable column lookup falls
							// back to a case-insensitive match, so EntityURL finds it.
							siteLink = FormatHyperLink(dataView[r]["EntityURL"].ToString(), linkText);
							tc1.Controls.Add(siteLink);


							tr2 = new TableRow();
							tc2 = new TableCell();
							tc3 = new TableCell();


							// Spacer cell that places the stars under the link text rather than
							// under the rank number.
							tc2.Text = "&nbsp;";

							for (int stars = 0; stars < this._MaxRating; stars++)
							{
								HtmlImage starImage = new HtmlImage();
								starImage.Align = "bottom";
								// With weightedAvg 3.5, star indexes 0 to 2 satisfy this test and
								// get full images. Index 3 gives 4-3.5=0.5 and a half image, and
								// index 4 gives 1.5 and an empty image. Any fractional part, for
								// example 3.1 or 3.9, yields exactly one half star.
								if (stars <= weightedAvg - 1)
								{
									starImage.Src = RatedUnitImgUrl;
								}
								else
								{
									decimal test = Convert.ToDecimal(stars + 1, CultureInfo.InvariantCulture) - weightedAvg;
									if (test > 0 && test < 1)
									{
										starImage.Src = RatedHalfUnitImgUrl;
									}
									else
									{
										starImage.Src = EmptyUnitImgUrl;
									}

								}

								tc3.Controls.Add(starImage);
							}
							// Each entity takes two table rows: the rank and link, and below them
							// the spacer and the stars.
							tr.Cells.Add(tc1);
							outputTable.Rows.Add(tr);

							tr2.Cells.Add(tc2);
							tr2.Cells.Add(tc3);
							outputTable.Rows.Add(tr2);
						}
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionHandler.HandleException(ex);
				// The table may already hold some rows, so this message is appended after whatever
				// had been rendered.
				this.Controls.Add(General.CreateErrorMessage(_resourceManager.GetString("Error_Message")));
			}
		}

		/// <summary>
		/// Only the text before the first comma is used as the link target, because the stored URL
		/// may have a link count appended after a comma. Only an http or https target is linked,
		/// and the name is shown as text.
		/// </summary>
		private static HyperLink FormatHyperLink(string url, string DisplayName)
		{
			HyperLink hyperlink = new HyperLink();
			//Check for a link count appended to the URL...
			string[] urls = url.Split(',');
			string link = urls[0];
			Uri target;
			if (Uri.TryCreate(link, UriKind.Absolute, out target) && (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps))
			{
				hyperlink.NavigateUrl = link;
			}
			// HyperLink writes Text into the anchor as markup, so the name is encoded first and
			// characters such as < show literally.
			hyperlink.Text = HttpUtility.HtmlEncode(DisplayName);
			return hyperlink;
		}
		/// <summary>
		/// Supplies the strings for the keys named in the Resources attributes on the properties
		/// above, from the same resource set that provides the defaults.
		/// </summary>
		public override string LoadResource(string id)
		{
			return _resourceManager.GetString(id);
		}
	}
}
