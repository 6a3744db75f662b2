// Stand-in for Standard Assets' Twirl image effect (not the real effect): a component that keeps its settings and draws nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects {
	public class Twirl : MonoBehaviour {
		public Vector2 radius = new Vector2(0.3f, 0.3f);
		public float angle = 50f;
		public Vector2 center = new Vector2(0.5f, 0.5f);
	}
}
