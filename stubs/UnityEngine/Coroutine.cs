// Stand-in for Unity's Coroutine and yield instructions (not the real engine): what a coroutine waits for; StandIn.Runtime resumes it when that is over.
using System.Collections;

namespace UnityEngine {
	public class YieldInstruction {
	}

	// A running coroutine; a coroutine that yields it waits until it ends.
	public sealed class Coroutine : YieldInstruction {
		internal readonly MonoBehaviour m_Owner;
		internal readonly IEnumerator m_Routine;
		internal readonly string m_MethodName;
		internal bool m_Done;
		// What the routine waits for now: null (the next frame), WaitForSeconds/WaitForSecondsRealtime (Time.time >= m_Until), WaitForEndOfFrame, a nested Coroutine or a WWW.
		internal object m_Wait;
		internal int m_WaitFrame;
		internal double m_Until;
		internal int m_EndOfFrameTicket;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName) {
			m_Owner = owner;
			m_Routine = routine;
			m_MethodName = methodName;
		}
	}

	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	// There is no time scale here, so real time is game time.
	public class WaitForSecondsRealtime {
		/// <summary>
		/// Unlike Unity's, which is a CustomYieldInstruction, this class derives from nothing.
		/// </summary>
		internal readonly float m_Seconds;
		public WaitForSecondsRealtime(float time) { m_Seconds = time; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction {
	}

	public sealed class WaitForFixedUpdate : YieldInstruction {
	}
}
