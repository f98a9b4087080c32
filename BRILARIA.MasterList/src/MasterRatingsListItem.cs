using System;

namespace BRILARIA.MasterList
{
	/// <summary>
	/// One user's rating of one entity. The upper limit is fixed at construction and cannot change
	/// later.
	/// </summary>
	public sealed class MasterRatingsListItem : MasterListItem
	{
		#region Private Member Variables

		private int _EntityRating = 0;
		private int _EntityMaxRating = 0;

		#endregion Private Member Variables
		
		#region Constructors and Initializers

		/// <summary>
		/// Initializes a new instance of the <see cref="MasterRatingsListItem"/> class.
		/// </summary>
		/// <param name="SiteID">The site ID.</param>
		/// <param name="MaxRating">The maximum allowed rating.</param>
		public MasterRatingsListItem(Guid SiteID, int MaxRating)
		{
			// The base constructor that takes a SiteID is not chained here. The property is set
			// directly, and all other fields keep their defaults.
			this.SiteID = SiteID;
			this._EntityMaxRating = MaxRating;
		}

		#endregion Constructors and Initializers

		#region Accessors
		
		/// <summary>
		/// Gets or sets the entity rating.
		/// </summary>
		/// <value>The entity rating.</value>
		public int EntityRating 
		{
			get { return _EntityRating; }
			set 
			{ 
				// A rating equal to the maximum is accepted. There is no lower bound, so negative
				// ratings pass.
				if(value <= _EntityMaxRating)
				{
					_EntityRating = value;
				}
				else
				{
					throw new ArgumentException("The current rating must be less than the maximum allowed rating.");
				}
			}
		}	
	
		/// <summary>
		/// Gets the entity max rating.
		/// </summary>
		/// <value>The entity max rating.</value>
		public int EntityMaxRating {get {return _EntityMaxRating;}}

		/// <summary>
		/// Gets the entity adj rating.
		/// </summary>
		/// <value>The entity adj rating.</value>
		public decimal EntityAdjRating 
		{
			get
			{
				decimal dEntityAdjRating = 0;

				// A maximum of zero or less yields 0 instead of dividing by zero. Otherwise this
				// is the rating as a fraction of the maximum, so 3 of 5 gives 0.6.
				if(_EntityMaxRating > 0)
				{
					dEntityAdjRating = Convert.ToDecimal(_EntityRating) / Convert.ToDecimal(_EntityMaxRating);
				}

				return dEntityAdjRating;
			}
		}

		#endregion Accessors
	}
}
