// Stand-in for Unity's Behaviour (not the real engine): a component that can be switched on and off; a change runs OnEnable/OnDisable while its object is active.
using UnityEngine.StandIn;

namespace UnityEngine {
	public class Behaviour : Component {
		internal bool m_Enabled = true;

		public bool enabled {
			get { return m_Enabled; }
			set {
				if (m_Enabled == value) return;
				m_Enabled = value;
				Runtime.EnabledChanged(this);
			}
		}

		public bool isActiveAndEnabled { get { return m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; } }
	}
}
