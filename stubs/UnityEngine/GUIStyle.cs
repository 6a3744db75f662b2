// Stand-in for Unity's GUIStyle and GUIStyleState (not the real engine): the look settings of a control, kept as set (nothing is drawn).
using System;

namespace UnityEngine {
	[Serializable]
	public sealed class GUIStyleState {
		// Textures are scene objects, not saved data: a deserialized style has no background.
		[field: NonSerialized]
		public Texture2D background { get; set; }
		public Color textColor { get; set; } = Color.black;

		internal GUIStyleState Copy() { return new GUIStyleState { background = background, textColor = textColor }; }
	}

	[Serializable]
	public sealed class GUIStyle {
		public string name { get; set; } = "";
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public int fontSize { get; set; }
		public TextAnchor alignment { get; set; }
		public bool wordWrap { get; set; }
		public bool richText { get; set; } = true;
		public float fixedWidth { get; set; }
		public float fixedHeight { get; set; }

		public GUIStyle() { }

		public GUIStyle(GUIStyle other) {
			name = other.name;
			normal = other.normal.Copy();
			fontSize = other.fontSize;
			alignment = other.alignment;
			wordWrap = other.wordWrap;
			richText = other.richText;
			fixedWidth = other.fixedWidth;
			fixedHeight = other.fixedHeight;
		}
	}
}
