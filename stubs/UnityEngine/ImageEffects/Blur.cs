// Stand-in for Standard Assets' Blur image effect (not the real effect): a component that keeps its settings and draws nothing.
namespace UnityStandardAssets.ImageEffects {
	public class Blur : UnityEngine.MonoBehaviour {
		public int iterations = 3;
		public float blurSpread = 0.6f;
	}
}
