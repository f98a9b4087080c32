using System;
using System.Globalization;
using System.Web.UI.WebControls;
using Microsoft.SharePoint;

namespace BRILARIA.MasterList
{
	/// <summary>
	/// A base MasterListItem object that all specific MasterListItem objects extend from.
	/// It represents the base items that any master list object has including who
	/// created it, from which site and the entity type itself.
	/// </summary>
	public class MasterListItem
	{
		#region Member Variables

		/// <summary>
		/// Guid.Empty marks an unset ID. The ratings list stores these values exactly as given, so
		/// unset IDs are saved as Guid.Empty.
		/// </summary>
		private Guid				_SiteID = Guid.Empty;

		/// <summary>
		/// There is no default user. UserID and UserLoginName return 0 and an empty string while
		/// this is null.
		/// </summary>
		private Microsoft.SharePoint.SPUser		_User;

		private Guid				_EntityID = Guid.Empty;
		private MELEntityType		_EntityTypeID = MELEntityType.None;
		private bool				_EntityActive = false;
		/// <summary>
		/// This is optional. MasterRatingsList.Add writes the content type ID only when it is set.
		/// </summary>
		private SPContentType		_EntityContentType;

		private Guid				_WebID = Guid.Empty;

		private Guid				_ParentWebID = Guid.Empty;
		private Guid				_ParentEntityID = Guid.Empty;
		private MELEntityType		_ParentEntityTypeID = MELEntityType.None;

		private string				_UserDisplayName = String.Empty;

		private string				_EntityURL = String.Empty;
		private string				_EntityDisplayName = String.Empty;

		private string				_ParentEntityDisplayName = String.Empty;
		private string				_ParentEntityURL = String.Empty;

		#endregion Member Variables

		#region Constructors and Initializers

		/// <summary>
		/// Initializes a new instance of the <see cref="MasterListItem"/> class.
		/// </summary>
		public MasterListItem()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MasterListItem"/> class.
		/// </summary>
		/// <param name="SiteID">The site ID.</param>
		public MasterListItem(Guid SiteID) : this()
		{
			this._SiteID = SiteID;
		}

		#endregion Constructors and Initializers

		#region Accessors

		/// <summary>
		/// Gets or sets the site ID.
		/// </summary>
		/// <value>The site ID.</value>
		public Guid SiteID	{get {return _SiteID;}	set {_SiteID = value;}}

		/// <summary>
		/// Gets or sets the entity ID.
		/// </summary>
		/// <value>The entity ID.</value>
		public Guid EntityID {get {return _EntityID;} set {_EntityID = value;}}

		/// <summary>
		/// Gets or sets the entity type ID.
		/// </summary>
		/// <value>The entity type ID.</value>
		public MELEntityType EntityTypeID {get {return _EntityTypeID;} set {_EntityTypeID = value;}}

		/// <summary>
		/// Gets or sets the parent entity type ID.
		/// </summary>
		/// <value>The parent entity type ID.</value>
		public MELEntityType ParentEntityTypeID {get {return _ParentEntityTypeID;} set {_ParentEntityTypeID = value;}}

		/// <summary>
		/// Gets or sets the web ID.
		/// </summary>
		/// <value>The web ID.</value>
		public Guid WebID {get {return _WebID;} set {_WebID = value;}}

		/// <summary>
		/// Gets or sets the parent web ID.
		/// </summary>
		/// <value>The parent web ID.</value>
		public Guid ParentWebID {get {return _ParentWebID;} set {_ParentWebID = value;}}

		/// <summary>
		/// Gets or sets the User.
		/// </summary>
		/// <value>The SharePoint User.</value>
		public Microsoft.SharePoint.SPUser User {get {return _User;} set {_User = value;}}

		/// <summary>
		/// Gets the user ID.
		/// </summary>
		/// <value>The user ID.</value>
		public int UserID
		{
			get
			{
				// Zero is returned when no user is attached, so callers cannot tell an unset user
				// from a user whose ID is 0.
				int iUserID = 0;
				
				if(_User != null)
				{
					iUserID = _User.ID;
				}

				return iUserID;
			}
		}
		
		/// <summary>
		/// Gets or sets the user display name.
		/// </summary>
		/// <value>The user display name.</value>
		public string UserDisplayName {get {return _UserDisplayName;}  set {_UserDisplayName = value;}}

		/// <summary>
		/// Gets the user login name.
		/// </summary>
		/// <value>The user login name.</value>
		public string UserLoginName
		{
			get
			{
				// An empty string is returned when no user is attached.
				string strUserLoginName = String.Empty;
				
				if(_User != null)
				{
					strUserLoginName = _User.LoginName;
				}

				return strUserLoginName;
			}
		}

		/// <summary>
		/// Gets or sets the entity URL.
		/// </summary>
		/// <value>The entity URL.</value>
		public string EntityURL {get {return _EntityURL;} set {_EntityURL = value;}}

		/// <summary>
		/// Gets or sets the display name of the entity.
		/// </summary>
		/// <value>The display name of the entity.</value>
		public string EntityDisplayName {get {return _EntityDisplayName;} set {_EntityDisplayName = value;}}
		
		/// <summary>
		/// Gets or sets the display name of the parent entity.
		/// </summary>
		/// <value>The display name of the parent entity.</value>
		public string ParentEntityDisplayName {get {return _ParentEntityDisplayName;} set {_ParentEntityDisplayName = value;}}

		/// <summary>
		/// Gets or sets the parent entity ID.
		/// </summary>
		/// <value>The parent entity ID.</value>
		public Guid ParentEntityID {get {return _ParentEntityID;} set {_ParentEntityID = value;}}

		/// <summary>
		/// Gets or sets a value indicating whether the entity is active or not.
		/// </summary>
		/// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
		public bool EntityActive {get {return _EntityActive;} set {_EntityActive = value;}}

		/// <summary>
		/// Gets or sets the parent entity URL.
		/// </summary>
		/// <value>The parent entity URL.</value>
		public string ParentEntityURL {get {return _ParentEntityURL;} set {_ParentEntityURL = value;}}

		/// <summary>
		/// Gets or sets the content type.
		/// </summary>
		/// <value>The content type.</value>
		public Microsoft.SharePoint.SPContentType EntityContentType {get {return _EntityContentType;} set {_EntityContentType = value;}}
		#endregion Accessors

		#region Formatting Methods

		/// <summary>
		/// Formats the username from the format contained with a SharePoint user account.
		/// </summary>
		/// <param name="UserInfo">User string.</param>
		/// <returns>Returns parsed username.</returns>
		public static string FormatUserName(string UserInfo)
		{
			string strUserName = String.Empty;

			if(!String.IsNullOrEmpty(UserInfo))
			{
				// Expects the "ID;#Name" form of a SharePoint user field value, so "12;#Jane Doe"
				// gives "Jane Doe". If there is no '#', IndexOf returns -1 and the whole string is
				// returned unchanged.
				int iIndexOf = UserInfo.IndexOf('#');
				
				strUserName = UserInfo.Substring(iIndexOf+1);
			}

			return strUserName;
		}

		/// <summary>
		/// Formats the user ID.
		/// </summary>
		/// <param name="UserInfo">The user info.</param>
		/// <returns>Returns parsed user ID.</returns>
		public static int FormatUserID(string UserInfo)
		{
			int iUserID = 0;

			if(!String.IsNullOrEmpty(UserInfo))
			{
				// Takes the text before the first ';', so "12;#Jane Doe" gives 12. Substring
				// throws if there is no ';', and Parse throws if the prefix is not a number.
				string strUserID = UserInfo.Substring(0,UserInfo.IndexOf(';'));

				iUserID = Int32.Parse(strUserID, CultureInfo.InvariantCulture);
			}

			return iUserID;
		}

		/// <summary>
		/// Formats the URL and display name into a .NET HyperLink control.
		/// </summary>
		/// <param name="Url">The URL.</param>
		/// <param name="DisplayName">Display name.</param>
		/// <returns>Returns fully assembled HyperLink control.</returns>
		public static HyperLink FormatHyperlink(string Url, string DisplayName)
		{
			HyperLink hl = new HyperLink();
			string strUrl = String.Empty;
			string[] arrEntityURL;

			// An empty URL yields a HyperLink with no target and no text.
			if(!String.IsNullOrEmpty(Url))
			{
				if(!String.IsNullOrEmpty(DisplayName))
				{
					// SharePoint URL field values have the form "url, description", and only the
					// part before the first comma is used, so "/a.aspx, Home" gives "/a.aspx".
					// With no display name the target stays empty.
					arrEntityURL = Url.Split(new Char[]{','});
					strUrl = arrEntityURL[0];
				}

				hl.NavigateUrl = strUrl;
				hl.Text = DisplayName;
			}

			return hl;
		}
		#endregion Formatting Methods

	}
}
