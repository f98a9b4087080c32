/*
 * Describes a place that weather can be looked up for, with two constructors that fill different
 * subsets of its fields. Any field a constructor skips keeps its default: null for strings and 0
 * for numbers.
 */
using System;

namespace QUALARO.Obdetec.WorldCockAndWeather
{	
	public class WeatherLocation
	{	
		private string city;
		private string area;
		private string weatherLocationCode;
		private string weatherLocationName;
		private string weatherLocationFullName;
		private string zipCode;
		private double longitude;
		private double latitude;
		private double timeZone;
		
		/// <summary>
		/// Takes the code first and sets the full name, but leaves name, longitude, latitude and
		/// time zone unset, so TimeZone reads 0.
		/// </summary>
		public WeatherLocation(string weatherLocationCode, string city, string area, string weatherLocationFullName, string zipCode)
		{
			this.weatherLocationCode = weatherLocationCode;
			this.city = city;
			this.area = area;
			this.weatherLocationFullName = weatherLocationFullName;
			this.zipCode = zipCode;
		}
		
		/// <summary>
		/// Takes city first and the code third and sets coordinates and time zone, but never sets
		/// the full name, so WeatherLoctaionFullName returns null.
		/// </summary>
		public WeatherLocation(string city, string area, string weatherLocationCode, string weatherLocationName
		    , string zipCode, double longitude, double latitude, double timeZone)
		{
			this.city = city;
			this.area = area;
			this.weatherLocationCode = weatherLocationCode;
			this.weatherLocationName = weatherLocationName;
			this.zipCode = zipCode;
			this.longitude = longitude;
			this.latitude = latitude;
			this.timeZone = timeZone;	 
		}

		public string City
		{
			get{return this.city;}
		}

		public string Area
		{
			get{return this.area;}
		}

		public string WeatherLocationCode
		{
			get {return this.weatherLocationCode;}
		}

		public string WeatherLocationName
		{
			get {return this.weatherLocationName;}
		}

		public string WeatherLoctaionFullName
		{
			get{return this.weatherLocationFullName;}
		}

		public string ZipCode
		{
			get{return this.zipCode;}
		}
		public double Longitude
		{
			get
			{
				return this.longitude;
			}
		}

		public double Latitude
		{
			get{return this.latitude;}
		}

		public double TimeZone
		{
			get{return this.timeZone;}
		}
		
	}
}
