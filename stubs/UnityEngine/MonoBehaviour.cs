// Stand-in for Unity's MonoBehaviour (not the real engine): the base of the game's scripts; coroutines and Invoke timers, run by StandIn.Runtime's frame loop.
using System.Collections;
using System.Reflection;
using UnityEngine.StandIn;

namespace UnityEngine {
	public class MonoBehaviour : Behaviour {
		internal bool m_Awoken;
		internal bool m_Started;
		// OnEnable has run and OnDisable not yet.
		internal bool m_Live;

		// Runs the routine at once up to its first yield; the frame loop resumes it.
		public Coroutine StartCoroutine(IEnumerator routine) {
			if (routine == null) throw new System.NullReferenceException("routine is null");
			return Runtime.StartCoroutine(this, routine, null);
		}

		// A coroutine method of this script found by name.
		public Coroutine StartCoroutine(string methodName) {
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) {
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Runtime.StartCoroutine(this, (IEnumerator)m.Invoke(this, null), methodName);
		}

		public void StopCoroutine(IEnumerator routine) { Runtime.StopCoroutines(this, c => c.m_Routine == routine); }
		public void StopCoroutine(Coroutine routine) { Runtime.StopCoroutines(this, c => c == routine); }
		public void StopCoroutine(string methodName) { Runtime.StopCoroutines(this, c => c.m_MethodName == methodName); }
		public void StopAllCoroutines() { Runtime.StopCoroutines(this, c => true); }

		public void Invoke(string methodName, float time) { Runtime.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Runtime.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Runtime.CancelInvoke(this, null); }
		public void CancelInvoke(string methodName) { Runtime.CancelInvoke(this, methodName); }
	}
}
