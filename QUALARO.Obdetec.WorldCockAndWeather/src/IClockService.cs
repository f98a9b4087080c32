/*
 * Declares four ways to get a current DateTime: by numeric time-zone offset, by country, by city
 * and area, or by location code.
 */
using System;

namespace QUALARO.Obdetec.WorldCockAndWeather
{
    public interface IClockService
    {
        DateTime GetCurrentTimeFromTimeZone(double timeZone);
        DateTime GetCurrentTimeFromCountry(string country);
        DateTime GetCurrentTimeFromCityArea(string city, string area);
        DateTime GetCurrentTimeFromCode(string locationCode);
    }
}
