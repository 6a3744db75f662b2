// Stand-in for Unity's input devices (not the real engine): the host queues taps (also held or dragged touches), buttons, keys and axes here; Input answers from what this frame plays.
using System.Collections.Generic;

namespace UnityEngine.StandIn {
	public static class InputQueue {
		class Tap {
			public Vector2 Position;
			public Vector3? World;
			public int FramesPlayed;
			// Frames between Began and Ended (held), and how far the touch moves in each of them.
			public int Held;
			public Vector2 Delta;
			public int Last { get { return Held + 2; } }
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

		// A touch held for `frames` frames between Began and Ended, moving `deltaPerFrame` in each (Moved), or still (Stationary).
		public static void QueueHold(Vector2 screenPosition, Vector2 deltaPerFrame, int frames) {
			pendingTaps.Enqueue(new Tap { Position = screenPosition, Held = frames, Delta = deltaPerFrame });
		}

		public static void QueueButton(string name) { pendingButtons.Add(name); }

		public static void QueueKey(KeyCode k) { pendingKeys.Add(k); }

		// Holds until set again (0 releases it).
		public static void SetAxis(string name, float value) { axes[name] = value; }

		public static bool Busy { get { return pendingTaps.Count > 0 || tap != null && tap.FramesPlayed < tap.Last; } }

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

		// A queued tap plays Began in one frame, its held frames, and Ended in the next; queued buttons and keys are down for one frame.
		public static void BeginFrame() {
			if (tap != null && tap.FramesPlayed < tap.Last) {
				tap.FramesPlayed++;
				if (tap.FramesPlayed < tap.Last) {
					tap.Position += tap.Delta;
					MousePosition = tap.Position;
				}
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
			if (tap != null && tap.FramesPlayed >= tap.Last) {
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

		// Began, Moved or Stationary (held), or Ended while a tap plays, else null (no touch).
		internal static TouchPhase? TouchPhaseNow {
			get {
				if (tap == null) {
					return null;
				}
				if (tap.FramesPlayed == 1) {
					return TouchPhase.Began;
				}
				if (tap.FramesPlayed >= tap.Last) {
					return TouchPhase.Ended;
				}
				return tap.Delta == Vector2.zero ? TouchPhase.Stationary : TouchPhase.Moved;
			}
		}

		internal static Touch[] Touches() {
			if (tap == null) {
				return new Touch[0];
			}
			TouchPhase phase = TouchPhaseNow.Value;
			return new[] { new Touch { phase = phase, position = tap.Position, deltaPosition = phase == TouchPhase.Moved ? tap.Delta : Vector2.zero } };
		}

		internal static bool ButtonNow(string name) { return buttons.Contains(name); }

		internal static bool KeyNow(KeyCode k) { return keys.Contains(k); }

		internal static float Axis(string name) {
			float v;
			return axes.TryGetValue(name, out v) ? v : 0f;
		}
	}
}
