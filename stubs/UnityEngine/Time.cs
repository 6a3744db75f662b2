// Stand-in for Unity's Time (not the real engine): a fixed step per frame (StandIn.Runtime.FixedStep); game time and real time are the same.
namespace UnityEngine {
	public static class Time {
		internal static double s_Time;

		public static float deltaTime { get { return StandIn.Runtime.FixedStep; } }
		public static float time { get { return (float)s_Time; } }
		public static float realtimeSinceStartup { get { return (float)s_Time; } }
	}
}
