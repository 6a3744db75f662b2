using UnityEngine;

public static class GraphicExtensions {

	//Texture of that size, the border in the color, inside clear
	public static Texture2D DrawQuad(Vector2 size, int border, Color color){
		Texture2D tex = new Texture2D ((int)size.x, (int)size.y);
		for (int w = 0; w < (int)size.x; w++) {
			for (int h = 0; h < (int)size.y; h++) {
				if (w < border || w >= (int)size.x - border || h < border || h >= (int)size.y - border)
					tex.SetPixel (w, h, color);
				else
					tex.SetPixel (w, h, Color.clear);
			}
		}
		tex.Apply ();
		return tex;
	}
}
