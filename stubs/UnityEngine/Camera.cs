// Stand-in for Unity's Camera (not the real engine): a perspective projection from its transform, field of view and the screen size; a host tap with a world target gives the ray through that target.
using UnityEngine.StandIn;

namespace UnityEngine {
	public class Camera : Behaviour {
		const float NearClipPlane = 0.3f;
		float m_FieldOfView = 60f;

		// Vertical, in degrees.
		public float fieldOfView { get { return m_FieldOfView; } set { m_FieldOfView = value; } }

		float Aspect { get { return Screen.height > 0 ? (float)Screen.width / Screen.height : 1f; } }
		float TanHalfFov { get { return Mathf.Tan(m_FieldOfView * 0.5f * Mathf.Deg2Rad); } }

		// Screen position in pixels, (0,0) bottom left.
		public Ray ScreenPointToRay(Vector3 position) {
			Vector3 target;
			if (InputQueue.TryGetTapTarget(new Vector2(position.x, position.y), out target))
				return new Ray(transform.position, target - transform.position);
			float nx = Screen.width > 0 ? 2f * position.x / Screen.width - 1f : 0f;
			float ny = Screen.height > 0 ? 2f * position.y / Screen.height - 1f : 0f;
			Vector3 local = new Vector3(nx * TanHalfFov * Aspect, ny * TanHalfFov, 1f);
			Vector3 dir = transform.rotation * local;
			return new Ray(transform.position + dir * NearClipPlane, dir);
		}

		// The inverse: pixels (x, y) and z = the distance in front of the camera along its view axis.
		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			if (local.z == 0f) return new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f);
			float nx = local.x / (local.z * TanHalfFov * Aspect);
			float ny = local.y / (local.z * TanHalfFov);
			return new Vector3((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, local.z);
		}
	}
}
