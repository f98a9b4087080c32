/*
 * Field names for master list items; MasterRatingsList uses them both as keys into SPListItem
 * values and as FieldRef names in its CAML queries, so each must match the list's field name
 * exactly.
 */
namespace BRILARIA.MasterList
{
	/// <summary>
	/// Master List Field constants.
	/// </summary>
	public struct MasterListFields
	{
		public const string EVENTID								= "EventID";
		/// <summary>
		/// Stored as a Guid and matched with Value Type="Guid" in the ratings queries that look up
		/// or deactivate an entity's items.
		/// </summary>
		public const string ENTITYID							= "EntityID";		
		/// <summary>
		/// Holds the MELEntityType cast to int, so Site and SiteCollection both store 4.
		/// </summary>
		public const string ENTITYTYPEID						= "EntityTypeID";
		public const string PARENTENTITYTYPEID					= "ParentEntityTypeID";
		public const string EVENTTYPEID							= "EventTypeID";
		public const string WEBID								= "WebID";
		public const string PARENTWEBID							= "ParentWebID";
		public const string SITEID								= "SiteID";
		public const string EVENTCREATED						= "EventCreated";
		public const string CREATED								= "Created";		
		public const string MODIFIED							= "Modified";
		public const string ENTITYURL							= "EntityURL";
		public const string ENTITYDISPLAYNAME					= "EntityDisplayName";
		public const string PARENTENTITYDISPLAYNAME				= "ParentEntityDisplayName";
		public const string PARENTENTITYID						= "ParentEntityID";
		public const string ENTITYACTIVE						= "EntityActive";
		public const string PARENTENTITYURL						= "ParentEntityURL";
		public const string ENTITYCONTENTTYPEID					= "EntityContentTypeID";
		public const string ENTITYRATING						= "EntityRating";
		public const string ENTITYMAXRATING						= "EntityMaxRating";
		/// <summary>
		/// Written from EntityAdjRating, which is rating divided by max rating as a decimal, e.g. 3
		/// of 5 gives 0.6, and 0 when the max is 0.
		/// </summary>
		public const string ENTITYADJRATING						= "EntityAdjRating";
		/// <summary>
		/// Set to the SPUser itself; the per-user query compares it with Value Type="User" against
		/// the XML-escaped user name.
		/// </summary>
		public const string USERINFO							= "UserInfo";
		public const string USERDISPLAYNAME						= "UserDisplayName";
		public const string ENTITYCOUNT							= "EntityCount";
		public const string ENTITYDESCRIPTION					= "EntityDescription";
	}
}
