using System;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Administration;
using BRILARIA.Core;

namespace BRILARIA.MasterList
{
	/// <summary>
	/// An object representing the BRILARIAMasterRatingList and all of its accompaning methods.
	/// </summary>
	public sealed class MasterRatingsList
	{
		#region Static Members

		/// <summary>
		/// Every method finds the list by this title, so changing it hides lists that were already
		/// created.
		/// </summary>
		public const string MASTER_RATINGS_LIST_NAME = "BRILARIA Master Ratings List";
		public const string MASTER_RATINGS_LIST_DESC = "Contains the BRILARIA Master Ratings List";
		public const string MASTER_RATINGS_LIST_FEATURE_GUID = "015B5C7C-044A-4e56-853B-C222ED564622";

		#endregion Static Members

		#region Constructors and Initializers

		/// <summary>
		/// Hide the constructor.
		/// </summary>
		private MasterRatingsList()
		{
		}

		#endregion Constructors and Initializers

		#region List Management Methods

		/// <summary>
		/// Creates the master ratings list for a given site collection.
		/// </summary>
		/// <param name="site">The site.</param>
		/// <returns>Returns a list GUID if succeded and Guid.empty if it failed.</returns>
		public static Guid Create(SPSite site)
		{
			Guid guid = Guid.Empty;
			SPWeb web = null;

			try
			{       
				if(site != null)
				{
					web = site.RootWeb;
					
					// Template 100 is the SharePoint generic list. Any failure goes to
					// ExceptionHandler, and Guid.Empty is returned instead of an exception.
					guid = web.Lists.Add(MASTER_RATINGS_LIST_NAME, 
						MASTER_RATINGS_LIST_DESC, 
						MASTER_RATINGS_LIST_NAME, 
						MASTER_RATINGS_LIST_FEATURE_GUID, 
						100,
						"100");
				}
			}
			catch(Exception ex)
			{
				ExceptionHandler.HandleException(ex);
			}

			return guid;
		}

		/// <summary>
		/// Saves the specified unique entity.
		/// </summary>
		/// <param name="MRLItem">A Master Ratings List item object.</param>
		public static void Save(MasterRatingsListItem MRLItem)
		{
			try
			{
				if(MRLItem != null)
				{
					// Save works as an upsert keyed by site, entity and user. On an existing item
					// only the three rating fields change, and all other fields keep the values
					// written when the item was added.
					SPListItem item = GetItem(MRLItem.SiteID, MRLItem.EntityID, MRLItem.User);
					if(item != null)
					{
						item[MasterListFields.ENTITYRATING] = MRLItem.EntityRating;
						item[MasterListFields.ENTITYMAXRATING] = MRLItem.EntityMaxRating;
						item[MasterListFields.ENTITYADJRATING] = MRLItem.EntityAdjRating;
						item.Update();
					}
					else
					{
						// No earlier rating by this user exists, so a full item is created.
						Add(MRLItem);
					}
				}
			}
			catch(Exception ex)
			{
				ExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Adds a new item to the BRILARIAMasterRatingsList.
		/// </summary>
		/// <param name="MRLItem">A MasterRatingsListItem object.</param>
		public static void Add(MasterRatingsListItem MRLItem)
		{
			SPSite site = null;

			try
			{
				if(MRLItem != null)
				{
					site = new SPSite(MRLItem.SiteID);
					if(site != null)
					{
						SPList list = site.RootWeb.Lists[MASTER_RATINGS_LIST_NAME];
						if(list != null)
						{
							SPListItem RLItem = list.Items.Add();
							// Title holds the entity ID as text, which gives each item a readable
							// key.
							RLItem[SPBuiltInFieldId.Title]			= MRLItem.EntityID.ToString();
							RLItem[MasterListFields.ENTITYID]		= MRLItem.EntityID;
							RLItem[MasterListFields.ENTITYTYPEID]	= (int)MRLItem.EntityTypeID;
							RLItem[MasterListFields.ENTITYURL]		= MRLItem.EntityURL;

							RLItem[MasterListFields.ENTITYRATING]		= MRLItem.EntityRating;
							RLItem[MasterListFields.ENTITYMAXRATING]	= MRLItem.EntityMaxRating;
							RLItem[MasterListFields.ENTITYADJRATING]	= MRLItem.EntityAdjRating;

							RLItem[MasterListFields.ENTITYDISPLAYNAME]			= MRLItem.EntityDisplayName;
							RLItem[MasterListFields.ENTITYACTIVE]				= MRLItem.EntityActive;
							RLItem[MasterListFields.PARENTENTITYDISPLAYNAME]	= MRLItem.ParentEntityDisplayName;
							RLItem[MasterListFields.PARENTENTITYID]				= MRLItem.ParentEntityID;
							RLItem[MasterListFields.PARENTENTITYTYPEID]			= (int)MRLItem.ParentEntityTypeID;
							RLItem[MasterListFields.PARENTWEBID]				= MRLItem.ParentWebID;
							RLItem[MasterListFields.PARENTENTITYURL]			= MRLItem.ParentEntityURL;

							// If the user field cannot be assigned, the error is ignored so the
							// rest of the item is still saved. UserDisplayName below records the
							// name either way.
							try
							{
								RLItem[MasterListFields.USERINFO]				= MRLItem.User;
							}
							catch
							{}

							RLItem[MasterListFields.USERDISPLAYNAME]			= MRLItem.UserDisplayName;

							RLItem[MasterListFields.WEBID]					= MRLItem.WebID;
							RLItem[MasterListFields.SITEID]					= MRLItem.SiteID;

							// The content type field is left empty when no content type is given.
							if(MRLItem.EntityContentType != null)
							{ 
								RLItem[MasterListFields.ENTITYCONTENTTYPEID] = MRLItem.EntityContentType.Id.ToString();
							}

							RLItem.Update();
						}
						else
						{
							throw new Exception("Master Event List not found.");
						}
					}
					else
					{
						throw new Exception("Specified site collection not found.");
					}
				}
			}
			catch(Exception ex)
			{
				ExceptionHandler.HandleException(ex); 
			}
			finally
			{
				if(site != null)
				{
					site.Dispose();
				}
			}
		}

		#endregion List Management Methods

		#region SharePoint List Accessors

		/// <summary>
		/// Gets the master ratings list.
		/// </summary>
		/// <param name="SiteID">The site ID.</param>
		/// <returns>Returns the SPList object.</returns>
		public static SPList GetList(Guid SiteID)
		{
			return GetList(SiteID, MASTER_RATINGS_LIST_NAME);
		}

		/// <summary>
		/// Gets the master ratings list (with list name for future overloading).
		/// </summary>
		/// <param name="SiteID">The site id.</param>
		/// <param name="ListName">Name of the list.</param>
		/// <returns>Returns the list object if found and NULL otherwise.</returns>
		public static SPList GetList(Guid SiteID, string ListName)
		{
			SPSite site = null;
			SPList list = null;

			try
			{
				site = new SPSite(SiteID);
				{
					if(site != null)
					{
						list = site.RootWeb.Lists[ListName];
					}
				}
			}
			catch(Exception ex)
			{
				ExceptionHandler.HandleException(ex); 
			}

			return list;
		}

		/// <summary>
		/// Gets the master ratings list items based on a unique GUID.
		/// </summary>
		/// <param name="SiteID">The unique site id.</param>
		/// <param name="EntityID">The unique entity id.</param>
		/// <returns>Returns a collection of items.</returns>
		public static SPListItemCollection GetItems(Guid SiteID, Guid EntityID)
		{
			SPList ratingsList;
			SPQuery query;
			SPListItemCollection items = null;

			try
			{
				ratingsList = GetList(SiteID);
				
				query  = new SPQuery();
				// This matches every user's rating of the entity.
				query.Query = String.Format(System.Globalization.CultureInfo.InvariantCulture, "<Where><Eq><FieldRef Name=\"{0}\" /><Value Type=\"Guid\">{1}</Value></Eq></Where>", MasterListFields.ENTITYID, EntityID.ToString());

				items = ratingsList.GetItems(query);
			}
			catch(Exception ex)
			{
				ExceptionHandler.HandleException(ex);
			}

			return items;
		}

		/// <summary>
		/// Gets the master ratings list items based on a site, entity, and user.
		/// </summary>
		/// <param name="SiteID">The site ID.</param>
		/// <param name="EntityID">The entity ID.</param>
		/// <param name="User">The user.</param>
		/// <returns>Returns a collection of items.</returns>
		public static SPListItemCollection GetItems(Guid SiteID, Guid EntityID, SPUser User)
		{
			SPList ratingsList;
			SPQuery query;
			SPListItemCollection items = null;

			try
			{
				// A null user returns null, not every rating of the entity.
				if(User != null)
				{
					ratingsList = GetList(SiteID);

					query  = new SPQuery();
					// This matches on entity, site and user name. The name is XML-escaped because
					// it is placed inside CAML.
					query.Query = String.Format(System.Globalization.CultureInfo.InvariantCulture, "<Where><And><And><Eq><FieldRef Name=\"{0}\" /><Value Type=\"Guid\">{1}</Value></Eq><Eq><FieldRef Name=\"{2}\" /><Value Type=\"Guid\">{3}</Value></Eq></And><Eq><FieldRef Name=\"{4}\" /><Value Type=\"User\">{5}</Value></Eq></And></Where>", MasterListFields.ENTITYID, EntityID.ToString(), MasterListFields.SITEID, SiteID.ToString(), MasterListFields.USERINFO, System.Security.SecurityElement.Escape(User.Name.ToString()));

					items = ratingsList.GetItems(query);
				}
			}
			catch(Exception ex)
			{
				ExceptionHandler.HandleException(ex);
			}

			return items;
		}

		/// <summary>
		/// Gets an item for a specific entity for a given user.
		/// </summary>
		/// <param name="SiteID">Site guid.</param>
		/// <param name="EntityID">Entity guid.</param>
		/// <param name="User">SPUser object.</param>
		/// <returns>Returns a list item object.</returns>
		public static SPListItem GetItem(Guid SiteID, Guid EntityID, SPUser User)
		{
			SPListItem item = null;

			SPListItemCollection items = GetItems(SiteID, EntityID, User);

			// If the same user has several items, the last one in the result is used, and Save
			// updates that one.
			if(items != null && items.Count > 0)
			{
				item = items[items.Count - 1];
			}
                    		
			return item;
		}

		/// <summary>
		/// Sets the entity active flag.
		/// </summary>
		/// <param name="SiteID">The site id.</param>
		/// <param name="EntityID">The entity id.</param>
		/// <param name="Active">if set to <c>true</c> [active].</param>
		public static void SetEntityActive(Guid SiteID, Guid EntityID, bool Active)
		{
			try
			{
				SPList ratingsList = GetList(SiteID);
				
				SPQuery query = new SPQuery();
				query.Query = String.Format(System.Globalization.CultureInfo.InvariantCulture, "<Where><Eq><FieldRef Name=\"{0}\" /><Value Type=\"Guid\">{1}</Value></Eq></Where>", 
					MasterListFields.ENTITYID, 
					EntityID.ToString());
				SPListItemCollection items = ratingsList.GetItems(query);

				// Every user's rating of the entity receives the same flag.
				if(items != null && items.Count > 0)
				{
					foreach(SPListItem item in items)
					{
						item[MasterListFields.ENTITYACTIVE] = Active;
						item.Update();
					}
				}
			}
			catch(Exception ex)
			{
				ExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Deletes the master ratings list.
		/// </summary>
		/// <param name="site">The site.</param>
		public static void Delete(SPSite site)
		{
			SPWeb web = null;

			try
			{       
				if(site != null)
				{
					web = site.RootWeb;
					
					// The indexer throws when the list is absent. That error is passed to
					// ExceptionHandler and nothing is deleted.
					web.Lists[MASTER_RATINGS_LIST_NAME].Delete();
					web.Update();
				}
			}
			catch(Exception ex)
			{
				ExceptionHandler.HandleException(ex);
			}
		}
		#endregion SharePoint List Accessors
	}
}
