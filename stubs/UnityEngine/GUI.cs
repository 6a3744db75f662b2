// Stand-in for Unity's GUI (not the real engine): immediate-mode controls drawn into StandIn.Gui's record, answering the queued clicks and typing.
using UnityEngine.StandIn;

namespace UnityEngine {
	public class GUI {
		static GUISkin s_Skin;
		static GUISkin s_DefaultSkin;

		// Setting null restores the default skin, as in Unity.
		public static GUISkin skin {
			get {
				if (s_Skin != null) {
					return s_Skin;
				}
				if (s_DefaultSkin == null) {
					s_DefaultSkin = Gui.NewSkin("GameSkin");
				}
				return s_DefaultSkin;
			}
			set { s_Skin = value; }
		}

		public static int depth { get; set; }

		internal static void Reset() {
			s_Skin = null;
			s_DefaultSkin = null;
			depth = 0;
		}

		/// <summary>
		/// Position and style are ignored here, unlike Unity, which places the control in the
		/// rectangle and draws it with the style.
		/// </summary>
		public static void Label(Rect position, string text) { Gui.Draw("Label", text, null, false); }
		public static void Label(Rect position, Texture image) { Gui.Draw("Label", null, image, false); }
		public static void Label(Rect position, GUIContent content) { Gui.Draw("Label", content, false); }
		public static void Label(Rect position, string text, GUIStyle style) { Gui.Draw("Label", text, null, false); }
		public static void Label(Rect position, Texture image, GUIStyle style) { Gui.Draw("Label", null, image, false); }
		public static void Label(Rect position, GUIContent content, GUIStyle style) { Gui.Draw("Label", content, false); }

		public static void Box(Rect position, string text) { Gui.Draw("Box", text, null, false); }
		public static void Box(Rect position, Texture image) { Gui.Draw("Box", null, image, false); }
		public static void Box(Rect position, GUIContent content) { Gui.Draw("Box", content, false); }
		public static void Box(Rect position, string text, GUIStyle style) { Gui.Draw("Box", text, null, false); }
		public static void Box(Rect position, Texture image, GUIStyle style) { Gui.Draw("Box", null, image, false); }
		public static void Box(Rect position, GUIContent content, GUIStyle style) { Gui.Draw("Box", content, false); }

		/// <summary>
		/// The answer comes from the queued clicks for this control's record index. Unity instead
		/// tests the pointer against the rectangle.
		/// </summary>
		public static bool Button(Rect position, string text) { return Gui.Clicked(Gui.Draw("Button", text, null, true)); }
		public static bool Button(Rect position, Texture image) { return Gui.Clicked(Gui.Draw("Button", null, image, true)); }
		public static bool Button(Rect position, GUIContent content) { return Gui.Clicked(Gui.Draw("Button", content, true)); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Gui.Clicked(Gui.Draw("Button", text, null, true)); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Gui.Clicked(Gui.Draw("Button", null, image, true)); }
		public static bool Button(Rect position, GUIContent content, GUIStyle style) { return Gui.Clicked(Gui.Draw("Button", content, true)); }

		public static bool RepeatButton(Rect position, string text) { return Gui.Clicked(Gui.Draw("RepeatButton", text, null, true)); }
		public static bool RepeatButton(Rect position, Texture image) { return Gui.Clicked(Gui.Draw("RepeatButton", null, image, true)); }
		public static bool RepeatButton(Rect position, GUIContent content) { return Gui.Clicked(Gui.Draw("RepeatButton", content, true)); }
		public static bool RepeatButton(Rect position, string text, GUIStyle style) { return Gui.Clicked(Gui.Draw("RepeatButton", text, null, true)); }
		public static bool RepeatButton(Rect position, Texture image, GUIStyle style) { return Gui.Clicked(Gui.Draw("RepeatButton", null, image, true)); }
		public static bool RepeatButton(Rect position, GUIContent content, GUIStyle style) { return Gui.Clicked(Gui.Draw("RepeatButton", content, true)); }

		public static string TextField(Rect position, string text) { return TextField(position, text, -1, null); }
		public static string TextField(Rect position, string text, int maxLength) { return TextField(position, text, maxLength, null); }
		public static string TextField(Rect position, string text, GUIStyle style) { return TextField(position, text, -1, style); }
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) {
			return Field("TextField", text, maxLength);
		}

		public static void DrawTexture(Rect position, Texture image) { Gui.Draw("Texture", null, image, false); }
		/// <summary>
		/// Scale mode, alpha blending and aspect are ignored here, unlike Unity, which fits and
		/// blends the texture by them.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { Gui.Draw("Texture", null, image, false); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { Gui.Draw("Texture", null, image, false); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { Gui.Draw("Texture", null, image, false); }

		// A text field of either GUI or GUILayout: records its text and returns the typed text, cut to maxLength.
		internal static string Field(string kind, string text, int maxLength) {
			if (text == null) {
				text = "";
			}
			int index = Gui.Draw(kind, text, null, true);
			string typed = Gui.Typed(index);
			if (typed != null) {
				text = maxLength >= 0 && typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
				Gui.SetText(index, text);
			}
			return text;
		}
	}
}
