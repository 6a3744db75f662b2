// Stand-in for Unity's Rigidbody (not the real engine): keeps its settings; nothing is simulated, so forces move nothing.
namespace UnityEngine {
	public class Rigidbody : Component {
		bool m_IsKinematic;

		public bool isKinematic { get { return m_IsKinematic; } set { m_IsKinematic = value; } }

		// No simulation runs in the stand-in, so an explosion leaves the body where it is.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius) {
		}
	}
}
