// Stand-in for Unity's GUISkin (not the real engine): a named set of GUIStyles, every one of them set.
namespace UnityEngine {
	/// <summary>
	/// Only these eleven styles exist here; Unity's GUISkin also has vertical slider and scrollbar
	/// styles, scrollView, customStyles, font and settings.
	/// </summary>
	public sealed class GUISkin : Object {
		public GUIStyle box { get; set; } = Style("box", TextAnchor.UpperCenter, false);
		public GUIStyle label { get; set; } = Style("label", TextAnchor.UpperLeft, true);
		public GUIStyle textField { get; set; } = Style("textfield", TextAnchor.UpperLeft, false);
		public GUIStyle textArea { get; set; } = Style("textarea", TextAnchor.UpperLeft, true);
		public GUIStyle button { get; set; } = Style("button", TextAnchor.MiddleCenter, false);
		public GUIStyle toggle { get; set; } = Style("toggle", TextAnchor.UpperLeft, false);
		public GUIStyle window { get; set; } = Style("window", TextAnchor.UpperCenter, false);
		public GUIStyle horizontalSlider { get; set; } = Style("horizontalslider", TextAnchor.UpperLeft, false);
		public GUIStyle horizontalSliderThumb { get; set; } = Style("horizontalsliderthumb", TextAnchor.UpperLeft, false);
		public GUIStyle horizontalScrollbar { get; set; } = Style("horizontalscrollbar", TextAnchor.UpperLeft, false);
		public GUIStyle horizontalScrollbarThumb { get; set; } = Style("horizontalscrollbarthumb", TextAnchor.UpperLeft, false);

		static GUIStyle Style(string name, TextAnchor alignment, bool wordWrap) {
			GUIStyle s = new GUIStyle { name = name, alignment = alignment, wordWrap = wordWrap };
			s.normal.textColor = new Color(0.9f, 0.9f, 0.9f, 1f);
			return s;
		}
	}
}
