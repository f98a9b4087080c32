/*
 * Holds one pin type's settings in private fields behind plain get/set properties. The setters
 * store values as given, with no checks, defaults or derived values, so a type reads back exactly
 * what was last assigned.
 */
namespace Microsoft.InformationServices.VirtualEarth
{
    /// <summary>
    /// Data model for one kind of map marker: its icon and the zoom levels at which its pins show.
    /// </summary>
    public class PushPinType
    {
        /// <summary>
        /// A plain int, the same type as the type ids that IPushPinDataSource's methods take as
        /// params and return from GetPushPinTypesForZoomLevel; it is 0 until set.
        /// </summary>
        private int _pushPinTypeID;
        private string _name;
        /// <summary>
        /// The string fields have no initializer, so they stay null, not empty, until set.
        /// </summary>
        private string _description;
        private string _imageUrl;
        private string _imageAltText;
        /// <summary>
        /// The bool fields start false until set.
        /// </summary>
        private bool _alwaysShown;
        private bool _shownByDefault;
        private bool _permanent;
        /// <summary>
        /// Null means no bound on that side.
        /// </summary>
        private int? _minVisibleZoomLevel;
        /// <summary>
        /// Set apart from the minimum; nothing here keeps the maximum at or above it.
        /// </summary>
        private int? _maxVisibleZoomLevel;

        public int PushPinTypeID
        {
            get
            {
                return _pushPinTypeID;
            }
            set
            {
                _pushPinTypeID = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public string ImageUrl
        {
            get
            {
                return _imageUrl;
            }
            set
            {
                _imageUrl = value;
            }
        }

        public string ImageAltText
        {
            get
            {
                return _imageAltText;
            }
            set
            {
                _imageAltText = value;
            }
        }

        public bool AlwaysShown
        {
            get
            {
                return _alwaysShown;
            }
            set
            {
                _alwaysShown = value;
            }
        }

        public bool ShownByDefault
        {
            get
            {
                return _shownByDefault;
            }
            set
            {
                _shownByDefault = value;
            }
        }

        public bool Permanent
        {
            get
            {
                return _permanent;
            }
            set
            {
                _permanent = value;
            }
        }

        /// <summary>
        /// Because this is an int?, a lifted comparison such as 5 &gt;= MinVisibleZoomLevel is
        /// false when the value is null, so a caller must test HasValue itself to treat null as no
        /// bound.
        /// </summary>
        public int? MinVisibleZoomLevel
        {
            get
            {
                return _minVisibleZoomLevel;
            }
            set
            {
                _minVisibleZoomLevel = value;
            }
        }

        public int? MaxVisibleZoomLevel
        {
            get
            {
                return _maxVisibleZoomLevel;
            }
            set
            {
                _maxVisibleZoomLevel = value;
            }
        }
    }
}
