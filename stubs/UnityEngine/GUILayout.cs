// Stand-in for Unity's GUILayout and GUILayoutOption (not the real engine): the same controls as GUI without positions; groups, areas and spaces lay nothing out.
using UnityEngine.StandIn;

namespace UnityEngine {
	public sealed class GUILayoutOption {
		internal enum Type { fixedWidth, fixedHeight }

		internal Type type;
		internal float value;

		internal GUILayoutOption(Type type, float value) { this.type = type; this.value = value; }
	}

	public class GUILayout {
		/// <summary>
		/// The option keeps its value, but no control here reads it, unlike Unity, which sizes the
		/// control by it.
		/// </summary>
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(GUILayoutOption.Type.fixedWidth, width); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(GUILayoutOption.Type.fixedHeight, height); }

		public static void Label(string text, params GUILayoutOption[] options) { Gui.Draw("Label", text, null, false); }
		public static void Label(Texture image, params GUILayoutOption[] options) { Gui.Draw("Label", null, image, false); }
		public static void Label(GUIContent content, params GUILayoutOption[] options) { Gui.Draw("Label", content, false); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { Gui.Draw("Label", text, null, false); }
		public static void Label(Texture image, GUIStyle style, params GUILayoutOption[] options) { Gui.Draw("Label", null, image, false); }
		public static void Label(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { Gui.Draw("Label", content, false); }

		public static bool Button(string text, params GUILayoutOption[] options) { return Gui.Clicked(Gui.Draw("Button", text, null, true)); }
		public static bool Button(Texture image, params GUILayoutOption[] options) { return Gui.Clicked(Gui.Draw("Button", null, image, true)); }
		public static bool Button(GUIContent content, params GUILayoutOption[] options) { return Gui.Clicked(Gui.Draw("Button", content, true)); }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return Gui.Clicked(Gui.Draw("Button", text, null, true)); }
		public static bool Button(Texture image, GUIStyle style, params GUILayoutOption[] options) { return Gui.Clicked(Gui.Draw("Button", null, image, true)); }
		public static bool Button(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { return Gui.Clicked(Gui.Draw("Button", content, true)); }

		public static bool RepeatButton(string text, params GUILayoutOption[] options) { return Gui.Clicked(Gui.Draw("RepeatButton", text, null, true)); }
		public static bool RepeatButton(Texture image, params GUILayoutOption[] options) { return Gui.Clicked(Gui.Draw("RepeatButton", null, image, true)); }
		public static bool RepeatButton(GUIContent content, params GUILayoutOption[] options) { return Gui.Clicked(Gui.Draw("RepeatButton", content, true)); }
		public static bool RepeatButton(string text, GUIStyle style, params GUILayoutOption[] options) { return Gui.Clicked(Gui.Draw("RepeatButton", text, null, true)); }
		public static bool RepeatButton(Texture image, GUIStyle style, params GUILayoutOption[] options) { return Gui.Clicked(Gui.Draw("RepeatButton", null, image, true)); }
		public static bool RepeatButton(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { return Gui.Clicked(Gui.Draw("RepeatButton", content, true)); }

		public static string TextField(string text, params GUILayoutOption[] options) { return GUI.Field("TextField", text, -1); }
		public static string TextField(string text, int maxLength, params GUILayoutOption[] options) { return GUI.Field("TextField", text, maxLength); }
		public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options) { return GUI.Field("TextField", text, -1); }
		public static string TextField(string text, int maxLength, GUIStyle style, params GUILayoutOption[] options) { return GUI.Field("TextField", text, maxLength); }

		public static float HorizontalScrollbar(float value, float size, float leftValue, float rightValue, params GUILayoutOption[] options) {
			return Scrollbar(value, size, leftValue, rightValue);
		}
		public static float HorizontalScrollbar(float value, float size, float leftValue, float rightValue, GUIStyle style, params GUILayoutOption[] options) {
			return Scrollbar(value, size, leftValue, rightValue);
		}

		// Records the bar with its value; a typed value is clamped to the bar's range (value + size within left..right), as Unity's thumb is.
		static float Scrollbar(float value, float size, float leftValue, float rightValue) {
			int index = Gui.Draw("Scrollbar", Gui.FormatValue(value), null, true);
			string typed = Gui.Typed(index);
			if (typed != null) {
				float min = Mathf.Min(leftValue, rightValue);
				float max = Mathf.Max(leftValue, rightValue) - Mathf.Abs(size);
				value = Mathf.Clamp(Gui.ParseValue(typed, value), min, Mathf.Max(min, max));
				Gui.SetText(index, Gui.FormatValue(value));
			}
			return value;
		}

		public static void Space(float pixels) { }
		public static void FlexibleSpace() { }

		/// <summary>
		/// Nothing checks that each Begin call has a matching End call here, whereas Unity reports
		/// an error when groups or areas are left unbalanced.
		/// </summary>
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }

		/// <summary>
		/// This returns the position it is given, so nothing scrolls; Unity returns the position as
		/// moved by the user's dragging or wheel.
		/// </summary>
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
		public static void EndScrollView() { }
	}
}
