using UnityEngine;

public static class StylesAndResponsives {

	//Font size relative to the screen (the buttons are Screen.width / 18)
	public static int currentFontSize {
		get { return Mathf.RoundToInt (Screen.width / 50f); }
	}

	//A new style from the given one: text color, font size (factor of currentFontSize) and anchor
	public static GUIStyle makeMyStyle(GUIStyle style, Color color, float sizeFactor, TextAnchor anchor){
		GUIStyle newStyle = (style == null) ? new GUIStyle () : new GUIStyle (style);
		newStyle.normal.textColor = color;
		newStyle.fontSize = Mathf.RoundToInt (currentFontSize * sizeFactor);
		newStyle.alignment = anchor;
		newStyle.richText = true;
		newStyle.wordWrap = true;
		return newStyle;
	}

	public static void setResponsiveFont(GUISkin skin){
		skin.label.fontSize = currentFontSize;
		skin.button.fontSize = currentFontSize;
		skin.box.fontSize = currentFontSize;
		skin.toggle.fontSize = currentFontSize;
		skin.textField.fontSize = currentFontSize;
		skin.textArea.fontSize = currentFontSize;
		skin.window.fontSize = currentFontSize;
	}

	//Slider and scrollbar height relative to the screen (half a button)
	public static void setResponsiveSlider(GUISkin skin){
		float height = Screen.width / 36f;
		skin.horizontalSlider.fixedHeight = height;
		skin.horizontalSliderThumb.fixedHeight = height;
		skin.horizontalSliderThumb.fixedWidth = height;
		skin.horizontalScrollbar.fixedHeight = height;
		skin.horizontalScrollbarThumb.fixedHeight = height;
	}
}
