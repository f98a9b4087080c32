/*
 * Plain data object describing one map pin: its position, the integer id of its type, how it is
 * drawn and labelled, its zoom level, and whether it shows. It holds no logic. Every property
 * reads or writes its backing field directly, with no checks on ranges or nulls.
 */
using System;

namespace Microsoft.InformationServices.VirtualEarth
{
    public class PushPin
    {
        private int _pushPinID;
        /// <summary>
        /// A plain integer; nothing here checks that it refers to an existing push pin type.
        /// </summary>
        private int _pushPinTypeID;
        /// <summary>
        /// Coordinates are decimal rather than double, so values keep their exact decimal digits;
        /// both start at zero.
        /// </summary>
        private Decimal _latitude;
        private Decimal _longitude;
        private string _imageUrl;
        private string _label;
        /// <summary>
        /// Name is the value PushPinNotUniqueException puts into its message when two pins share a
        /// name.
        /// </summary>
        private string _name;
        private string _description;
        private string _userDescription;
        /// <summary>
        /// Nullable so a pin can have no zoom level at all; null is the starting value.
        /// </summary>
        private int? _zoomLevel;
        /// <summary>
        /// New pins start visible, so Visible must be set to false to hide one.
        /// </summary>
        private bool _visible = true;
        /// <summary>
        /// Starts as false until set.
        /// </summary>
        private bool _permanent;
        private string _imageAltText;

        public int PushPinID
        {
            get
            {
                return _pushPinID;
            }
            set
            {
                _pushPinID = value;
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

        public Decimal Latitude
        {
            get
            {
                return _latitude;
            }
            set
            {
                _latitude = value;
            }
        }

        public Decimal Longitude
        {
            get
            {
                return _longitude;
            }
            set
            {
                _longitude = value;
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

        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                _label = value;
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

        public string UserDescription
        {
            get
            {
                return _userDescription;
            }
            set
            {
                _userDescription = value;
            }
        }

        public int? ZoomLevel
        {
            get
            {
                return _zoomLevel;
            }
            set
            {
                _zoomLevel = value;
            }
        }

        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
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
    }
}
