/*
 * Declares three internal enumerations: the date and time format choices, a horizontal or vertical
 * orientation, and small, medium or large weather image sizes.
 */
namespace QUALARO.Obdetec.WorldClockAndWeather
{
	internal enum ClockDateTimeFormat
	{
		ShortDate,
		LongDate,

		FullDateTimeShort,
		FullDateTimeLong,
		GeneralDateTimeShort,

		GeneralDateTimeLong,
		ShortTime,
	
		LongTime,
	
		CustomGeneralDDMMYY,
		CustomGeneralMMDDYY,

		CustomFullDDDMMMYY
	}
	internal enum WebPartOreintation
	{
		Horizontal,
		Vertical
	}
	internal enum WeatherImageSize
	{		
		Small,
		Medium,
		Large
	}
}
