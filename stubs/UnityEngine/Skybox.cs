// Stand-in for Unity's Skybox (not the real engine): keeps the camera's sky material; draws nothing.
namespace UnityEngine {
	public class Skybox : Behaviour {
		Material m_Material;

		public Material material { get { return m_Material; } set { m_Material = value; } }
	}
}
