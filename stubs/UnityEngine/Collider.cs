// Stand-in for Unity's Collider, BoxCollider, SphereCollider, CapsuleCollider and MeshCollider (not the real engine): shapes kept as data; their world bounds are what Physics tests.
using System;

namespace UnityEngine {
	public class Collider : Component {
		bool m_Enabled = true;
		bool m_IsTrigger;

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		public bool isTrigger { get { return m_IsTrigger; } set { m_IsTrigger = value; } }

		// The axis-aligned world box around the shape (its local box through the transform).
		public Bounds bounds {
			get {
				Bounds local;
				if (!TryGetLocalBox(out local)) return new Bounds(transform.position, Vector3.zero);
				return ToWorld(transform, local);
			}
		}

		// The shape's box in the transform's local space; false when there is no shape (a MeshCollider without mesh).
		internal virtual bool TryGetLocalBox(out Bounds local) {
			local = new Bounds(Vector3.zero, Vector3.zero);
			return false;
		}

		internal static Bounds ToWorld(Transform t, Bounds local) {
			Vector3 lo = local.min, hi = local.max;
			Bounds world = new Bounds(t.TransformPoint(lo), Vector3.zero);
			for (int i = 1; i < 8; i++)
				world.Encapsulate(t.TransformPoint(new Vector3((i & 1) != 0 ? hi.x : lo.x, (i & 2) != 0 ? hi.y : lo.y, (i & 4) != 0 ? hi.z : lo.z)));
			return world;
		}

		// Unity sizes a new box/sphere/capsule collider to the mesh of the object; here that happens when the shape is first needed.
		internal bool TryMeshBounds(out Bounds b) {
			MeshFilter mf = GetComponent<MeshFilter>();
			Mesh m = mf != null ? mf.sharedMesh : null;
			if (m != null && m.vertexCount > 0) { b = m.bounds; return true; }
			b = new Bounds(Vector3.zero, Vector3.zero);
			return false;
		}
	}

	public class BoxCollider : Collider {
		Vector3 m_Center = Vector3.zero;
		Vector3 m_Size = Vector3.one;
		bool m_Shaped;

		public Vector3 center { get { Fit(); return m_Center; } set { Fit(); m_Center = value; m_Shaped = true; } }
		public Vector3 size { get { Fit(); return m_Size; } set { Fit(); m_Size = value; m_Shaped = true; } }

		void Fit() {
			Bounds b;
			if (m_Shaped || !TryMeshBounds(out b)) return;
			m_Center = b.center;
			m_Size = b.size;
			m_Shaped = true;
		}

		internal override bool TryGetLocalBox(out Bounds local) {
			local = new Bounds(center, size);
			return true;
		}
	}

	public class SphereCollider : Collider {
		Vector3 m_Center = Vector3.zero;
		float m_Radius = 0.5f;
		bool m_Shaped;

		public Vector3 center { get { Fit(); return m_Center; } set { Fit(); m_Center = value; m_Shaped = true; } }
		public float radius { get { Fit(); return m_Radius; } set { Fit(); m_Radius = value; m_Shaped = true; } }

		void Fit() {
			Bounds b;
			if (m_Shaped || !TryMeshBounds(out b)) return;
			m_Center = b.center;
			m_Radius = Mathf.Max(b.extents.x, Mathf.Max(b.extents.y, b.extents.z));
			m_Shaped = true;
		}

		internal override bool TryGetLocalBox(out Bounds local) {
			float r = radius;
			local = new Bounds(center, new Vector3(2f * r, 2f * r, 2f * r));
			return true;
		}
	}

	public class CapsuleCollider : Collider {
		Vector3 m_Center = Vector3.zero;
		float m_Radius = 0.5f;
		float m_Height = 2f;
		int m_Direction = 1;
		bool m_Shaped;

		public Vector3 center { get { Fit(); return m_Center; } set { Fit(); m_Center = value; m_Shaped = true; } }
		public float radius { get { Fit(); return m_Radius; } set { Fit(); m_Radius = value; m_Shaped = true; } }
		public float height { get { Fit(); return m_Height; } set { Fit(); m_Height = value; m_Shaped = true; } }
		// 0 = X, 1 = Y, 2 = Z: the axis the capsule's height runs along.
		public int direction { get { Fit(); return m_Direction; } set { Fit(); m_Direction = value; m_Shaped = true; } }

		void Fit() {
			Bounds b;
			if (m_Shaped || !TryMeshBounds(out b)) return;
			m_Center = b.center;
			m_Radius = Mathf.Max(b.extents.x, b.extents.z);
			m_Height = b.size.y;
			m_Shaped = true;
		}

		internal override bool TryGetLocalBox(out Bounds local) {
			float r = radius, h = Mathf.Max(height, 2f * r);
			Vector3 s = new Vector3(2f * r, 2f * r, 2f * r);
			s[Mathf.Clamp(direction, 0, 2)] = h;
			local = new Bounds(center, s);
			return true;
		}
	}

	public class MeshCollider : Collider {
		Mesh m_Mesh;
		bool m_MeshSet;

		// Unity takes the MeshFilter's mesh when the collider is added; here when it is first needed.
		public Mesh sharedMesh {
			get {
				if (!m_MeshSet) {
					MeshFilter mf = GetComponent<MeshFilter>();
					if (mf != null && mf.sharedMesh != null) { m_Mesh = mf.sharedMesh; m_MeshSet = true; }
				}
				return m_Mesh;
			}
			set { m_Mesh = value; m_MeshSet = true; }
		}

		internal override bool TryGetLocalBox(out Bounds local) {
			Mesh m = sharedMesh;
			if (m == null || m.vertexCount == 0) {
				local = new Bounds(Vector3.zero, Vector3.zero);
				return false;
			}
			local = m.bounds;
			return true;
		}
	}
}
