/*
 * Creates the game's weather from the device clock and turns it into a sentence.
 * GetTheActualWeather picks a season from the date and then calls setCurrentDaytime,
 * setCurrentHumidity and setCurrentTemperature in that order, because daytime depends on season
 * and temperature depends on both. GetWeatherDescription reads GameData.actualWeather and chains
 * small helpers, each picking a random word in the current language. SetTheWeatherToLists copies
 * the stored temperature and humidity onto a player's apartments and rooms. The static
 * temperatureCorrector is shared state that shifts the thresholds used to call a temperature cold
 * or warm.
 */
using UnityEngine;
using System;

public class GetWeather : MonoBehaviour {

	/// <summary>
	/// Added to every cold/warm threshold in GetWeatherDescription. A positive value raises the
	/// thresholds, so more temperatures read as cold. GetTheActualWeather sets it back to 0.
	/// </summary>
	public static float temperatureCorrector;

	/// <summary>
	/// Each apartment's standard values take the temperature and humidity from
	/// GameData.actualWeather, and then each of its rooms starts from those values. Any earlier
	/// per-room values are overwritten, so GameData.actualWeather must already be set.
	/// </summary>
	public static void SetTheWeatherToLists(Player player){
		foreach(ApartmentMap apartment in player.apartment){
			apartment.temperatureStandard = GameData.actualWeather.temperatureWeather;
			apartment.humidityStandard = GameData.actualWeather.humidityWeather;
			foreach(RoomMap room in apartment.room){
				room.temperature = apartment.temperatureStandard;
				room.humidity = apartment.humidityStandard;
			}
		}
	}

	/// <summary>
	/// Random.Range with two ints excludes its upper bound, so passing the array length yields
	/// every index from 0 to Length-1. Each helper returns its word with a leading space so the
	/// pieces can be joined directly.
	/// </summary>
	public static string coldWeatherString(){
		string[] coldWeatherArrayEN = new [] {"cold","uncomfortable","changeable","icy"};
		string[] coldWeatherArrayDE = new [] {"kalter","unangenehmer","wechselhafter","eisiger"};
		string coldWeatherString;
		switch (GameData.language) {
		case Language.EN:
			coldWeatherString = " " + coldWeatherArrayEN[UnityEngine.Random.Range(0, coldWeatherArrayEN.Length)];
			break;
		case Language.DE:
			coldWeatherString = " " + coldWeatherArrayDE[UnityEngine.Random.Range(0, coldWeatherArrayDE.Length)];
			break;
		// Any language other than EN or DE falls back to the English words.
		default:
			coldWeatherString = " " + coldWeatherArrayEN[UnityEngine.Random.Range(0, coldWeatherArrayEN.Length)];
			break;
		}

		return coldWeatherString;
	}

	public static string warmWeatherString(){
		string[] warmWeatherArrayEN = new [] {"nice","sunny","friendly","warm","hot"};
		string[] warmWeatherArrayDE = new [] {"schoener","sonniger","freundlicher","warmer","heißer"};
		string warmWeatherString;
		switch (GameData.language) {
		case Language.EN:
			warmWeatherString = " " + warmWeatherArrayEN[UnityEngine.Random.Range(0, warmWeatherArrayEN.Length)];
			break;
		case Language.DE:
			warmWeatherString = " " + warmWeatherArrayDE[UnityEngine.Random.Range(0, warmWeatherArrayDE.Length)];
			break;
		default:
			warmWeatherString = " " + warmWeatherArrayEN[UnityEngine.Random.Range(0, warmWeatherArrayEN.Length)];
			break;
		}
		
		return warmWeatherString;
	}

	/// <summary>
	/// The wet words depend on the stored temperature. Above 0 gives rain or fog words, and 0 or
	/// below gives snow words; at -3 the English pick is "snowy" or "wintery".
	/// </summary>
	public static string wetWeatherString(){
		string[] wetWeatherArrayEN;
		string[] wetWeatherArrayDE;
		if (GameData.actualWeather.temperatureWeather > 0f) {
			wetWeatherArrayEN = new [] {"wet", "rainy","moist"};
			wetWeatherArrayDE = new [] {"feucht","regnerisch","neblig"};
		} else {
			wetWeatherArrayEN = new [] {"snowy","wintery"};
			wetWeatherArrayDE = new [] {"verschneit","winterlich"};
		}
		string wetWeatherString;
		switch (GameData.language) {
		case Language.EN:
			wetWeatherString = " " + wetWeatherArrayEN[UnityEngine.Random.Range(0, wetWeatherArrayEN.Length)];
			break;
		case Language.DE:
			wetWeatherString = " " + wetWeatherArrayDE[UnityEngine.Random.Range(0, wetWeatherArrayDE.Length)];
			break;
		default:
			wetWeatherString = " " + wetWeatherArrayEN[UnityEngine.Random.Range(0, wetWeatherArrayEN.Length)];
			break;
		}
		
		return wetWeatherString;
	}

	/// <summary>
	/// Each array has a single entry, so the random pick always returns that one word.
	/// </summary>
	public static string dryWeatherString(){
		string[] dryWeatherArrayEN = new [] {"dry"};
		string[] dryWeatherArrayDE = new [] {"trocken"};
		string dryWeatherString;
		switch (GameData.language) {
		case Language.EN:
			dryWeatherString = " " + dryWeatherArrayEN[UnityEngine.Random.Range(0, dryWeatherArrayEN.Length)];
			break;
		case Language.DE:
			dryWeatherString = " " + dryWeatherArrayDE[UnityEngine.Random.Range(0, dryWeatherArrayDE.Length)];
			break;
		default:
			dryWeatherString = " " + dryWeatherArrayEN[UnityEngine.Random.Range(0, dryWeatherArrayEN.Length)];
			break;
		}
		
		return dryWeatherString;
	}

	/// <summary>
	/// Wraps the season name as the middle of the sentence. The German cast to WeatherSeasonDE maps
	/// by underlying value, so both enums must list their members in the same order. Languages
	/// other than EN and DE get an empty string because there is no default branch.
	/// </summary>
	public static string seasonWeatherString(){
		string seasonWeatherString = string.Empty;
		switch (GameData.language) {
		case Language.EN:
			seasonWeatherString = " " + GameData.actualWeather.weatherSeason.ToString() + " day. It is ";
			break;
		case Language.DE:
			seasonWeatherString = " Tag im " + ((WeatherSeasonDE)GameData.actualWeather.weatherSeason).ToString() + ". Es ist ";
			break;
		}
		
		return seasonWeatherString;
	}
	
	/// <summary>
	/// Ends the sentence with the time of day. German uses "in dieser" only for Night and "an
	/// diesem" for every other time. The WeatherDayTimeDE cast needs the same member order as
	/// WeatherDayTime.
	/// </summary>
	public static string daytimeWeatherString(){
		string daytimeWeatherString;
		switch (GameData.language) {
		case Language.EN:
			daytimeWeatherString = " at this " + GameData.actualWeather.weatherDayTime.ToString() + ".";
			break;
		case Language.DE:
			if (GameData.actualWeather.weatherDayTime != WeatherDayTime.Night) {
				daytimeWeatherString =" an diesem " + ((WeatherDayTimeDE)GameData.actualWeather.weatherDayTime).ToString() + ".";
			} else {
				daytimeWeatherString =" in dieser " + ((WeatherDayTimeDE)GameData.actualWeather.weatherDayTime).ToString() + ".";
			}
			break;
		default:
			daytimeWeatherString = " at this " + GameData.actualWeather.weatherDayTime.ToString() + ".";
			break;
		}
		
		return daytimeWeatherString;
	}


	/// <summary>
	/// Builds opening + temperature word + season phrase + moisture word + daytime phrase. Each
	/// time-of-day and season pair has its own threshold plus temperatureCorrector: at or below it
	/// the cold word is used, above it the warm word. Moisture reads dry only when waterLevel is
	/// exactly 0. Example, summer noon at 25 with waterLevel 0 in English: "It is a" + a warm word
	/// + " Summer day. It is " + " dry" + " at this Noon."
	/// </summary>
	public static string GetWeatherDescription(){
		string weatherDescription = "It is a";
		string germanBeginnWeatherDescription = "Es ist ein";
		// The initializer already holds the English opening, so only the German branch changes the
		// text.
		switch (GameData.language) {
		case Language.EN:
			weatherDescription = "It is a";
			break;
		case Language.DE:
			weatherDescription = germanBeginnWeatherDescription;
			break;
		default:
			weatherDescription = "It is a";
			break;
		}
		// A time of day or season outside these cases leaves only the opening words.
		switch (GameData.actualWeather.weatherDayTime) {
		case WeatherDayTime.Morning:
			switch (GameData.actualWeather.weatherSeason) {
			case WeatherSeason.Winter:
				// With the corrector at 0, winter morning is cold at -2 or below.
				// setCurrentTemperature draws -15 to 1 here, so most winter mornings read cold.
				if (GameData.actualWeather.temperatureWeather <= (-2f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Spring:
				// Spring morning threshold 8 against drawn temperatures of 4 to 11.
				if (GameData.actualWeather.temperatureWeather <= (8f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Summer:
				// Summer morning threshold 12 against drawn temperatures of 8 to 15.
				if (GameData.actualWeather.temperatureWeather <= (12f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Autumn:
				// Autumn morning threshold 9 against drawn temperatures of 5 to 13.
				if (GameData.actualWeather.temperatureWeather <= (9f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			}
			break;
		case WeatherDayTime.Noon:
			switch (GameData.actualWeather.weatherSeason) {
			case WeatherSeason.Winter:
				// Winter noon threshold 0 against drawn temperatures of -10 to 7.
				if (GameData.actualWeather.temperatureWeather <= (0+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Spring:
				// Spring noon threshold 14 against drawn temperatures of 5 to 19.
				if (GameData.actualWeather.temperatureWeather <= (14f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Summer:
				// Summer noon threshold 18 against drawn temperatures of 15 to 39, so most summer
				// noons read warm.
				if (GameData.actualWeather.temperatureWeather <= (18f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Autumn:
				// Autumn noon threshold 14 against drawn temperatures of 5 to 17.
				if (GameData.actualWeather.temperatureWeather <= (14f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			}
			break;
		case WeatherDayTime.Afternoon:
			switch (GameData.actualWeather.weatherSeason) {
			case WeatherSeason.Winter:
				// Winter afternoon threshold 0 against drawn temperatures of -15 to 1, so nearly
				// all read cold.
				if (GameData.actualWeather.temperatureWeather <= (0+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Spring:
				// Spring afternoon threshold 8 against drawn temperatures of 4 to 11.
				if (GameData.actualWeather.temperatureWeather <= (8f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Summer:
				// Summer afternoon threshold 20 against drawn temperatures of 15 to 44.
				if (GameData.actualWeather.temperatureWeather <= (20f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Autumn:
				// Autumn afternoon threshold 12 against drawn temperatures of 5 to 16.
				if (GameData.actualWeather.temperatureWeather <= (12f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			}
			break;
		case WeatherDayTime.Evening:
			switch (GameData.actualWeather.weatherSeason) {
			case WeatherSeason.Winter:
				// Winter evening threshold -2 against drawn temperatures of -20 to 4.
				if (GameData.actualWeather.temperatureWeather <= (-2f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Spring:
				// Spring evening threshold 8 against drawn temperatures of 4 to 11.
				if (GameData.actualWeather.temperatureWeather <= (8f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Summer:
				// Summer evening threshold 18 against drawn temperatures of 15 to 24.
				if (GameData.actualWeather.temperatureWeather <= (18f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Autumn:
				// Autumn evening threshold 10 against drawn temperatures of 2 to 11.
				if (GameData.actualWeather.temperatureWeather <= (10f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			}
			break;
		case WeatherDayTime.Night:
			switch (GameData.actualWeather.weatherSeason) {
			case WeatherSeason.Winter:
				// Winter night threshold -2 against drawn temperatures of -20 to 4.
				if (GameData.actualWeather.temperatureWeather <= (-2f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Spring:
				// Spring night threshold 5 against drawn temperatures of 2 to 7.
				if (GameData.actualWeather.temperatureWeather <= (5f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Summer:
				// Summer night threshold 15 against drawn temperatures of 10 to 19.
				if (GameData.actualWeather.temperatureWeather <= (15f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			case WeatherSeason.Autumn:
				// Autumn night threshold 8 against drawn temperatures of 0 to 9.
				if (GameData.actualWeather.temperatureWeather <= (8f+GetWeather.temperatureCorrector)) {
					weatherDescription += coldWeatherString();
				} else {
					weatherDescription += warmWeatherString();
				}
				
				weatherDescription += seasonWeatherString();
				
				if (GameData.actualWeather.waterLevel == 0f) {
					weatherDescription += dryWeatherString();
				} else {
					weatherDescription += wetWeatherString();
				}
				
				weatherDescription += daytimeWeatherString();
				break;
			}
			break;
		}
		return weatherDescription;
	}

	/// <summary>
	/// Builds a new weather from local DateTime.Now. Seasons change on the 21st of March, June,
	/// September and December, so June 20 is still Spring and June 21 is Summer.
	/// </summary>
	public static Weather GetTheActualWeather(){

		Weather currentWeather = new Weather ();
		DateTime dateTimeNow = DateTime.Now;
		switch (dateTimeNow.Month) {
		case 1:
			currentWeather.weatherSeason = WeatherSeason.Winter;
			break;
		case 2:
			currentWeather.weatherSeason = WeatherSeason.Winter;
			break;
		case 3:
			if(dateTimeNow.Day < 21){
				currentWeather.weatherSeason = WeatherSeason.Winter;
			} else {
				currentWeather.weatherSeason = WeatherSeason.Spring;
			}
			break;
		case 4:
			currentWeather.weatherSeason = WeatherSeason.Spring;
			break;
		case 5:
			currentWeather.weatherSeason = WeatherSeason.Spring;
			break;
		case 6:
			if(dateTimeNow.Day < 21){
				currentWeather.weatherSeason = WeatherSeason.Spring;
			} else {
				currentWeather.weatherSeason = WeatherSeason.Summer;
			}
			break;
		case 7:
			currentWeather.weatherSeason = WeatherSeason.Summer;
			break;
		case 8:
			currentWeather.weatherSeason = WeatherSeason.Summer;
			break;
		case 9:
			if(dateTimeNow.Day < 21){
				currentWeather.weatherSeason = WeatherSeason.Summer;
			} else {
				currentWeather.weatherSeason = WeatherSeason.Autumn;
			}
			break;
		case 10:
			currentWeather.weatherSeason = WeatherSeason.Autumn;
			break;
		case 11:
			currentWeather.weatherSeason = WeatherSeason.Autumn;
			break;
		case 12:
			if(dateTimeNow.Day < 21){
				currentWeather.weatherSeason = WeatherSeason.Autumn;
			} else {
				currentWeather.weatherSeason = WeatherSeason.Winter;
			}
			break;
		}
		// Resets the shared offset, so descriptions use the base thresholds until something
		// changes it again.
		temperatureCorrector = 0;
		// Daytime has to be chosen before temperature, because temperature picks its range by both
		// daytime and season. Humidity needs only the season.
		currentWeather.weatherDayTime = GetWeather.setCurrentDaytime (currentWeather, dateTimeNow);
		currentWeather = GetWeather.setCurrentHumidity (currentWeather);
		currentWeather = GetWeather.setCurrentTemperature (currentWeather);
		return currentWeather;
	}

	/// <summary>
	/// Draws a whole-number temperature from a range chosen by time of day and season. The int
	/// overload of Random.Range excludes the upper bound, so Range(15,40) yields 15 to 39. Summer
	/// afternoons can reach 44, and winter evenings and nights can drop to -20.
	/// </summary>
	public static Weather setCurrentTemperature(Weather weather){
		switch (weather.weatherDayTime) {
		case WeatherDayTime.Morning:
			switch (weather.weatherSeason) {
			case WeatherSeason.Winter:
				weather.temperatureWeather = UnityEngine.Random.Range(-15,2);
				break;
			case WeatherSeason.Spring:
				weather.temperatureWeather = UnityEngine.Random.Range(4,12);
				break;
			case WeatherSeason.Summer:
				weather.temperatureWeather = UnityEngine.Random.Range(8,16);
				break;
			case WeatherSeason.Autumn:
				weather.temperatureWeather = UnityEngine.Random.Range(5,14);
				break;
			}
			break;
		case WeatherDayTime.Noon:
			switch (weather.weatherSeason) {
			case WeatherSeason.Winter:
				weather.temperatureWeather = UnityEngine.Random.Range(-10,8);
				break;
			case WeatherSeason.Spring:
				weather.temperatureWeather = UnityEngine.Random.Range(5,20);
				break;
			case WeatherSeason.Summer:
				weather.temperatureWeather = UnityEngine.Random.Range(15,40);
				break;
			case WeatherSeason.Autumn:
				weather.temperatureWeather = UnityEngine.Random.Range(5,18);
				break;
			}
			break;
		case WeatherDayTime.Afternoon:
			switch (weather.weatherSeason) {
			case WeatherSeason.Winter:
				weather.temperatureWeather = UnityEngine.Random.Range(-15,2);
				break;
			case WeatherSeason.Spring:
				weather.temperatureWeather = UnityEngine.Random.Range(4,12);
				break;
			case WeatherSeason.Summer:
				weather.temperatureWeather = UnityEngine.Random.Range(15,45);
				break;
			case WeatherSeason.Autumn:
				weather.temperatureWeather = UnityEngine.Random.Range(5,17);
				break;
			}
			break;
		case WeatherDayTime.Evening:
			switch (weather.weatherSeason) {
			case WeatherSeason.Winter:
				weather.temperatureWeather = UnityEngine.Random.Range(-20,5);
				break;
			case WeatherSeason.Spring:
				weather.temperatureWeather = UnityEngine.Random.Range(4,12);
				break;
			case WeatherSeason.Summer:
				weather.temperatureWeather = UnityEngine.Random.Range(15,25);
				break;
			case WeatherSeason.Autumn:
				weather.temperatureWeather = UnityEngine.Random.Range(2,12);
				break;
			}
			break;
		case WeatherDayTime.Night:
			switch (weather.weatherSeason) {
			case WeatherSeason.Winter:
				weather.temperatureWeather = UnityEngine.Random.Range(-20,5);
				break;
			case WeatherSeason.Spring:
				weather.temperatureWeather = UnityEngine.Random.Range(2,8);
				break;
			case WeatherSeason.Summer:
				weather.temperatureWeather = UnityEngine.Random.Range(10,20);
				break;
			case WeatherSeason.Autumn:
				weather.temperatureWeather = UnityEngine.Random.Range(0,10);
				break;
			}
			break;
		}
		return weather;
	}

	/// <summary>
	/// Draws humidity by season: Winter 25-49, Spring 40-69, Summer 20-64, Autumn 45-84. It then
	/// derives waterLevel from a per-season border level.
	/// </summary>
	public static Weather setCurrentHumidity(Weather weather){
		switch (weather.weatherSeason) {
		case WeatherSeason.Winter:
			weather.humidityWeather = UnityEngine.Random.Range(25,50);
			break;
		case WeatherSeason.Spring:
			weather.humidityWeather = UnityEngine.Random.Range(40,70);
			break;
		case WeatherSeason.Summer:
			weather.humidityWeather = UnityEngine.Random.Range(20,65);
			break;
		case WeatherSeason.Autumn:
			weather.humidityWeather = UnityEngine.Random.Range(45,85);
			break;
		}

		float borderLevel;
		switch (weather.weatherSeason) {
		case WeatherSeason.Winter:
			borderLevel = 40f;
			break;
		case WeatherSeason.Spring:
			borderLevel = 60f;
			break;
		case WeatherSeason.Summer:
			borderLevel = 60f;
			break;
		case WeatherSeason.Autumn:
			borderLevel = 75f;
			break;
		// Reached only if the season is none of the four listed.
		default:
			borderLevel = 68f;
			break;
		}

		// At or above the border, the formula reduces to the absolute value of (border + humidity
		// - 100) / 100. Example: Autumn border 75 with humidity 80 gives 100 - (25 + 20) = 55, so
		// 0.55. Winter border 40 with humidity 45 gives -15, which Mathf.Abs turns into 0.15.
		// Below the border waterLevel is 0, which the description reads as dry.
		if (weather.humidityWeather >= borderLevel) {
			float waterLevel = Mathf.Abs((100f - (100f - borderLevel + (100f - weather.humidityWeather)))/100f);
			weather.waterLevel = waterLevel;
		} else {
			weather.waterLevel = 0f;
		}
		return weather;
	}

	/// <summary>
	/// DateTime.Hour is a whole number, so the half-hour limits act as whole hours: Hour &lt; 6.5
	/// means up to 6 and Hour &gt;= 17.5 means from 18. Winter maps 0-6 and 23 to Night, 18-22 to
	/// Evening, 14-17 to Afternoon, 12-13 to Noon and 7-11 to Morning. The value is stored on
	/// weather and also returned.
	/// </summary>
	public static WeatherDayTime setCurrentDaytime(Weather weather, DateTime dateTimeNow){
		switch (weather.weatherSeason) {
		case WeatherSeason.Winter:
			if (dateTimeNow.Hour < 6.5 || (dateTimeNow.Hour >= 23 && dateTimeNow.Hour <= 23.59)) {
				weather.weatherDayTime = WeatherDayTime.Night;
			} else if ((dateTimeNow.Hour < 23) && (dateTimeNow.Hour >= 17.5) ) {
				weather.weatherDayTime = WeatherDayTime.Evening;
			} else if ((dateTimeNow.Hour < 17.5) && (dateTimeNow.Hour >= 14)) {
				weather.weatherDayTime = WeatherDayTime.Afternoon;
			} else if ((dateTimeNow.Hour < 14 && dateTimeNow.Hour >= 11.5)) {
				weather.weatherDayTime = WeatherDayTime.Noon;
			} else if(dateTimeNow.Hour >= 6.5 && dateTimeNow.Hour < 11.5){
				weather.weatherDayTime = WeatherDayTime.Morning;
			}
			break;
		// Spring maps 0-5 and 23 to Night, 20-22 to Evening, 14-19 to Afternoon, 12-13 to Noon,
		// and 6-11 to Morning through the final else.
		case WeatherSeason.Spring:
			if (dateTimeNow.Hour < 5.5 || (dateTimeNow.Hour >= 23 && dateTimeNow.Hour <= 23.59)) {
				weather.weatherDayTime = WeatherDayTime.Night;
			} else if ((dateTimeNow.Hour < 23) && (dateTimeNow.Hour >= 20) ) {
				weather.weatherDayTime = WeatherDayTime.Evening;
			} else if ((dateTimeNow.Hour < 20) && (dateTimeNow.Hour >= 14)) {
				weather.weatherDayTime = WeatherDayTime.Afternoon;
			} else if ((dateTimeNow.Hour < 14 && dateTimeNow.Hour >= 11.5)) {
				weather.weatherDayTime = WeatherDayTime.Noon;
			} else {
				weather.weatherDayTime = WeatherDayTime.Morning;
			}
			break;
		// Summer maps 0-4 and 23 to Night, 21-22 to Evening, 14-20 to Afternoon, 12-13 to Noon,
		// and 5-11 to Morning.
		case WeatherSeason.Summer:
			if (dateTimeNow.Hour < 5 || (dateTimeNow.Hour >= 23 && dateTimeNow.Hour <= 23.59)) {
				weather.weatherDayTime = WeatherDayTime.Night;
			} else if ((dateTimeNow.Hour < 23) && (dateTimeNow.Hour >= 20.5) ) {
				weather.weatherDayTime = WeatherDayTime.Evening;
			} else if ((dateTimeNow.Hour < 20.5) && (dateTimeNow.Hour >= 14)) {
				weather.weatherDayTime = WeatherDayTime.Afternoon;
			} else if ((dateTimeNow.Hour < 14 && dateTimeNow.Hour >= 11.5)) {
				weather.weatherDayTime = WeatherDayTime.Noon;
			} else {
				weather.weatherDayTime = WeatherDayTime.Morning;
			}
			break;
		// Autumn maps 0-6 and 23 to Night, 16-22 to Evening, 14-15 to Afternoon, 12-13 to Noon,
		// and 7-11 to Morning.
		case WeatherSeason.Autumn:
			if (dateTimeNow.Hour < 7 || (dateTimeNow.Hour >= 23 && dateTimeNow.Hour <= 23.59)) {
				weather.weatherDayTime = WeatherDayTime.Night;
			} else if ((dateTimeNow.Hour < 23) && (dateTimeNow.Hour >= 16) ) {
				weather.weatherDayTime = WeatherDayTime.Evening;
			} else if ((dateTimeNow.Hour < 16) && (dateTimeNow.Hour >= 14)) {
				weather.weatherDayTime = WeatherDayTime.Afternoon;
			} else if ((dateTimeNow.Hour < 14 && dateTimeNow.Hour >= 11.5)) {
				weather.weatherDayTime = WeatherDayTime.Noon;
			} else {
				weather.weatherDayTime = WeatherDayTime.Morning;
			}
			break;
		}
		return weather.weatherDayTime;
	}
}
