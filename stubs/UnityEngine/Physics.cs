// Stand-in for Unity's Physics and RaycastHit (not the real engine): rays and lines tested against the world bounds of the active, enabled colliders (a mesh collider also triangle by triangle), nearest hit first.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine {
	public struct RaycastHit {
		Vector3 m_Point;
		Vector3 m_Normal;
		float m_Distance;
		Collider m_Collider;
		int m_Triangle;

		internal RaycastHit(Collider collider, Vector3 point, Vector3 normal, float distance, int triangle) {
			m_Collider = collider; m_Point = point; m_Normal = normal; m_Distance = distance; m_Triangle = triangle;
		}

		public Vector3 point { get { return m_Point; } set { m_Point = value; } }
		public Vector3 normal { get { return m_Normal; } set { m_Normal = value; } }
		public float distance { get { return m_Distance; } set { m_Distance = value; } }
		public Collider collider { get { return m_Collider; } }
		// As in Unity: the transform of the collider's rigidbody if it has one, else the collider's own.
		public Transform transform {
			get {
				if (m_Collider == null) return null;
				Rigidbody body = Physics.AttachedRigidbody(m_Collider);
				return body != null ? body.transform : m_Collider.transform;
			}
		}
		// The index of the triangle hit on a MeshCollider's mesh (all sub-meshes in order); -1 for other colliders.
		public int triangleIndex { get { return m_Triangle; } }
	}

	public class Physics {
		const int IgnoreRaycastLayer = 2;

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			return Cast(ray.origin, ray.direction, Mathf.Infinity, out hitInfo);
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			return Cast(ray.origin, ray.direction, maxDistance, out hitInfo);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			return Cast(origin, direction, maxDistance, out hitInfo);
		}
		public static bool Linecast(Vector3 start, Vector3 end) {
			RaycastHit hitInfo;
			return Linecast(start, end, out hitInfo);
		}
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) {
			Vector3 d = end - start;
			return Cast(start, d, d.magnitude, out hitInfo);
		}

		internal static Rigidbody AttachedRigidbody(Collider c) {
			for (Transform t = c.transform; t != null; t = t.parent) {
				Rigidbody body = t.GetComponent<Rigidbody>();
				if (body != null) return body;
			}
			return null;
		}

		static bool Cast(Vector3 origin, Vector3 direction, float maxDistance, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			if (direction.sqrMagnitude < 1e-12f || maxDistance < 0f) return false;
			Vector3 dir = direction.normalized;
			bool found = false;
			float best = maxDistance;
			foreach (Collider c in PhysicsWorld.ActiveColliders()) {
				if (c.gameObject.layer == IgnoreRaycastLayer) continue;
				RaycastHit h;
				if (HitCollider(c, origin, dir, best, out h) && (!found || h.distance < best)) {
					hitInfo = h;
					best = h.distance;
					found = true;
				}
			}
			return found;
		}

		static bool HitCollider(Collider c, Vector3 origin, Vector3 dir, float maxDistance, out RaycastHit hit) {
			hit = new RaycastHit();
			Bounds local;
			if (!c.TryGetLocalBox(out local)) return false;
			Bounds world = Collider.ToWorld(c.transform, local);
			float enter;
			int axis;
			bool outside = EnterBox(world, origin, dir, out enter, out axis);
			MeshCollider mc = c as MeshCollider;
			if (mc != null) return HitMesh(mc, origin, dir, maxDistance, outside, enter, out hit);
			// A ray that starts inside a collider does not hit it (as in Unity).
			if (!outside || enter > maxDistance) return false;
			Vector3 n = Vector3.zero;
			// The normal is the crossed face of the collider's world bounds, so a sphere or a
			// rotated box gets an axis normal here, unlike Unity, which gives the normal of the
			// real surface.
			n[axis] = dir[axis] > 0f ? -1f : 1f;
			hit = new RaycastHit(c, origin + dir * enter, n, enter, -1);
			return true;
		}

		// Slab test: true when the ray comes into the box from outside, with the distance and the axis of the face it crosses.
		static bool EnterBox(Bounds b, Vector3 o, Vector3 d, out float enter, out int axis) {
			Vector3 lo = b.min, hi = b.max;
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			enter = 0f;
			axis = 0;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(d[i]) < 1e-9f) {
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
				if (t1 > tmin) { tmin = t1; axis = i; }
				if (t2 < tmax) tmax = t2;
				if (tmin > tmax) return false;
			}
			if (tmin < 0f) return false;
			enter = tmin;
			return true;
		}

		// A real ray/triangle test on the mesh (front faces, as Unity's default), in the mesh's own space: the ray goes there
		// through the transform, and since that map is affine the ray's parameter stays the world distance. When the ray only
		// meets the mesh's bounds from outside, the stand-in still reports a hit there on the nearest triangle.
		// Of triangles at the same distance (a face drawn twice, in two sub-meshes) the first counts, as the first collider does in Cast.
		static bool HitMesh(MeshCollider mc, Vector3 origin, Vector3 dir, float maxDistance, bool outside, float enter, out RaycastHit hit) {
			hit = new RaycastHit();
			Mesh mesh = mc.sharedMesh;
			Vector3[] v = mesh.m_Vertices;
			int[][] subMeshes = mesh.m_SubMeshes;
			Transform t = mc.transform;
			Vector3 o = t.InverseTransformPoint(origin);
			Vector3 d = t.InverseTransformPoint(origin + dir) - o;
			float best = maxDistance;
			int bestTri = -1, count = 0;
			foreach (int[] tris in subMeshes) {
				for (int i = 0; i + 2 < tris.Length; i += 3, count++) {
					if (tris[i] >= v.Length || tris[i + 1] >= v.Length || tris[i + 2] >= v.Length) continue;
					Vector3 a = v[tris[i]], b = v[tris[i + 1]], c = v[tris[i + 2]];
					if (Vector3.Dot(Vector3.Cross(b - a, c - a), d) >= 0f) continue;
					float dist;
					if (RayTriangle(o, d, a, b, c, out dist) && dist < best) {
						best = dist;
						bestTri = count;
					}
				}
			}
			if (bestTri < 0) {
				if (!outside || enter > maxDistance) return false;
				best = enter;
				Vector3 p = o + d * enter;
				float nearest = float.PositiveInfinity;
				count = 0;
				foreach (int[] tris in subMeshes) {
					for (int i = 0; i + 2 < tris.Length; i += 3, count++) {
						if (tris[i] >= v.Length || tris[i + 1] >= v.Length || tris[i + 2] >= v.Length) continue;
						float sq = ((v[tris[i]] + v[tris[i + 1]] + v[tris[i + 2]]) / 3f - p).sqrMagnitude;
						if (sq < nearest) {
							nearest = sq;
							bestTri = count;
						}
					}
				}
				if (bestTri < 0) return false;
			}
			int[] all = mesh.triangles;
			Vector3 wa = t.TransformPoint(v[all[bestTri * 3]]), wb = t.TransformPoint(v[all[bestTri * 3 + 1]]), wc = t.TransformPoint(v[all[bestTri * 3 + 2]]);
			hit = new RaycastHit(mc, origin + dir * best, Vector3.Cross(wb - wa, wc - wa).normalized, best, bestTri);
			return true;
		}

		// Möller–Trumbore.
		static bool RayTriangle(Vector3 o, Vector3 d, Vector3 a, Vector3 b, Vector3 c, out float dist) {
			dist = 0f;
			Vector3 e1 = b - a, e2 = c - a;
			Vector3 p = Vector3.Cross(d, e2);
			float det = Vector3.Dot(e1, p);
			if (Math.Abs(det) < 1e-12f) return false;
			float inv = 1f / det;
			Vector3 s = o - a;
			float u = Vector3.Dot(s, p) * inv;
			if (u < 0f || u > 1f) return false;
			Vector3 q = Vector3.Cross(s, e1);
			float vv = Vector3.Dot(d, q) * inv;
			if (vv < 0f || u + vv > 1f) return false;
			dist = Vector3.Dot(e2, q) * inv;
			return dist >= 0f;
		}
	}
}
