/*
 * Relative XPaths resolved from the document node, so the config's root element must be Providers,
 * e.g. Providers/WeatherProvider/type-name.
 */
namespace QUALARO.Obdetec.WorldCockAndWeather
{
    public struct WeatherProviderXPath
    {
        static string WeatherProvider = "Providers/WeatherProvider";
        public static string AssemblyFile = WeatherProvider + "/assembly-file";
        public static string TypeName = WeatherProvider + "/type-name";
    }
}
