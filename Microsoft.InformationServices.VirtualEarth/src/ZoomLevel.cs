/*
 * Pairs a numeric zoom level with an optional display name.
 */
namespace Microsoft.InformationServices.VirtualEarth
{
    public class ZoomLevel
    {
        private string _zoomName;
        private int _level;

        public string ZoomName
        {
            get
            {
                // A null or empty name falls back to the level number, so level 5 with no name
                // reads as "5".
                if (string.IsNullOrEmpty(_zoomName))
                {
                    return _level.ToString();
                }

                return _zoomName;
            }
            set
            {
                _zoomName = value;
            }
        }

        public int Level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
            }
        }
    }
}
