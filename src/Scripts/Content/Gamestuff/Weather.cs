/*
 * Serializable weather: its season, time of day, climate values and a description.
 */
using UnityEngine;

/// <summary>
/// Weather.
/// </summary>
[System.Serializable]
public class Weather
{
	public WeatherSeason weatherSeason;
	public WeatherDayTime weatherDayTime;

	public float temperatureWeather;
	public float humidityWeather;
	public float waterLevel;

	public string weatherDescription = string.Empty;

	/// <summary>
	/// Casts the stored day time to WeatherDayTimeDE by its number, so both enums need their
	/// members in the same order.
	/// </summary>
	public WeatherDayTimeDE weatherDayTimeDE { get { return (WeatherDayTimeDE)weatherDayTime; } }

	public Weather()
	{
		
	}
}
