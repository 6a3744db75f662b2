using UnityEngine;

public static class Vibration {

	//Unity's Handheld.Vibrate has no duration: the device vibrates its standard time
	public static void Vibrate(int milliseconds){
		Handheld.Vibrate ();
	}
}
