// Stand-in for Unity's ControllerColliderHit (not the real engine): what a character controller touched while moving.
namespace UnityEngine {
	public class ControllerColliderHit {
		public Collider collider { get; internal set; }
		public Vector3 normal { get; internal set; }
	}
}
