// Stand-in for Unity's Renderer, MeshRenderer and SkinnedMeshRenderer (not the real engine): keep their materials and on/off state; nothing is drawn.
namespace UnityEngine {
	public class Renderer : Component {
		bool m_Enabled = true;
		Material[] m_Materials = new Material[0];

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

		public Material sharedMaterial {
			get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set {
				Material[] m = (Material[])Slots().Clone();
				if (m.Length == 0) m = new Material[1];
				m[0] = value;
				m_Materials = m;
			}
		}
		// A copy of the array; the materials in it are the shared ones.
		public Material[] sharedMaterials {
			get { return (Material[])Slots().Clone(); }
			set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
		}
		// As in Unity: reading gives this renderer its own copy of each shared material, made once.
		public Material material {
			get { return Slots().Length > 0 ? Own(0) : null; }
			set { sharedMaterial = value; }
		}
		public Material[] materials {
			get {
				for (int i = 0; i < Slots().Length; i++) Own(i);
				return (Material[])m_Materials.Clone();
			}
			set { sharedMaterials = value; }
		}

		Material[] Slots() {
			if (m_Materials == null) m_Materials = new Material[0];
			return m_Materials;
		}

		Material Own(int i) {
			Material m = m_Materials[i];
			if (m != null && !ReferenceEquals(m.m_Owner, this)) {
				Material[] copy = (Material[])m_Materials.Clone();
				copy[i] = new Material(m);
				copy[i].name = m.name + " (Instance)";
				copy[i].m_Owner = this;
				m_Materials = copy;
			}
			return m_Materials[i];
		}
	}

	public class MeshRenderer : Renderer {
	}

	public class SkinnedMeshRenderer : Renderer {
		Mesh m_Mesh;

		public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; } }
	}
}
