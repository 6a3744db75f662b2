// Stand-in for Unity's Mesh and MeshFilter (not the real engine): keep vertices, triangles per sub-mesh, uv and normals; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class Mesh : Object {
		// Arrays are replaced, never changed in place, so copies of a Mesh never share edits.
		internal Vector3[] m_Vertices = new Vector3[0];
		Vector3[] m_Normals = new Vector3[0];
		Vector2[] m_Uv = new Vector2[0];
		internal int[][] m_SubMeshes = new int[][] { new int[0] };
		Bounds m_Bounds;
		internal MeshFilter m_Owner;

		public Mesh() {
		}

		internal int vertexCount { get { return m_Vertices.Length; } }

		public Vector3[] vertices {
			get { return (Vector3[])m_Vertices.Clone(); }
			set { m_Vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); RecalculateBounds(); }
		}
		public Vector3[] normals {
			get { return (Vector3[])m_Normals.Clone(); }
			set { m_Normals = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
		}
		public Vector2[] uv {
			get { return (Vector2[])m_Uv.Clone(); }
			set { m_Uv = value == null ? new Vector2[0] : (Vector2[])value.Clone(); }
		}
		// All sub-meshes' triangles in order; setting them makes one sub-mesh.
		public int[] triangles {
			get {
				List<int> all = new List<int>();
				foreach (int[] s in m_SubMeshes) all.AddRange(s);
				return all.ToArray();
			}
			set { m_SubMeshes = new int[][] { value == null ? new int[0] : (int[])value.Clone() }; }
		}
		public int subMeshCount {
			get { return m_SubMeshes.Length; }
			set {
				int[][] s = new int[Math.Max(0, value)][];
				for (int i = 0; i < s.Length; i++) s[i] = i < m_SubMeshes.Length ? m_SubMeshes[i] : new int[0];
				m_SubMeshes = s;
			}
		}
		public Bounds bounds { get { return m_Bounds; } set { m_Bounds = value; } }

		public int[] GetTriangles(int submesh) {
			if (submesh < 0 || submesh >= m_SubMeshes.Length) {
				Debug.LogError("Failed getting triangles. Submesh index is out of bounds.");
				return new int[0];
			}
			return (int[])m_SubMeshes[submesh].Clone();
		}
		public void SetTriangles(int[] triangles, int submesh) {
			if (submesh < 0 || submesh >= m_SubMeshes.Length) {
				Debug.LogError("Failed setting triangles. Submesh index is out of bounds.");
				return;
			}
			int[][] s = (int[][])m_SubMeshes.Clone();
			s[submesh] = triangles == null ? new int[0] : (int[])triangles.Clone();
			m_SubMeshes = s;
		}
		public void SetVertices(List<Vector3> inVertices) {
			vertices = inVertices == null ? null : inVertices.ToArray();
		}

		public void Clear() {
			m_Vertices = new Vector3[0];
			m_Normals = new Vector3[0];
			m_Uv = new Vector2[0];
			m_SubMeshes = new int[][] { new int[0] };
			m_Bounds = new Bounds();
		}

		public void RecalculateBounds() {
			if (m_Vertices.Length == 0) { m_Bounds = new Bounds(); return; }
			Bounds b = new Bounds(m_Vertices[0], Vector3.zero);
			foreach (Vector3 v in m_Vertices) b.Encapsulate(v);
			m_Bounds = b;
		}

		// Each vertex gets the area-weighted mean of the normals of the triangles that use it.
		public void RecalculateNormals() {
			Vector3[] n = new Vector3[m_Vertices.Length];
			foreach (int[] s in m_SubMeshes)
				for (int i = 0; i + 2 < s.Length; i += 3) {
					if (s[i] >= n.Length || s[i + 1] >= n.Length || s[i + 2] >= n.Length) continue;
					Vector3 f = Vector3.Cross(m_Vertices[s[i + 1]] - m_Vertices[s[i]], m_Vertices[s[i + 2]] - m_Vertices[s[i]]);
					n[s[i]] += f; n[s[i + 1]] += f; n[s[i + 2]] += f;
				}
			for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
			m_Normals = n;
		}

		internal Mesh Copy() {
			Mesh m = new Mesh();
			m.name = name + " Instance";
			m.m_Vertices = m_Vertices;
			m.m_Normals = m_Normals;
			m.m_Uv = m_Uv;
			m.m_SubMeshes = m_SubMeshes;
			m.m_Bounds = m_Bounds;
			return m;
		}
	}

	public class MeshFilter : Component {
		Mesh m_Mesh;

		public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; } }
		// As in Unity: the first access gives this filter its own copy of a shared mesh (or a new mesh when it has none); later accesses return that copy.
		public Mesh mesh {
			get {
				if (m_Mesh == null) {
					m_Mesh = new Mesh();
					m_Mesh.m_Owner = this;
				} else if (!ReferenceEquals(m_Mesh.m_Owner, this)) {
					m_Mesh = m_Mesh.Copy();
					m_Mesh.m_Owner = this;
				}
				return m_Mesh;
			}
			set {
				m_Mesh = value;
				if (value != null) value.m_Owner = this;
			}
		}
	}
}
