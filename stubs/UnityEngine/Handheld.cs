// Stand-in for Unity's Handheld (not the real engine): a vibration is counted in StandIn.Runtime.Vibrations.
using UnityEngine.StandIn;

namespace UnityEngine {
	public static class Handheld {
		public static void Vibrate() { Runtime.Vibrations++; }
	}
}
