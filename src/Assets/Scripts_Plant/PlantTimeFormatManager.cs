/*
 * Converts between the game's "dd/MM/yy HH:mm:ss" date strings, TimeSpan strings and DateTime
 * values, and works out a plant's remaining growth time, elapsed growth time and drying progress
 * from the dates stored on the Plant. GetRestTimeOfPlant is the base that GetPastTimeOfPlant and
 * the integer rest getters build on. A failed parse falls back to a default value instead of
 * throwing.
 */
using UnityEngine;
using System.Globalization;
using System;

internal class PlantTimeFormatManager : PlantManager {
	//RuleTime: ..../Hours:Minutes:Seconds



	public static DateTime DateStringToDateTime ( string date )
	{
		//date String is in Format: dd/MM/yy HH:mm:ss
		string Format = "dd/MM/yy HH:mm:ss";
		DateTime dateTime;
		// A failed parse, including a null string, leaves dateTime at default(DateTime), which is
		// midnight on 1 January of year 1. With a null provider, "/" and ":" are read as the
		// current culture's separators.
		DateTime.TryParseExact(date, Format, null, DateTimeStyles.None, out dateTime);
		return dateTime;
	}
	
	public static TimeSpan RoundToSeconds ( TimeSpan timespan, int seconds = 1 )
	{
		// Adds half a second with the span's sign, then integer division truncates toward zero, so
		// values round half away from zero. For example, 1.6 s is 16,000,000 + 5,000,000 ticks,
		// which divides to 2 and gives 2 s; 1.4 s gives 1 s; −1.6 s gives −2 s.
		long d = timespan.Ticks >= 0 ? TimeSpan.TicksPerSecond / 2 : -TimeSpan.TicksPerSecond / 2;
		return  TimeSpan.FromTicks ( ( timespan.Ticks + d) / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond);
	}
	
	public static TimeSpan TimeStringToTimeSpan ( string timespan )
	{
		TimeSpan ts;
		TimeSpan.TryParse (timespan, out ts);
		return ts;
	}

	public static TimeSpan DateTimeToTimeSpan ( DateTime datetime ){
		// Keeps only the time of day: 14:05:30.250 on any date gives 14:05:30.250, with a day
		// component of 0.
		TimeSpan ts = new TimeSpan (0, datetime.Hour, datetime.Minute, datetime.Second, datetime.Millisecond);
		return ts;
	}

	public static DateTime TimeSpanToDateTime ( TimeSpan timespan ){
		DateTime dt = new DateTime ();
		// Counts from 1 January of year 1, so a span of 1.02:00:00 becomes 2 January of year 1 at
		// 02:00.
		dt = dt.AddTicks (timespan.Ticks);
		Debug.Log ("DT: " + (dt));
		return dt;
	}

	public static TimeSpan GetRestTimeOfPlant( Plant plant) {
		TimeSpan restTime;

		// Once plantAgeTimer reaches 100, the rest time is zero and no date is read.
		if (plant.plantAgeTimer < 100) {
			string Format = "dd/MM/yy HH:mm:ss";
			// The current time is written out and parsed back in the stored format, so it has
			// whole seconds like the end date. The difference is then a whole number of seconds,
			// which GetRestSecondsInt relies on.
			string nowString = DateTime.Now.ToString(Format);
			
			DateTime now = DateStringToDateTime (nowString);
			DateTime endGrowth = DateStringToDateTime (plant.endGrowthTimeAndDate);
			
			restTime = endGrowth.Subtract (now);

			if (restTime <= TimeSpan.Zero) {
				restTime = TimeSpan.Zero;
			}
		} else {
			restTime = TimeSpan.Zero;
		}

		return restTime;
	}

	public static TimeSpan GetPastTimeOfPlant( Plant plant){

		DateTime start = DateStringToDateTime (plant.startGrowthTimeAndDate);
		DateTime end = DateStringToDateTime (plant.endGrowthTimeAndDate);
		
		TimeSpan rest = GetRestTimeOfPlant (plant);
		// Elapsed growth is the total duration minus what remains: a start-to-end span of 4 days
		// with 1 day left gives 3 days.
		TimeSpan past = end.Subtract (start).Subtract (rest);
		if (past < TimeSpan.Zero) {
			past = TimeSpan.Zero;
		}

		return past;
	}

	//Get Methods

	public static TimeSpan GetRestTimeOfPlantDrying( Plant plant) {

		TimeSpan restTime;
		
		DateTime now = DateTime.Now;
		DateTime plantDryTime = DateStringToDateTime (plant.plantDryToDate);
		
		restTime = plantDryTime.Subtract (now);

		if (restTime <= TimeSpan.Zero) {
			restTime = TimeSpan.Zero;
		}

		// Dryness is the used share of maxDryTime as a percentage. With maxDryTime 2.00:00:00 and
		// 12 hours left, it is 100 − 43,200 s / (172,800 s / 100) = 75. This uses DateTime.Now
		// unrounded, and it writes the result onto the plant.
		plant.plantDryness = 100f - Convert.ToSingle(restTime.Ticks) / ((Convert.ToSingle(TimeStringToTimeSpan (plant.maxDryTime).Ticks) / 100f));

		if (plant.plantDryness < 0) {
			plant.plantDryness = 0;
		}

		return restTime;
	}


	public static int GetRestDaysInt( Plant plant){
		int restTime;

		if (GetRestTimeOfPlant (plant) > TimeSpan.Zero) {
			// These are total values, truncated: a rest of 1 day 3 hours 30 minutes gives 1 here,
			// 27 from GetRestHoursInt and 1,650 from GetRestMinutesInt.
			restTime = (int)GetRestTimeOfPlant (plant).TotalDays;
		} else {
			restTime = 0;
		}

		return restTime;
	}

	public static int GetRestHoursInt( Plant plant){
		int restHours;
		
		if (GetRestTimeOfPlant (plant) > TimeSpan.Zero) {
			restHours = (int)GetRestTimeOfPlant (plant).TotalHours;
		} else {
			restHours = 0;
		}

		return restHours;
	}

	public static int GetRestMinutesInt( Plant plant){
		int restMinutes;
		
		if (GetRestTimeOfPlant (plant) > TimeSpan.Zero) {
			restMinutes = (int)GetRestTimeOfPlant (plant).TotalMinutes;
		} else {
			restMinutes = 0;
		}

		return restMinutes;
	}

	public static int GetRestSecondsInt( Plant plant){
		int restSeconds;
		
		if (GetRestTimeOfPlant (plant) > TimeSpan.Zero) {
			// int.Parse accepts the double's text because the rest time is a whole number of
			// seconds, so TotalSeconds prints without a decimal part.
			restSeconds = int.Parse((GetRestTimeOfPlant (plant).TotalSeconds).ToString ());
		} else {
			restSeconds = 0;
		}

		return restSeconds;
	}
	
}
