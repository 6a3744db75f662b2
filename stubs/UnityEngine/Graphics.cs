// Stand-in for Unity's Graphics (not the real engine): nothing is drawn, so a blit changes no data.
namespace UnityEngine {
	public class Graphics {
		public static void Blit(Texture source, RenderTexture dest) {
		}
	}
}
