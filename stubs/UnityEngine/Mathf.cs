// Stand-in for Unity's Mathf (not the real engine): float helpers with Unity's rules (half-to-even rounding, SmoothDamp, Perlin noise in 0..1).
using System;

namespace UnityEngine {
	public struct Mathf {
		public const float PI = MathF.PI;
		public const float Infinity = float.PositiveInfinity;
		public const float Deg2Rad = PI * 2f / 360f;
		public const float Rad2Deg = 1f / Deg2Rad;
		public static readonly float Epsilon = float.Epsilon;

		public static float Tan(float f) { return MathF.Tan(f); }
		public static float Sqrt(float f) { return MathF.Sqrt(f); }
		public static float Abs(float f) { return Math.Abs(f); }
		public static int Abs(int value) { return Math.Abs(value); }
		public static float Min(float a, float b) { return a < b ? a : b; }
		public static int Min(int a, int b) { return a < b ? a : b; }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static int Max(int a, int b) { return a > b ? a : b; }
		public static float Round(float f) { return MathF.Round(f); }
		public static int CeilToInt(float f) { return (int)MathF.Ceiling(f); }
		public static int FloorToInt(float f) { return (int)MathF.Floor(f); }
		public static int RoundToInt(float f) { return (int)MathF.Round(f); }

		public static float Clamp(float value, float min, float max) {
			if (value < min) value = min;
			else if (value > max) value = max;
			return value;
		}
		public static int Clamp(int value, int min, int max) {
			if (value < min) value = min;
			else if (value > max) value = max;
			return value;
		}
		public static float Clamp01(float value) { return Clamp(value, 0f, 1f); }

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime) {
			return SmoothDamp(current, target, ref currentVelocity, smoothTime, Infinity, Time.deltaTime);
		}
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed, float deltaTime) {
			smoothTime = Max(0.0001f, smoothTime);
			float omega = 2f / smoothTime;
			float x = omega * deltaTime;
			float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target;
			float originalTo = target;
			float maxChange = maxSpeed * smoothTime;
			change = Clamp(change, -maxChange, maxChange);
			target = current - change;
			float temp = (currentVelocity + omega * change) * deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * exp;
			float output = target + (change + temp) * exp;
			if (originalTo - current > 0f == output > originalTo) {
				output = originalTo;
				currentVelocity = (output - originalTo) / deltaTime;
			}
			return output;
		}

		/// <summary>
		/// Unlike Unity, whose PerlinNoise may return values a little below 0 or above 1, this stub
		/// clamps the result to 0..1, and its gradients come from a table shuffled by System.Random
		/// with seed 0, so its values need not equal Unity's for the same x and y.
		/// </summary>
		public static float PerlinNoise(float x, float y) {
			int xi = (int)MathF.Floor(x) & 255, yi = (int)MathF.Floor(y) & 255;
			float xf = x - MathF.Floor(x), yf = y - MathF.Floor(y);
			float u = Fade(xf), v = Fade(yf);
			int aa = Perm[Perm[xi] + yi], ab = Perm[Perm[xi] + yi + 1];
			int ba = Perm[Perm[xi + 1] + yi], bb = Perm[Perm[xi + 1] + yi + 1];
			float x1 = Mix(Grad(aa, xf, yf), Grad(ba, xf - 1f, yf), u);
			float x2 = Mix(Grad(ab, xf, yf - 1f), Grad(bb, xf - 1f, yf - 1f), u);
			return Clamp01((Mix(x1, x2, v) + 1f) * 0.5f);
		}
		static float Mix(float a, float b, float t) { return a + (b - a) * t; }
		static float Fade(float t) { return t * t * t * (t * (t * 6f - 15f) + 10f); }
		static float Grad(int hash, float x, float y) {
			switch (hash & 3) {
				case 0: return x + y;
				case 1: return -x + y;
				case 2: return x - y;
				default: return -x - y;
			}
		}
		static readonly int[] Perm = MakePerm();
		static int[] MakePerm() {
			int[] p = new int[512];
			var rnd = new System.Random(0);
			int[] b = new int[256];
			for (int i = 0; i < 256; i++) b[i] = i;
			for (int i = 255; i > 0; i--) { int j = rnd.Next(i + 1); int t = b[i]; b[i] = b[j]; b[j] = t; }
			for (int i = 0; i < 512; i++) p[i] = b[i & 255];
			return p;
		}
	}
}
