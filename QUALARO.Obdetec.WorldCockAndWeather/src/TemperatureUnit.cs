/*
 * Two temperature units; Celcius is 0 and therefore the default.
 */
namespace QUALARO.Obdetec.WorldCockAndWeather
{
    public enum TemperatureUnit
    {
        Celcius = 0,
        Fahrenaheit = 1
    }   
}
