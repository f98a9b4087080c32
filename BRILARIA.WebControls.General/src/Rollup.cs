using System;
using System.Collections.Generic;
using BRILARIA.Core;
using BRILARIA.MasterList;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebPartPages;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.SharePoint.Utilities;
using System.Data;
using System.Text;
using System.Resources;
using System.Reflection;
using BRILARIA.WebControls.General;

namespace BRILARIA.WebControls.General
{
	/// <summary>
	/// Main class implementing the RollUp WebPart.
	/// </summary>
	public class Rollup : Microsoft.SharePoint.WebPartPages.WebPart
	{
		/// <summary>
		/// List of available Webs for execution
		/// </summary>
		private List<SPWeb> _availableWebs;

		/// <summary>
		/// Site collections opened for the configured Sites whose webs are in _availableWebs
		/// </summary>
		private List<SPSite> _openedSites;

		/// <summary>
		/// Maximum number of elements to display
		/// </summary>
		private int _maxDisplayItems = 5;

		/// <summary>
		/// Maxiumum number of levels of subsites to traverse when rolling up data. This number is
		/// writable and thus configurable by the end user.
		/// </summary>
		private int _maxSiteDepth;

		/// <summary>
		/// Report view to execute. This number is
		/// writable and thus configurable by the end user.
		/// </summary>
		internal ReportViewType _reportView;

		/// <summary>
		/// Local variable to hold the parsed list of Sites for this webpart instance
		/// </summary>
		private string[] _sitesList;

		/// <summary>
		/// Local variable to hold and sync Sites for this webpart instance
		/// </summary>
		private string _sites = string.Empty;

		/// <summary>
		/// Local variable to hold and sync IncludeSubsites for this webpart instance
		/// </summary>
		private bool _IncludeSubsites = true;

		/// <summary>
		/// Local value used within outputs to control the number cell width 
		/// this is done to get the outputs looking nice, when you have
		/// double digit numbers etc
		/// </summary>
		private int _numberCellWidth = 15;
		
		/// <summary>
		/// Local variable to hold the rolled up items
		/// of this web part instance
		/// </summary>
		private DataTable _dtItems;

		/// <summary>
		/// Local resource manager, used to obtain strings from the resx file
		/// </summary>
		private ResourceManager _resourceManager;

		#region Properties

		/// <summary>
		/// Property to obtain the ReportView.
		/// </summary>
		[WebBrowsable]
		[ResourcesAttribute("ReportView_FriendlyName", "ReportView_Category", "ReportView_Description")]
		[Personalizable(PersonalizationScope.Shared)]
		public ReportViewType ReportView
		{
			get
			{
				return _reportView;
			}
			set
			{
				_reportView = value;
			}
		}
		

		/// <summary>
		/// Property to obtain the Sites.
		/// </summary>
		[WebBrowsable]
		[ResourcesAttribute("Sites_FriendlyName", "Sites_Category", "Sites_Description")]
		[Personalizable(PersonalizationScope.Shared)]
		public string Sites
		{
			get
			{
				return _sites;
			}
			set
			{
				if (value != null)
				{
					_sites = value;
					// Empty entries are dropped, so "a,,b" gives two URLs. Entries are not
					// trimmed, so "a, b" keeps the leading space on the second one. A null value
					// is ignored and keeps the previous list.
					_sitesList = _sites.Split(new char[1] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				}
			}
		}

		/// <summary>
		/// Property to obtain the IncludeSubsites.
		/// </summary>
		[WebBrowsable]
		[ResourcesAttribute("IncludeSubsites_FriendlyName", "IncludeSubsites_Category", "IncludeSubsites_Description")]
		[Personalizable(PersonalizationScope.Shared)]
		public bool IncludeSubsites
		{
			get
			{
				return _IncludeSubsites;
			}
			set
			{
				_IncludeSubsites = value;
			}
		}

		/// <summary>
		/// Property to obtain the _MaxSiteDepth.
		/// </summary>
		[WebBrowsable]
		[ResourcesAttribute("MaxSiteDepth_FriendlyName", "MaxSiteDepth_Category", "MaxSiteDepth_Description")]
		[Personalizable(PersonalizationScope.Shared)]
		public int MaxSiteDepth
		{
			get
			{
				return _maxSiteDepth;
			}
			set
			{
				_maxSiteDepth = value;
			}
		}

		/// <summary>
		/// Property to obtain the MaxDisplayItems.
		/// </summary>
		[WebBrowsable]
		[ResourcesAttribute("MaxDisplayItems_FriendlyName", "MaxDisplayItems_Category", "MaxDisplayItems_Description")]
		[Personalizable(PersonalizationScope.Shared)]
		public int MaxDisplayItems
		{
			get
			{
				return _maxDisplayItems;
			}
			set
			{
				_maxDisplayItems = value;
			}
		}
		#endregion

		/// <summary>
		/// The constructor for this webpart instance
		/// </summary>
		public Rollup()
		{
			_resourceManager = new ResourceManager("BRILARIA.WebControls.General.Resources.Rollup", Assembly.GetExecutingAssembly());
			// Both defaults come from the resx file and are parsed with the invariant culture. A
			// missing resource string makes Convert.ToInt32(null) return 0.
			MaxSiteDepth = Convert.ToInt32(_resourceManager.GetString("MaxSiteDepth_DefaultValue"), CultureInfo.InvariantCulture);
			MaxDisplayItems = Convert.ToInt32(_resourceManager.GetString("MaxDisplayItems_DefaultValue"), CultureInfo.InvariantCulture);
			// Every view fills this table, so it is built once with the shared schema that AddItem
			// and the Select calls rely on.
			this._dtItems = CreateDataTable();
			this._availableWebs = new List<SPWeb>();
			this._openedSites = new List<SPSite>();
		}

		/// <summary>
		/// This method creates a list of all the Webs available to users for reporting
		/// </summary>
		public void CreateAvailableWebsList()
		{
			// With IncludeSubsites on, the current web and its subsites are collected first, and
			// only for a user with a login name.
			if (_IncludeSubsites == true)
			{
				//Don't Add Anonymous Users
				if (SPContext.Current.Web.CurrentUser != null && !string.IsNullOrEmpty(SPContext.Current.Web.CurrentUser.LoginName))
				{
					this._availableWebs.Add(SPContext.Current.Web);
					this.CreateAvailableWebsList(SPContext.Current.Web, 1);
				}
			}

			// Each configured URL is opened on its own, and the user needs ViewListItems on that
			// site's root web before anything from it is added.
			if (_sitesList != null && _sitesList.Length > 0)
			{
				foreach (string siteUrl in _sitesList)
				{
					SPSite site = null;

					try
					{
						site = new SPSite(siteUrl);

						if (site != null && site.RootWeb.Permissions.DoesUserHavePermissions(SPRights.ViewListItems))
						{
							// When a configured URL points at the current site collection,
							// traversal starts at the current web rather than the root web. That
							// web is added only when IncludeSubsites is off, because otherwise the
							// block above has already added it.
							if (site.ID.Equals(SPContext.Current.Site.ID) == true)
							{
								if (_IncludeSubsites == false)
								{
									this._availableWebs.Add(SPContext.Current.Web);
									this.CreateAvailableWebsList(SPContext.Current.Web, 1);
								}
							}
							else
							{
								// The site stays open while its webs are in the list; Dispose
								// closes it.
								this._openedSites.Add(site);
								this._availableWebs.Add(site.RootWeb);
								this.CreateAvailableWebsList(site.RootWeb, 1);
							}
						}
					}
					catch (Exception ex)
					{
						ExceptionHandler.HandleException(ex);
						throw ex;	
					}
					finally
					{
						if (site != null && !this._openedSites.Contains(site))
						{
							site.Dispose();
						}
					}
				}
			}
		}

		/// <summary>
		/// This method traverses a web and create list of all the child Webs
		/// </summary>
		/// <param name="web">The SPWeb to traverse for Children</param>
		/// <param name="depth">The starting depth</param>
		private void CreateAvailableWebsList(SPWeb web, int depth)
		{
			// The depth counts from 1 for the direct children. A MaxSiteDepth of 2 collects
			// children and grandchildren, and 0 collects no subsites at all.
			if (depth <= _maxSiteDepth)
			{
				// GetSubwebsForCurrentUser returns only the subsites this user can reach, so no
				// separate permission check is made per subweb.
				SPWebCollection webs = web.GetSubwebsForCurrentUser();

				foreach (SPWeb subWeb in webs)
				{
					this._availableWebs.Add(subWeb);
					this.CreateAvailableWebsList(subWeb, depth + 1);
				}
			}
		}
		
		/// <summary>
		/// Creates and defines the datatable structure used to store the data in this web part instance.
		/// </summary>
		/// <returns> DataTable defnition for this webpart</returns>
		private static DataTable CreateDataTable()
		{
            // The invariant locale makes the date literal in the HotCommunities filter and the
            // string sorts behave the same whatever the server culture is.
            return new DataTable("Rollup Items")
            {
                Locale = CultureInfo.InvariantCulture,
                Columns =
		        {
                    {"EntityID",typeof(System.Guid)},
                    {"EntityDisplayName",typeof(string)},
                    {"UserInfo",typeof(SPUser)},
                    {"EntityURL",typeof(string)},
                    {"ParentEntityDisplayName",typeof(string)},
                    {"ParentEntityURL",typeof(string)},
                    {"Created",typeof(DateTime)},
                    {"Modified",typeof(DateTime)},
                    {"EntityCount",typeof(int)}
		        }
            };
		}

		/// <summary>
		/// Abstract override from the SharePoint web part framework. Creates the child controls
		/// for this webpart instance and adds them to the webpart controls collection.  
		/// </summary>
		protected override void CreateChildControls()
		{
			// The following exception handler is used to handle any unexpected exceptions that may occur.
			try
			{
				// The web list is built before the switch, so every view reads the same set of
				// webs. An empty set shows the default message.
				this.CreateAvailableWebsList();

				// Create any controls specific to the current settings mode of the webpart.
				// Items start out empty then are populated based on mode
				if (this._availableWebs.Count > 0)
				{
					
					DataRow[] dataRow = null;

					switch (this.ReportView)
					{
						case ReportViewType.HotCommunities:
							dataRow = this.GetHotCommunities();
							if(dataRow!=null && dataRow.Length>0)
							{
								this.GenerateOutput(dataRow, true);
							}
							else
							{
								GenerateDefaultOutput();
							}
							break;
						case ReportViewType.LatestPosts:
							dataRow = this.GetLatestPosts();
							if (dataRow != null && dataRow.Length > 0)
							{
								this.GenerateOutput(dataRow, false);
							}
							else
							{
								GenerateDefaultOutput();
							}
							break;
						case ReportViewType.LatestSites:
							dataRow = this.GetLatestSites();
							if (dataRow != null && dataRow.Length > 0)
							{
								this.GenerateOutput(dataRow, false);
							}
							else
							{
								GenerateDefaultOutput();
							}
							break;
						case ReportViewType.LatestUnansweredDiscussionPosts:
							dataRow = this.GetUnansweredPosts();
							if (dataRow != null && dataRow.Length > 0)
							{
								this.GenerateOutput(dataRow, false);
							}
							else
							{
								GenerateDefaultOutput();
							}
							break;
						case ReportViewType.MostActiveAuthors:
							dataRow = this.GetMostActiveAuthors();
							if (dataRow != null && dataRow.Length > 0)
							{
								this.GenerateOutput(dataRow);
							}
							else
							{
								GenerateDefaultOutput();
							}
							break;
						case ReportViewType.MostRecentArtifacts:
							dataRow = this.GetMostRecentArtifacts();
							if (dataRow != null && dataRow.Length > 0)
							{
								this.GenerateOutput(dataRow, false);
							}
							else
							{
								GenerateDefaultOutput();
							}
							break;
						case ReportViewType.MyLatestSubmissions:
							dataRow = this.GetMyLatestSubmissions();
							if (dataRow != null && dataRow.Length > 0)
							{
								this.GenerateOutput(dataRow, false);
							}
							else
							{
								GenerateDefaultOutput();
							}
							break;
						case ReportViewType.MyWorkspaces:
							dataRow = this.GetMyWorkspaces();
							if (dataRow != null && dataRow.Length > 0)
							{
								this.GenerateOutput(dataRow, false);
							}
							else
							{
								GenerateDefaultOutput();
							}
							break;
						// An unknown view adds no controls at all, not even the default message.
						default:
							break;
					}
				}
				else
				{
					GenerateDefaultOutput();
				}
			}
			catch (Exception ex)
			{
				ExceptionHandler.HandleException(ex);
				// Any failure in collecting or rendering is logged and replaced by a single error
				// message, so the page still loads.
				this.Controls.Add(BRILARIA.Core.General.CreateErrorMessage(_resourceManager.GetString("Error_Message")));
			}
		}

		#region HasItems

		private DataRow[] GetMostActiveAuthors()
		{
			DataRow[] results = null;

			// Clone copies only the schema, so tableNew starts empty and receives one row per
			// author.
			DataTable tableNew = this._dtItems.Clone();

			foreach (SPWeb web in this._availableWebs)
			{
				foreach (SPList list in web.Lists)
				{
					if (list.Hidden == false &&
						list.BaseTemplate == SPListTemplateType.DocumentLibrary)
					{
						foreach (SPListItem spItem in list.Items)
						{
							RollupItem item = PopulateItem(spItem);
							
							this.AddItem(item);
						}
					}
					else if (list.Hidden == false &&
							list.BaseTemplate == SPListTemplateType.DiscussionBoard)
					{
						// RecursiveAll also returns the replies stored inside the thread folders,
						// so each reply counts toward its author.
						SPQuery query = new SPQuery();
						query.Query = string.Empty;
						query.ViewAttributes = "Scope='RecursiveAll'";

						this.AddPostItems(list.GetItems(query));
					}
				}
			}

			string lastElement = string.Empty;

			// Sorting by UserInfo places rows with the same user string next to each other, which
			// the running count below depends on. For example, rows A, A, B give A with a count of
			// 2 and B with a count of 1.
			foreach (DataRow item in this._dtItems.Select(string.Empty, "UserInfo DESC"))
			{
				// Rows without a user, or whose user text is empty, are not counted at all.
				if (!item.IsNull("UserInfo") && item["UserInfo"].ToString().Length > 0)
				{
					if (string.Compare(item["UserInfo"].ToString(), lastElement) != 0)
					{
						lastElement = item["UserInfo"].ToString();
						tableNew.ImportRow(item);
						DataRow authorRow = tableNew.Rows[tableNew.Rows.Count - 1];
						authorRow["EntityCount"] = 1;
					}
					else
					{
						// This adds one to the count on the last imported row, which belongs to
						// the same user as the current row.
						tableNew.Rows[tableNew.Rows.Count - 1]["EntityCount"] = (int.Parse(tableNew.Rows[tableNew.Rows.Count - 1]["EntityCount"].ToString(), CultureInfo.InvariantCulture) + 1);
					}
				}
			}

			// The grouped rows replace the raw rows, so the table now holds one row per author.
			this._dtItems = tableNew;

			results = this._dtItems.Select(string.Empty, "EntityCount DESC");
			
			return results;
		}

		private DataRow[] GetLatestSites()
		{
			DataRow[] results;

			foreach (SPWeb web in this._availableWebs)
			{
				RollupItem item = PopulateItem(web);
				this.AddItem(item);
			}

			results = this._dtItems.Select(string.Empty, "Created DESC");

			return results;
		}

		private DataRow[] GetMyWorkspaces()
		{
			DataRow[] results;

			foreach (SPWeb web in this._availableWebs)
			{
				// Only sites whose author's login name equals the current user's login name are
				// kept.
				if (web.Author.LoginName == SPContext.Current.Web.CurrentUser.LoginName)
				{
					RollupItem item = PopulateItem(web);
					this.AddItem(item);
				}
			}

			results = this._dtItems.Select(string.Empty, "Created DESC");

			return results;
		}

		private DataRow[] GetMostRecentArtifacts()
		{
			DataRow[] results;

			foreach (SPWeb web in this._availableWebs)
			{
				foreach (SPList list in web.Lists)
				{
					if (list.Hidden==false && 
						list.BaseTemplate == SPListTemplateType.DocumentLibrary && 
						list.ItemCount > 0 &&
						list.Permissions.DoesUserHavePermissions(SPRights.ViewListItems))
					{
						foreach (SPListItem spItem in list.Items)
						{
							RollupItem item = null;

							if(spItem.DoesUserHavePermissions(SPBasePermissions.ViewListItems))
							{
								// Skip all .aspx pages such as Home page
								if (spItem.File != null)
								{
									// EndsWith here is case-sensitive, so a name ending in ".ASPX"
									// is not skipped.
									if (!spItem.File.Name.EndsWith(".aspx"))
									{
										item = PopulateItem(spItem);
									}
								}
								else
								{
									item = PopulateItem(spItem);
								}

								if(item!=null)
								{
									this.AddItem(item);
								}
							}
						}
					}
				}
			}

			results = this._dtItems.Select(string.Empty, "Created DESC");

			return results;
		}

		private DataRow[] GetMyLatestSubmissions()
		{
			DataRow[] results;

			foreach (SPWeb web in this._availableWebs)
			{
				foreach (SPList list in web.Lists)
				{
					if (list.Hidden == false &&
						list.BaseTemplate == SPListTemplateType.DocumentLibrary &&
						list.ItemCount > 0 &&
						list.Permissions.DoesUserHavePermissions(SPRights.ViewListItems))
					{
						foreach (SPListItem spItem in list.Items)
						{
							// The Author field value is turned into a numeric user ID before the
							// user is looked up in the site users.
							int userId = MasterListItem.FormatUserID(spItem[SPBuiltInFieldId.Author].ToString());
							
                            SPUser registeredBy = spItem.Web.SiteUsers.GetByID(userId);

							if (web.CurrentUser.LoginName == registeredBy.LoginName)
							{

								RollupItem item = null;

								// Skip all .aspx pages such as Home page
								if (spItem.File != null)
								{
									if (!spItem.File.Name.EndsWith(".aspx"))
									{
										item = PopulateItem(spItem);
									}
								}
								else
								{
									item = PopulateItem(spItem);
								}

								if (item != null)
								{
									this.AddItem(item);
								}
							}
						}
					}
				}
			}

			results = this._dtItems.Select(string.Empty, "Created DESC");

			return results;
		}

		private void AddPostItems(SPListItemCollection listItems)
		{
			if (listItems != null && listItems.Count > 0)
			{
				foreach (SPListItem item in listItems)
				{
					if (item.DoesUserHavePermissions(SPBasePermissions.ViewListItems))
					{
						RollupItem addItem = new RollupItem();
						addItem = PopulateItem(item);
						this.AddItem(addItem);
					}
				}
			}
		}

		private DataRow[] GetUnansweredPosts()
		{
			DataRow[] results;

			foreach (SPWeb web in this._availableWebs)
			{
				foreach (SPList list in web.Lists)
				{
					if (list.Hidden == false &&
						list.BaseTemplate == SPListTemplateType.DiscussionBoard &&
						list.ItemCount > 0 &&
						list.Permissions.DoesUserHavePermissions(SPRights.ViewListItems))
					{
						SPQuery query = new SPQuery();
                        // I had to do this as string.format to support fields that have spaces in them.
                        // Discussion Boards with spaces caused a BAD_SQL on the server
                        query.Query = String.Format(CultureInfo.InvariantCulture, "<Where><Eq><FieldRef Name=\"{1}\" /><Value Type=\"Integer\">{0}</Value></Eq></Where>", "0", "ItemChildCount");

						SPListItemCollection spCol = list.GetItems(query);

						foreach (SPListItem item in spCol)
						{
							if (item.DoesUserHavePermissions(SPBasePermissions.ViewListItems))
							{
								RollupItem addItem = new RollupItem();
								addItem = PopulateItem(item);
								this.AddItem(addItem);
							}
						}
					}
				}
			}

			results = this._dtItems.Select(string.Empty, "Created DESC");

			return results;
		}

		private DataRow[] GetLatestPosts()
		{
			DataRow[] results;

			foreach (SPWeb web in this._availableWebs)
			{
				foreach (SPList list in web.Lists)
				{
					if (list.Hidden == false &&
						list.BaseTemplate == SPListTemplateType.DiscussionBoard &&
						list.ItemCount > 0 &&
						list.Permissions.DoesUserHavePermissions(SPRights.ViewListItems))
					{
						SPQuery query = new SPQuery();
						// This reuses the CAML of the board's view named "Subject", so every board
						// must have a view with that name.
						query.Query = list.Views["Subject"].Query;

						SPListItemCollection spCol = list.GetItems(query);

						foreach (SPListItem item in spCol)
						{
							if (item.DoesUserHavePermissions(SPBasePermissions.ViewListItems))
							{
								RollupItem addItem = new RollupItem();
								addItem = PopulateItem(item);
								this.AddItem(addItem);
							}
						}
					}
				}
			}

			// Posts are ranked by Modified, which PopulateItem takes from DiscussionLastUpdated
			// when that field is present.
			results = this._dtItems.Select(string.Empty, "Modified DESC");

			return results;
		}

		private DataRow[] GetHotCommunities()
		{
			DataRow[] results;

			foreach (SPWeb web in this._availableWebs)
			{
				foreach (SPList list in web.Lists)
				{
					if (list.Hidden == false &&
						list.BaseTemplate == SPListTemplateType.DiscussionBoard &&
						list.DoesUserHavePermissions(SPBasePermissions.ViewListItems) &&
						list.ItemCount > 0)
					{
						RollupItem item = PopulateItem(list);
						this.AddItem(item);
					}
				}
			}

            // Only boards modified within the last 24 hours are kept. The date is written in the
            // invariant format so that it matches the table locale. The boards are then ranked by
            // item count.
            string filter = "Modified >= #" + DateTime.Now.AddDays(-1).ToString(CultureInfo.InvariantCulture) + "#";

			results = this._dtItems.Select(filter, "EntityCount DESC");

			return results;
		}

		private static RollupItem PopulateItem(SPWeb web)
		{
			RollupItem addItem = new RollupItem();

			addItem.EntityID = web.ID;
			addItem.EntityDisplayName = web.Title;
			addItem.User = web.Author;
			addItem.EntityURL = web.Url;
			addItem.ParentEntityDisplayName = web.Site.RootWeb.Title;
			addItem.ParentEntityURL = web.Site.Url;
			addItem.Created = web.Created;
			// For a site, Modified is the time the last item changed anywhere in it, and
			// EntityCount is its number of lists.
			addItem.Modified = web.LastItemModifiedDate;
			addItem.EntityCount = web.Lists.Count;

			return addItem;
		}

		private static RollupItem PopulateItem(SPList list)
		{
			string filterPath = list.DefaultViewUrl;
			// DefaultViewUrl must contain "Lists", because IndexOf returns -1 otherwise and
			// Substring throws. For example, "/sites/a/Lists/Board/AllItems.aspx" becomes
			// "Lists/Board/AllItems.aspx".
			int index = filterPath.IndexOf("Lists");
			filterPath = filterPath.Substring(index);

			RollupItem addItem = new RollupItem();

			addItem.EntityID = list.ID;
			addItem.EntityDisplayName = list.Title;
			addItem.User = list.Author;
			addItem.EntityURL = list.ParentWeb.Url + "/" + filterPath;
			addItem.ParentEntityDisplayName = list.ParentWeb.Title;
			addItem.ParentEntityURL = SPUtility.GetFullUrl(list.ParentWeb.Site, list.ParentWeb.Url);
			addItem.Created = list.Created;
			addItem.Modified = list.LastItemModifiedDate;
			// EntityCount is the board's item count, which HotCommunities uses for its ranking.
			addItem.EntityCount = list.ItemCount;

			return addItem;
		}

		private static RollupItem PopulateItem(SPListItem listItem)
		{
			RollupItem addItem = new RollupItem();

			int userId = MasterListItem.FormatUserID(listItem[SPBuiltInFieldId.Author].ToString());
			SPUser author = listItem.Web.SiteUsers.GetByID(userId);
            
            addItem.User = author;
			addItem.ParentEntityDisplayName = listItem.ParentList.Title;
			addItem.ParentEntityURL = SPUtility.GetFullUrl(listItem.ParentList.ParentWeb.Site, listItem.ParentList.DefaultViewUrl);
			addItem.Created = Convert.ToDateTime(listItem[SPBuiltInFieldId.Created], CultureInfo.InvariantCulture);
			addItem.EntityID = listItem.UniqueId;

			// The display name falls back from Title, to Name, to DisplayName.
			if (listItem.Title == null || listItem.Title.Length == 0)
			{
				if (listItem.Name == null || listItem.Name.Length == 0)
				{
					addItem.EntityDisplayName = listItem.DisplayName;
					string addUrl = listItem.Url;
					// This drops the last path segment, so the link points at the containing
					// folder. For example, "Lists/Board/Thread/1_.000" becomes
					// "Lists/Board/Thread".
					int lastSlash = addUrl.LastIndexOf("/");
					addUrl = addUrl.Substring(0, lastSlash);
					addItem.EntityURL = listItem.Web.Url + "/" + addUrl;
					addItem.Modified = Convert.ToDateTime(listItem[SPBuiltInFieldId.Modified], CultureInfo.InvariantCulture);
				}
				else
				{
					addItem.EntityDisplayName = listItem.Name;
					addItem.EntityURL = listItem.Web.Url + "/" + listItem.Url;
					addItem.Modified = Convert.ToDateTime(listItem[SPBuiltInFieldId.Modified], CultureInfo.InvariantCulture);
				}
			}
			else
			{
				addItem.EntityDisplayName = listItem.Title;
				addItem.EntityURL = listItem.Web.Url + "/" + listItem.Url;
				// A discussion thread uses its last-updated time when that field is set, so that
				// new replies move the thread up the list.
				if (listItem.ParentList.Fields.ContainsField("DiscussionLastUpdated") && listItem[SPBuiltInFieldId.DiscussionLastUpdated] != null)
				{
					addItem.Modified = Convert.ToDateTime(listItem[SPBuiltInFieldId.DiscussionLastUpdated], CultureInfo.InvariantCulture);
				}
				else
				{
					addItem.Modified = Convert.ToDateTime(listItem[SPBuiltInFieldId.Modified], CultureInfo.InvariantCulture);
				}
				
			}
			

			return addItem;
		}

		/// <summary>
		/// AddItem always writes to the current _dtItems, so in the author view it runs before the
		/// table is replaced by the grouped rows.
		/// </summary>
		private void AddItem(RollupItem item)
		{
			DataRow newDataRow = this._dtItems.NewRow();
			newDataRow["EntityID"] = item.EntityID;
			newDataRow["EntityDisplayName"] = item.EntityDisplayName;
			newDataRow["UserInfo"] = item.User;
			newDataRow["EntityURL"] = item.EntityURL;
			newDataRow["ParentEntityDisplayName"] = item.ParentEntityDisplayName;
			newDataRow["ParentEntityURL"] = item.ParentEntityURL;
			newDataRow["Created"] = item.Created;
			newDataRow["Modified"] = item.Modified;
			newDataRow["EntityCount"] = item.EntityCount;

			this._dtItems.Rows.Add(newDataRow);
		}

		/// <summary>
		/// Generates the output for this webpart given a specific datarow.
		/// This method is seperated so that it can be called from different code points, depending on the dataset populated.
		/// </summary>
		/// <param name="dataRow">Specified datarow to generate outputs from.</param>
		private void GenerateOutput(DataRow[] dataRow)
		{
			SPUser user;
			string userName = string.Empty;
			string displayName = string.Empty;
			int counter = 0;

			Table layoutTable = new Table();
			layoutTable.BorderWidth = 0;
			layoutTable.Width = Unit.Percentage(95);
			layoutTable.CssClass = "ms-summarycustombody";

			this.Controls.Add(layoutTable);

			foreach (DataRow item in dataRow)
			{
			    counter += 1;
			
				// Rendering stops after MaxDisplayItems rows. With a value of 5 the rows are
				// numbered 1 to 5, and a value of 0 or less leaves the table empty.
				if (counter > this._maxDisplayItems)
				{
					break;
				}

				// The cast needs a non-null user. The author view has already dropped rows that
				// have no user.
				user = (SPUser)item["UserInfo"];
				// The user name is HTML-encoded because it is written into the cell as raw Text.
				userName = SPEncode.HtmlEncode(user.Name);

				TableRow tr = new TableRow();

				TableCell cell0 = new TableCell();
				cell0.Text = counter.ToString(CultureInfo.InvariantCulture) + ".";
				cell0.BorderWidth = Unit.Pixel(0);
				cell0.Style["padding-bottom"] = "5px";
				cell0.CssClass = "ms-vb";
				cell0.Font.Bold = true;
				// The fixed width of the number column keeps the names aligned when the numbers
				// reach two digits.
				cell0.Width = Unit.Pixel(this._numberCellWidth);
				tr.Cells.Add(cell0);

				StringBuilder addText = new StringBuilder();
				addText.Append(userName);
				addText.Append(" (");
				// In this view EntityCount is the number of items by that author, so a row reads
				// like "Name (12)".
				addText.Append(item["EntityCount"].ToString());
				addText.Append(")");
				displayName = addText.ToString();

				TableCell cell1 = new TableCell();
				cell1.Text = displayName;
				cell1.BorderWidth = Unit.Pixel(0);
				cell1.Style["padding"] = "0px";
				cell1.CssClass = "ms-vb";
				cell1.Font.Bold = true;
				cell1.VerticalAlign = VerticalAlign.Middle;
				tr.Cells.Add(cell1);

				layoutTable.Rows.Add(tr);
			}
		}

		/// <summary>
		/// Generates the content for the default message. This method is seperated so that it
		/// can be called from different code points, depending on the dataset populated.
		/// </summary>
		private void GenerateDefaultOutput()
		{
			Literal resultsLiteral = new Literal();

			resultsLiteral.Text = _resourceManager.GetString("Default_Message");

			this.Controls.Add(resultsLiteral);
		}

		/// <summary>
		/// Generates the output for this webpart given a specific datarow.
		/// This method is seperated so that it can be called from different code points, depending on the dataset populated.
		/// </summary>
		/// <param name="dataRow">Specified datarow to generate outputs from.</param>
		private void GenerateOutput(DataRow[] dataRow, bool ShowItemCount)
		{
			string entityName = string.Empty;
			string url = string.Empty;
			string created = string.Empty;
			string modified = string.Empty;
			string parentName = string.Empty;
			SPUser user;
			string userName = string.Empty;
			string formattedDate = string.Empty;
			int counter = 0;
			
			Table layoutTable = new Table();
			layoutTable.BorderWidth = 0;
			layoutTable.Width = Unit.Percentage(95);
			layoutTable.CssClass = "ms-summarycustombody";

			this.Controls.Add(layoutTable);

			foreach (DataRow item in dataRow)
			{
				counter++;

				if (counter > this._maxDisplayItems)
				{
					break;
				}

				entityName = item["EntityDisplayName"].ToString();
				url = item["EntityURL"].ToString();
				created = item["Created"].ToString();
				parentName = item["ParentEntityDisplayName"].ToString();
				user = (SPUser)item["UserInfo"];
				userName = user.Name;

				// The URL is encoded as a URL, and the other fields are HTML-encoded because they
				// are written into raw cell Text.
				url = SPEncode.UrlEncodeAsUrl(url);
				created = SPEncode.HtmlEncode(created);
				parentName = SPEncode.HtmlEncode(parentName);
				formattedDate = SPEncode.HtmlEncode(formattedDate);
				userName = SPEncode.HtmlEncode(userName);

				TableRow tr = new TableRow();

				TableCell cell0 = new TableCell();
				cell0.Text = counter.ToString(CultureInfo.InvariantCulture) + ".";
				cell0.BorderWidth = Unit.Pixel(0);
				cell0.Style["padding-bottom"] = "5px";
				cell0.CssClass = "ms-vb";
				cell0.Font.Bold = true;
				cell0.Width = Unit.Pixel(this._numberCellWidth);
				tr.Cells.Add(cell0);
				tr.Cells.Add(cell0);


				// Only HotCommunities passes true, which adds the item count, as in "Board (7)".
				if (ShowItemCount)
				{
					StringBuilder addText = new StringBuilder();
					addText.Append(entityName);
					addText.Append(" (");
					addText.Append(item["EntityCount"].ToString());
					addText.Append(")");
					entityName = addText.ToString();
				}

				TableCell cell1 = new TableCell();
				// When there is no URL, the name is shown as plain encoded text instead of a link.
				if (url != null && url.Length > 0)
				{
					HyperLink link = MasterListItem.FormatHyperlink(url, SPEncode.HtmlEncode(entityName));
					cell1.Controls.Add(link);
				}
				else
				{
					cell1.Text = SPEncode.HtmlEncode(entityName);
				}

				cell1.BorderWidth = Unit.Pixel(0);
				cell1.Style["padding"] = "0px";
				cell1.CssClass = "ms-vb";
				cell1.Font.Bold = true;
				cell1.VerticalAlign = VerticalAlign.Middle;
				tr.Cells.Add(cell1);


				layoutTable.Rows.Add(tr);

				// Each entry takes two rows: the numbered title row, then a line reading "created
				// |  author  |  parent" under an empty number cell.
				TableRow tr1 = new TableRow();

				TableCell cell_1 = new TableCell();
				cell_1.Text = string.Empty;
				cell_1.BorderWidth = Unit.Pixel(0);
				cell_1.Style["padding-bottom"] = "5px";
				cell_1.CssClass = "ms-vb";
				tr1.Cells.Add(cell_1);

				StringBuilder subLine = new StringBuilder();
				subLine.Append(created);
				subLine.Append("  |  ");
				subLine.Append(userName);
				subLine.Append("  |  ");
				subLine.Append(parentName);
				
				TableCell cell2 = new TableCell();
				cell2.Text = subLine.ToString();

				cell2.BorderWidth = Unit.Pixel(0);
				cell2.Style["padding-bottom"] = "5px";
				cell2.CssClass = "ms-vb";
				tr1.Cells.Add(cell2);

				layoutTable.Rows.Add(tr1);
			}
		}

		#endregion

		/// <summary>
		/// This method loads and returns a resource string from the resource file.
		/// </summary>
		/// <param name="id">Label to load</param>
		/// <returns>A resource string of the label passed in as an argument, based on the page's language settings.</returns>
		public override string LoadResource(string id)
		{
			return this._resourceManager.GetString(id);
		}

		#region Dispose

		/// <summary>
		/// Disposes of this instance of the WebPart and all it's resources
		/// </summary>
		public override void Dispose()
		{
			if (this._availableWebs != null)
			{
				// Dispose of those SPWebs, but the context web, which belongs to the request, and
				// the root webs of the opened sites, which go with their sites
				foreach (SPWeb web in this._availableWebs)
				{
					if (web != SPContext.Current.Web && !web.IsRootWeb)
					{
						web.Dispose();
					}
				}
			}
			if (this._openedSites != null)
			{
				foreach (SPSite site in this._openedSites)
				{
					site.Dispose();
				}
			}
			base.Dispose();
		}

		#endregion

		#region ReportViewType
		/// <summary>
		/// Enumeration of available report view types
		/// </summary>
        public enum ReportViewType
		{
			[ResourcesAttribute("", "", "ReportViewType_HotCommunities")]
			HotCommunities,
			[ResourcesAttribute("", "", "ReportViewType_LatestPosts")]
			LatestPosts,
			[ResourcesAttribute("", "", "ReportViewType_LatestSites")]
			LatestSites,
			[ResourcesAttribute("", "", "ReportViewType_LatestUnansweredDiscussionPosts")]
			LatestUnansweredDiscussionPosts,
			[ResourcesAttribute("", "", "ReportViewType_MostActiveAuthors")]
			MostActiveAuthors,
			[ResourcesAttribute("", "", "ReportViewType_MostRecentArtifacts")]
			MostRecentArtifacts,
			[ResourcesAttribute("", "", "ReportViewType_MyLatestSubmissions")]
			MyLatestSubmissions,
			[ResourcesAttribute("", "", "ReportViewType_MyWorkspaces")]
            MyWorkspaces
		}
		#endregion
	}
}
