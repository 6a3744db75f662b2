using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("Image Effects/Pixelization")]


public class ScreenPixelization : MonoBehaviour {
	//the bigger the value, the bigger the pixels will be
	[Range(1, 25)]
	public int resolution = 8;		
	void OnRenderImage(RenderTexture source, RenderTexture destination) {
		//width and height will be divided by the res value
		int w = source.width / resolution;
		int h = source.height / resolution;
		//a temporary texture to store the pixel values
		RenderTexture buffer = RenderTexture.GetTemporary(w, h);
		//make sure pixels stay sharp while resizing
		buffer.filterMode = FilterMode.Point;
		//pass the source into our buffer texture
		Graphics.Blit(source, buffer);
		//Pass our buffer into the final destination texture
		Graphics.Blit (buffer, destination);
		//release the buffer
		RenderTexture.ReleaseTemporary(buffer);

	}
}
