/*
 * Parses the game's "dd/MM/yy HH:mm:ss" dates, steps TimeSpan strings up or down by whole hours or
 * minutes, and measures how long ago a player started. Each step method parses with
 * PlantTimeFormatManager.TimeStringToTimeSpan. It skips the change when the current component sits
 * at an edge (hour 23 or 0, minute 59 or 0) and returns the span's default text.
 */
using UnityEngine;
using System.Globalization;
using System;

public class PlayerTimeFormatManager : PlayerManager {

	//RuleTime: ..../Hours:Minutes:Seconds

	public static DateTime DateStringToDate ( string date )
	{
		//date String is in Format: dd/MM/yy HH:mm:ss
		string Format = "dd/MM/yy HH:mm:ss";
		DateTime dateTime;
		DateTime.TryParseExact (date, Format, null, DateTimeStyles.None, out dateTime);
		return dateTime;
	}

	public static string AddHoursToTimeString ( string timeString, byte hours ){
		TimeSpan timeSpan = PlantTimeFormatManager.TimeStringToTimeSpan (timeString);
		TimeSpan addition = TimeSpan.FromHours (hours);
		// Only the current hour component is checked: 22:00:00 plus 2 hours becomes 1.00:00:00,
		// while 23:30:00 stays unchanged.
		if (timeSpan.Hours != 23) {
			timeSpan = timeSpan + addition;
		}
		timeString = timeSpan.ToString ();
		return timeString;
	}

	public static string SubtractHoursToTimeString ( string timeString, byte hours ){
		TimeSpan timeSpan = PlantTimeFormatManager.TimeStringToTimeSpan (timeString);
		TimeSpan addition = TimeSpan.FromHours (hours);
		if (timeSpan.Hours != 0) {
			timeSpan = timeSpan - addition;
		}
		timeString = timeSpan.ToString ();
		return timeString;
	}

	public static string AddMinutesToTimeString ( string timeString, byte minutes ){
		TimeSpan timeSpan = PlantTimeFormatManager.TimeStringToTimeSpan (timeString);
		TimeSpan addition = TimeSpan.FromMinutes (minutes);
		if (timeSpan.Minutes != 59) {
			timeSpan = timeSpan + addition;
		}
		timeString = timeSpan.ToString ();
		return timeString;
	}

	public static string SubtractMinutesToTimeString ( string timeString, byte minutes ){
		TimeSpan timeSpan = PlantTimeFormatManager.TimeStringToTimeSpan (timeString);
		TimeSpan addition = TimeSpan.FromMinutes (minutes);
		if (timeSpan.Minutes != 0) {
			timeSpan = timeSpan - addition;
		}
		timeString = timeSpan.ToString ();
		return timeString;
	}

	public static TimeSpan GetPastTimeOfPlayer( Player player ){
		string Format = "dd/MM/yy HH:mm:ss";
		string nowString = DateTime.Now.ToString(Format);
		
		DateTime now = DateStringToDate (nowString);
		DateTime plantStart = DateStringToDate (player.startTime);
		
		// Both dates pass through the same format, so the result has whole seconds. An unparsable
		// startTime counts from 1 January of year 1.
		TimeSpan pastTime = now.Subtract (plantStart);
		
		return pastTime;
	}


}
