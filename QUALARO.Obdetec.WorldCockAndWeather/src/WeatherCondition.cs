/*
 * Groups a location, its current condition, the data provider credited for it and a forecast list
 * into one result with get-only properties.
 */
using System.Collections.Generic;
namespace QUALARO.Obdetec.WorldCockAndWeather
{
	public class WeatherCondition
	{
		private WeatherLocation location;
		private CurrentCondition currentCondition;
		private WeatherDataProvider weatherDataProvider;
		/// <summary>
		/// The property returns this same list, so callers can change its contents even though
		/// there is no setter.
		/// </summary>
		private List<WeatherForecast> weatherForeCast;

		public WeatherCondition(WeatherLocation location, CurrentCondition currentCondition, WeatherDataProvider weatherDataProvider, List<WeatherForecast> weatherForeCast)
		{
            this.location = location;
            this.currentCondition = currentCondition;
            this.weatherDataProvider = weatherDataProvider;
            this.weatherForeCast = weatherForeCast;
		}

		public WeatherLocation Location
		{
			get{return this.location;}
		}

		public CurrentCondition CurrentCondition
		{
			get{return this.currentCondition;}
		}

		public WeatherDataProvider WeatherDataProvider
		{
			get{return this.weatherDataProvider;}
		}

		public List<WeatherForecast> WeatherForeCast
		{
			get{return this.weatherForeCast;}
		}
	}
}
