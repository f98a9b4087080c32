namespace BRILARIA.MasterList
{
	/// <summary>
	/// Zero'd enum to represent the entity type.
	/// </summary>
	public enum MELEntityType 
	{
		/// <summary>
		/// These values are stored as integers in the type fields, so existing numbers must not
		/// change.
		/// </summary>
		None = 0,
		Web = 1,
		List = 2,
		ListItem = 3,
		Site = 4,
		/// <summary>
		/// The site collection, which Site already numbers; the rating web parts use this name.
		/// </summary>
		SiteCollection = Site,
		Application = 5,
		Farm = 6,
	}
}
