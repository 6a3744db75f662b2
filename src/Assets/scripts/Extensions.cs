using UnityEngine;
using System;
using System.Collections.Generic;

public static class Extensions {

	//Shuffles the list in place (binds before System.Linq's Shuffle, which returns a copy)
	public static void Shuffle<T>(this List<T> list){
		for (int i = list.Count - 1; i > 0; i--) {
			int j = UnityEngine.Random.Range (0, i + 1);
			T value = list [i];
			list [i] = list [j];
			list [j] = value;
		}
	}

	public static T RandomElement<T>(this List<T> list){
		return list [UnityEngine.Random.Range (0, list.Count)];
	}

	public static bool GetRandomBoolean(){
		System.Random rnd = new System.Random ();
		return rnd.Next (0, 2) == 0;
	}

	//Highest value of the enum type
	public static int Max(this Enum value){
		int max = int.MinValue;
		foreach (object v in Enum.GetValues(value.GetType())) {
			max = Math.Max (max, Convert.ToInt32 (v));
		}
		return max;
	}

	//Next value of the enum type, the first after the last
	public static T Next<T>(this T value) where T : struct, Enum {
		T[] values = (T[])Enum.GetValues (typeof(T));
		int j = Array.IndexOf (values, value) + 1;
		return (j == values.Length) ? values [0] : values [j];
	}

	public static T GetMaxValue<T>() where T : struct, Enum {
		T[] values = (T[])Enum.GetValues (typeof(T));
		T max = values [0];
		foreach (T v in values) {
			if (Convert.ToInt64 (v) > Convert.ToInt64 (max))
				max = v;
		}
		return max;
	}

	public static string UppercaseFirst(this string text){
		if (string.IsNullOrEmpty (text))
			return string.Empty;
		return char.ToUpper (text [0]) + text.Substring (1);
	}
}
