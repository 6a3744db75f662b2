// Stand-in for Unity's Random (not the real engine): System.Random; the int Range excludes the maximum, the float Range includes it.
namespace UnityEngine {
	public static class Random {
		internal static System.Random s_Random = new System.Random();

		// As Unity: with min > max the value lies in (max, min].
		public static int Range(int min, int max) {
			if (min < max) return s_Random.Next(min, max);
			if (min > max) return min - s_Random.Next(0, min - max);
			return min;
		}

		public static float Range(float min, float max) {
			double u = s_Random.Next() / (double)(int.MaxValue - 1);
			return (float)(min + (max - min) * u);
		}
	}
}
