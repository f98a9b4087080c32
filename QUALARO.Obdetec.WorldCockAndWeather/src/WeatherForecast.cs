/*
 * Holds one day's forecast: low and high temperatures, date, day name, sky code and text, and
 * precipitation, all fixed at construction.
 */
using System;

namespace QUALARO.Obdetec.WorldCockAndWeather
{	
	public class WeatherForecast
	{
		private int lowTemp;
		private int highTemp;
		private DateTime date;
		private string dayOfWeek;
		private int skyCodeDay;
		private string skyTextDay;
		/// <summary>
		/// Precipitation is kept as a string, so no numeric range or unit is enforced here.
		/// </summary>
		private string precipitation;

		public WeatherForecast(int lowTemp, int highTemp, DateTime date, string dayOfWeek, int skyCodeDay, string skyTextDay, string precipitation)
		{
			this.lowTemp = lowTemp;
			this.highTemp = highTemp;
			this.date = date;
			this.dayOfWeek = dayOfWeek;
			this.skyCodeDay = skyCodeDay;
			this.skyTextDay = skyTextDay;
			this.precipitation = precipitation;
		}

		public int LowTemp
		{
			get{return this.lowTemp;}
		}
		public int HighTemp
		{
			get{return this.highTemp;}	
		}

		public DateTime Date
		{
			get{return this.date;}	
		}

		public string DayOfWeek
		{
			get{return this.dayOfWeek;}
		}

		public int SkyCodeDay
		{
			get{return this.skyCodeDay;}
		}

		/// <summary>
		/// Returns the skyTextDay field, which is the text passed as the constructor's sixth
		/// argument.
		/// </summary>
		public string SkyCodeText
		{
			get{return skyTextDay;}
		}

		public string Precipitation
		{
			get {return this.precipitation;}
		}
		
	}
}
