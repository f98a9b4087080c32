/*
 * Names eight sky states numbered 0 to 7; the default value is Clear.
 */
namespace QUALARO.Obdetec.WorldCockAndWeather
{
    public enum SkyType
    {
        Clear = 0,
        Fair = 1,
        Rain = 2,
        Sunny = 3,
        Cloudy = 4,
        PartlyCloudy = 5,
        MostlyCloudy = 6,
        NotAvailable = 7
    }
}
