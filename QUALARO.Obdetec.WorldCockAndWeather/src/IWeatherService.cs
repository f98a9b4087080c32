/*
 * Declares location search plus current-condition and forecast lookups. Each lookup can take a
 * WeatherLocation, a city and area pair, or a location code, and condition lookups also take the
 * unit as a string.
 */
using System.Collections.Generic;

namespace QUALARO.Obdetec.WorldCockAndWeather
{	
	public interface IWeatherService
	{
	    List<WeatherLocation> GetWeatherLocations(string searchText);
        WeatherCondition GetWeatherCondition(WeatherLocation  location, string degType);
        WeatherCondition GetWeatherCondition(string city, string area, string degType);
        WeatherCondition GetWeatherCondition(string locationCode, string degType);
        List<WeatherForecast> GetWeatherForecast(string city, string area);
        List<WeatherForecast> GetWeatherForecast(string locationCode);
        List<WeatherForecast> GetWeatherForecast(WeatherLocation  location);
	}
}
