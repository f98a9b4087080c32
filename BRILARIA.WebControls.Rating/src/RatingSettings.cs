/*
 * Holds the display and behavior options for a rating control as a property bag and turns them
 * into a JSON string through ToJSON. Each property reads and writes its own protected backing
 * field with no checks, so values are stored exactly as set and only take meaning wherever the
 * JSON is consumed. The class is marked serializable. Its defaults describe a disabled five-unit
 * rater that starts at one and allows repeated ratings.
 */
using Microsoft.Web.Script.Serialization;
using System;

namespace BRILARIA.WebControls.Rating
{
    [Serializable]
    internal class RatingSettings
    {

        /// <summary>
        /// Width and height default to zero and are never derived from the image URLs, so a caller
        /// must set them for the units to have a size.
        /// </summary>
        protected int _UnitWidth;
        protected int _UnitHeight;
        /// <summary>
        /// Starts false, so a new settings object describes a disabled rater until IsEnabled is
        /// set.
        /// </summary>
        protected bool _IsEnabled;
        /// <summary>
        /// Units and DefaultRating are independent: nothing keeps DefaultRating within 1..Units, so
        /// setting Units to 3 leaves DefaultRating at whatever it was.
        /// </summary>
        protected int _Units = 5;
        protected int _DefaultRating = 1;
        protected bool _AllowMultipleRatings = true;

        /// <summary>
        /// There are five hints, one for each default unit. The array is not resized when Units
        /// changes, so with Units set to 10 only the first five units have a hint entry.
        /// </summary>
        protected string[] _Hints = new string[]{"1 out of 5", "2 out of 5", "3 out of 5", "4 out of 5", "5 out of 5"};
        /// <summary>
        /// The string fields start empty rather than null, but their setters accept null and store
        /// it as given.
        /// </summary>
        protected string _AfterRatingMessage = string.Empty;
        protected string _ParentRaterID = string.Empty;
        protected string _ErrorMessage = string.Empty;
        protected string _SavingMessage = string.Empty;
        protected string _UnratedUnitImgUrl = string.Empty;
        protected string _HoverUnitImgUrl = string.Empty;
        protected string _RatedUnitImgUrl = string.Empty;
        protected string _RatedHalfUnitImgUrl = string.Empty;
        protected string _AfterRatedImgUrl = string.Empty;
        protected string _AfterRatedHalfImgUrl = string.Empty;
        protected string _CallbackFunction = string.Empty;

        public RatingSettings()
        {

        }

        public string ParentRaterID
        {
            get
            {
                return _ParentRaterID;
            }
            set
            {
                _ParentRaterID = value;
            }
        }

        public int Units
        {
            get
            {
                return _Units;
            }
            set
            {
                _Units = value;
            }
        }
        public int UnitWidth
        {
            get
            {
                return _UnitWidth;
            }
            set
            {
                _UnitWidth = value;
            }
        }
        public int UnitHeight
        {
            get
            {
                return _UnitHeight;
            }
            set
            {
                _UnitHeight = value;
            }
        }

        public int DefaultRating
        {
            get
            {
                return _DefaultRating;
            }
            set
            {
                _DefaultRating = value;
            }
        }
        public bool IsEnabled
        {
            get
            {
                return _IsEnabled;
            }
            set
            {
                _IsEnabled = value;
            }
        }

        public bool AllowMultipleRatings
        {
            get
            {
                return _AllowMultipleRatings;
            }
            set
            {
                _AllowMultipleRatings = value;
            }
        }

        /// <summary>
        /// The getter and setter pass the array reference itself, so changing an element of the
        /// returned array also changes these settings.
        /// </summary>
        public string[] Hints
        {
            get
            {
                return _Hints;
            }
            set
            {
                _Hints = value;
            }
        }

        public string AfterRatingMessage
        {
            get
            {
                return _AfterRatingMessage;
            }
            set
            {
                _AfterRatingMessage = value;
            }
        }
        public string ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }
            set
            {
                _ErrorMessage = value;
            }
        }
        public string SavingMessage
        {
            get
            {
                return _SavingMessage;
            }
            set
            {
                _SavingMessage = value;
            }
        }
        public string UnratedUnitImgUrl
        {
            get
            {
                return _UnratedUnitImgUrl;
            }
            set
            {
                _UnratedUnitImgUrl = value;
            }
        }

        public string HoverUnitImgUrl
        {
            get
            {
                return _HoverUnitImgUrl;
            }
            set
            {
                _HoverUnitImgUrl = value;
            }
        }

        public string RatedUnitImgUrl
        {
            get
            {
                return _RatedUnitImgUrl;
            }
            set
            {
                _RatedUnitImgUrl = value;
            }
        }
        public string RatedHalfUnitImgUrl
        {
            get
            {
                return _RatedHalfUnitImgUrl;
            }
            set
            {
                _RatedHalfUnitImgUrl = value;
            }
        }

        public string AfterRatedImgUrl
        {
            get
            {
                return _AfterRatedImgUrl;
            }
            set
            {
                _AfterRatedImgUrl = value;
            }
        }

        public string AfterRatedHalfImgUrl
        {
            get
            {
                return _AfterRatedHalfImgUrl;
            }
            set
            {
                _AfterRatedHalfImgUrl = value;
            }
        }

        public string CallbackFunction
        {
            get
            {
                return _CallbackFunction;
            }
            set
            {
                _CallbackFunction = value;
            }
        }
        /// <summary>
        /// Passes the whole object to the serializer, so the output reflects the property values at
        /// the time of the call. Call it after all settings have been assigned.
        /// </summary>
        public string ToJSON()
        {
            return JavaScriptObjectSerializer.Serialize(this);
        }

    }
}
