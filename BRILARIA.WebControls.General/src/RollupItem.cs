/*
 * Holds one collaboration rollup entry: an entity's identifier, URL, display name, description and
 * count, its parent's name and URL, the created and modified times, and an SPUser. Each property
 * reads and writes its backing field directly, with no checks or conversions. A new instance has
 * empty strings for the URL and name fields, a null description and user, Guid.Empty,
 * DateTime.MinValue for both dates, and a count of 0.
 */
using System;
using Microsoft.SharePoint;

namespace BRILARIA.WebControls.General
{
    /// <summary>
    /// Class to hold collaboration rollup information.
    /// </summary>
    public sealed class RollupItem
    {      
        #region Variables

        /// <summary>
        /// Stays null until it is assigned.
        /// </summary>
        private SPUser _User;

        /// <summary>
        /// Guid.Empty until it is set.
        /// </summary>
        private Guid _EntityID;

        private string _EntityURL = string.Empty;

        private string _EntityDisplayName = string.Empty;

        private string _ParentEntityDisplayName = string.Empty;

        private string _ParentEntityURL = string.Empty;

        /// <summary>
        /// Stays DateTime.MinValue until it is assigned, so readers cannot tell an unset date from
        /// a real one.
        /// </summary>
        private DateTime _Created;

        private DateTime _Modified;

        private int _EntityCount;

        /// <summary>
        /// This is the only string field without an initializer, so unlike the others it reads as
        /// null rather than empty until it is set.
        /// </summary>
        private string _EntityDescription;

        #endregion

        #region Constructors

        /// <summary>
        /// Everything is filled in through the property setters after construction.
        /// </summary>
        public RollupItem()
        {
        }

        #endregion

        #region Properties

        public Guid EntityID
        {
            get
            {
                return this._EntityID;
            }

            set
            {
                this._EntityID = value;
            }
        }

        public SPUser User
        {
            get
            {
                return this._User;
            }

            set
            {
                this._User = value;
            }
        }

        public DateTime Created
        {
            get
            {
                return this._Created;
            }

            set
            {
                this._Created = value;
            }
        }

        public DateTime Modified
        {
            get
            {
                return this._Modified;
            }

            set
            {
                this._Modified = value;
            }
        }

        public string EntityURL
        {
            get
            {
                return this._EntityURL;
            }

            set
            {
                this._EntityURL = value;
            }
        }

        public string EntityDisplayName
        {
            get
            {
                return this._EntityDisplayName;
            }

            set
            {
                this._EntityDisplayName = value;
            }
        }

        public string ParentEntityDisplayName
        {
            get
            {
                return this._ParentEntityDisplayName;
            }

            set
            {
                this._ParentEntityDisplayName = value;
            }
        }

        public string ParentEntityURL
        {
            get
            {
                return this._ParentEntityURL;
            }

            set
            {
                this._ParentEntityURL = value;
            }
        }

        /// <summary>
        /// No range is enforced, so negative values are stored as given.
        /// </summary>
        public int EntityCount
        {
            get
            {
                return this._EntityCount;
            }

            set
            {
                this._EntityCount = value;
            }
        }

        public string EntityDescription
        {
            get
            {
                return this._EntityDescription;
            }

            set
            {
                this._EntityDescription = value;
            }
        }

        #endregion
    }
}
