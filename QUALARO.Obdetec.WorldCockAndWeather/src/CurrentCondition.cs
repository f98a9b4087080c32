/*
 * Holds one observation of current weather: temperatures, humidity, wind, date and sky state. The
 * values are set once in the constructor and read back through get-only properties.
 */
using System;
namespace QUALARO.Obdetec.WorldCockAndWeather
{
	public class CurrentCondition
	{
		private int temperature;
		private int feelsLike;
		private string observationPoint;
		private int humidity;
		private string windDisplay;
		private int windSpeed;
		private DateTime date;
		private string day;
		private Sky skyCondition;

		/// <summary>
		/// Parameter order differs from field order, with date and day coming third and fourth,
		/// before observationPoint. Several neighbouring parameters share a type, so a positional
		/// swap would still compile and go unnoticed.
		/// </summary>
		public CurrentCondition(int temperature, int feelsLike, DateTime date, string day, string observationPoint, int humidity, string windDisplay, int windSpeed, Sky skyCondition)
		{
			this.temperature = temperature;
			this.feelsLike = feelsLike;
			this.date = date;
			this.day = day;
			this.observationPoint = observationPoint;
			this.humidity =humidity;
			this.windDisplay = windDisplay;
			this.windSpeed = windSpeed;
			this.skyCondition = skyCondition;
		}

		public int Temperature
		{
			get{return this.temperature;}
		}

		public int FeelsLike
		{
			get{return this.feelsLike;}
		}

		public DateTime Date
		{
			get{return this.date;}
		}

		public string Day
		{
			get{return this.day;}
		}

		public string ObservationPoint
		{
			get{return this.observationPoint;}
		}

		public int Humidity
		{
			get{return this.humidity;}
		}

		public string WindDisplay
		{
			get{return this.windDisplay;}
		}

		public int WindSpeed
		{
			get{return this.windSpeed;}
		}

		public Sky SkyCondition
		{
			get{return this.skyCondition;}
		}
	}
}
