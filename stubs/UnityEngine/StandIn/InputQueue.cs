// Stand-in for Unity's input devices (not the real engine): the host queues taps, buttons, keys and axes here; Input answers from what this frame plays.
using System.Collections.Generic;

namespace UnityEngine.StandIn {
	public static class InputQueue {
		class Tap {
			public Vector2 Position;
			public Vector3? World;
			public int FramesPlayed;
		}

		static Queue<Tap> pendingTaps = new Queue<Tap>();
		static Tap tap;
		static Tap lastTap;
		static HashSet<string> pendingButtons = new HashSet<string>();
		static HashSet<string> buttons = new HashSet<string>();
		static HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>();
		static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static void QueueTouch(Vector2 screenPosition, Vector3? worldTarget) {
			pendingTaps.Enqueue(new Tap { Position = screenPosition, World = worldTarget });
		}

		public static void QueueButton(string name) { pendingButtons.Add(name); }

		public static void QueueKey(KeyCode k) { pendingKeys.Add(k); }

		// Holds until set again (0 releases it).
		public static void SetAxis(string name, float value) { axes[name] = value; }

		public static bool Busy { get { return pendingTaps.Count > 0 || tap != null && tap.FramesPlayed < 2; } }

		// The world point the host gave for the touch at that screen position (the current or the last touch).
		public static bool TryGetTapTarget(Vector2 screenPosition, out Vector3 world) {
			Tap t = tap ?? lastTap;
			if (t != null && t.World.HasValue && (t.Position - screenPosition).sqrMagnitude < 0.25f) {
				world = t.World.Value;
				return true;
			}
			world = Vector3.zero;
			return false;
		}

		// A queued tap plays Began in one frame and Ended in the next; queued buttons and keys are down for one frame.
		public static void BeginFrame() {
			if (tap != null && tap.FramesPlayed == 1) {
				tap.FramesPlayed = 2;
			} else {
				tap = null;
				if (pendingTaps.Count > 0) {
					tap = pendingTaps.Dequeue();
					tap.FramesPlayed = 1;
					lastTap = tap;
					MousePosition = tap.Position;
				}
			}
			buttons = pendingButtons;
			pendingButtons = new HashSet<string>();
			keys = pendingKeys;
			pendingKeys = new HashSet<KeyCode>();
		}

		public static void EndFrame() {
			if (tap != null && tap.FramesPlayed >= 2) {
				tap = null;
			}
			buttons.Clear();
			keys.Clear();
		}

		// Drops everything queued or held (Runtime.Reset).
		public static void Reset() {
			pendingTaps.Clear();
			tap = null;
			lastTap = null;
			pendingButtons.Clear();
			buttons.Clear();
			pendingKeys.Clear();
			keys.Clear();
			axes.Clear();
			MousePosition = Vector3.zero;
		}

		internal static Vector3 MousePosition { get; private set; }

		// Began or Ended while a tap plays, else null (no touch).
		internal static TouchPhase? TouchPhaseNow {
			get {
				if (tap == null) {
					return null;
				}
				return tap.FramesPlayed == 1 ? TouchPhase.Began : TouchPhase.Ended;
			}
		}

		internal static Touch[] Touches() {
			if (tap == null) {
				return new Touch[0];
			}
			return new[] { new Touch { phase = TouchPhaseNow.Value, position = tap.Position, deltaPosition = Vector2.zero } };
		}

		internal static bool ButtonNow(string name) { return buttons.Contains(name); }

		internal static bool KeyNow(KeyCode k) { return keys.Contains(k); }

		internal static float Axis(string name) {
			float v;
			return axes.TryGetValue(name, out v) ? v : 0f;
		}
	}
}
