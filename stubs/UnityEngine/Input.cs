// Stand-in for Unity's Input, Touch, TouchPhase and KeyCode (not the real engine): touches, mouse, buttons, keys and axes, answered only from StandIn.InputQueue.
using System;
using UnityEngine.StandIn;

namespace UnityEngine {
	public enum TouchPhase {
		Began = 0,
		Moved = 1,
		Stationary = 2,
		Ended = 3,
		Canceled = 4
	}

	public struct Touch {
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	public enum KeyCode {
		None = 0,
		Backspace = 8,
		Tab = 9,
		Return = 13,
		Escape = 27,
		Space = 32,
		Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52,
		Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
		A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
		N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276
	}

	public sealed class Input {
		public static Touch[] touches { get { return InputQueue.Touches(); } }
		public static int touchCount { get { return InputQueue.Touches().Length; } }
		public static Vector3 mousePosition { get { return InputQueue.MousePosition; } }

		/// <summary>
		/// Only button 0 is answered in this stub, and any other button gives false; Unity also
		/// reports the right (1) and middle (2) mouse buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && InputQueue.TouchPhaseNow == TouchPhase.Began; }
		public static bool GetMouseButton(int button) { return button == 0 && InputQueue.TouchPhaseNow != null && InputQueue.TouchPhaseNow != TouchPhase.Ended; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && InputQueue.TouchPhaseNow == TouchPhase.Ended; }

		/// <summary>
		/// GetButtonDown answers exactly as GetButton does in this stub, while in Unity it is true
		/// only in the frame the button went down.
		/// </summary>
		public static bool GetButtonDown(string buttonName) { return InputQueue.ButtonNow(buttonName); }
		public static bool GetButton(string buttonName) { return InputQueue.ButtonNow(buttonName); }

		public static bool GetKey(string name) { return InputQueue.KeyNow(KeyFromName(name)); }

		public static float GetAxis(string axisName) { return InputQueue.Axis(axisName); }

		// Unity's key names: "a".."z", "0".."9", "up", "down", "left", "right", "space", "return", "escape", "backspace", "tab".
		static KeyCode KeyFromName(string name) {
			string n = (name ?? "").ToLowerInvariant();
			if (n.Length == 1 && n[0] >= 'a' && n[0] <= 'z') {
				return (KeyCode)n[0];
			}
			if (n.Length == 1 && n[0] >= '0' && n[0] <= '9') {
				return (KeyCode)n[0];
			}
			switch (n) {
				case "up": return KeyCode.UpArrow;
				case "down": return KeyCode.DownArrow;
				case "left": return KeyCode.LeftArrow;
				case "right": return KeyCode.RightArrow;
				case "space": return KeyCode.Space;
				case "return": return KeyCode.Return;
				case "escape": return KeyCode.Escape;
				case "backspace": return KeyCode.Backspace;
				case "tab": return KeyCode.Tab;
			}
			throw new ArgumentException("Input Key named: " + name + " is unknown");
		}
	}
}
