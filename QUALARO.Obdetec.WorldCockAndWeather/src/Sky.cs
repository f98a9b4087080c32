/*
 * Value type that bundles a sky description, a numeric sky code and an image URL. default(Sky) has
 * null strings and code 0.
 */
namespace QUALARO.Obdetec.WorldCockAndWeather
{
    public struct Sky
    {
        string skyType;
        int skyCode;
        string imageUrl;

        public Sky(string skyType, int skyCode, string imageUrl)
        {
            this.skyType = skyType;
            this.skyCode = skyCode;
            this.imageUrl = imageUrl;
        }

        public string SkyType
        {
            get { return this.skyType; }
        }

        public int SkyCode
        {
            get { return this.skyCode; }
        }

        public string ImageUrl
        {
            get { return this.imageUrl; }
        }
    }
}
