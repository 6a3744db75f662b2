// Stand-in for Unity's Light (not the real engine): keeps its intensity and on/off state; lights nothing.
namespace UnityEngine {
	public class Light : Behaviour {
		float m_Intensity = 1f;

		public float intensity { get { return m_Intensity; } set { m_Intensity = value; } }
	}
}
