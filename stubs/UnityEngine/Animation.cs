// Stand-in for Unity's Animation, AnimationState, AnimationClip, WrapMode and PlayMode (not the real engine): a played clip counts as playing for its length in game time (or until stopped when it loops); nothing moves.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public enum WrapMode {
		Once = 1,
		Loop = 2,
		PingPong = 4,
		Default = 0,
		ClampForever = 8,
		Clamp = 1
	}

	public enum PlayMode {
		StopSameLayer = 0,
		StopAll = 4
	}

	public sealed class AnimationClip : Object {
		internal float m_Length;

		public AnimationClip() {
		}
	}

	public sealed class AnimationState {
		internal Animation m_Owner;
		internal string m_Name;
		internal float m_Length;
		float m_Speed = 1f;
		WrapMode m_WrapMode = WrapMode.Default;
		bool m_Enabled;
		float m_Time;
		float m_Stamp;

		public string name { get { return m_Name; } }
		public float speed { get { return m_Speed; } set { Advance(); m_Speed = value; } }
		public WrapMode wrapMode { get { return m_WrapMode; } set { m_WrapMode = value; } }

		internal AnimationState CopyFor(Animation owner) {
			AnimationState s = (AnimationState)MemberwiseClone();
			s.m_Owner = owner;
			return s;
		}

		void Advance() {
			if (m_Enabled) m_Time += (Time.time - m_Stamp) * m_Speed;
			m_Stamp = Time.time;
		}

		internal bool Playing {
			get {
				Advance();
				if (!m_Enabled) return false;
				// A clip that does not loop stops and rewinds at its end.
				bool endless = m_WrapMode == WrapMode.Loop || m_WrapMode == WrapMode.PingPong || m_WrapMode == WrapMode.ClampForever;
				if (!endless && (m_Time >= m_Length || m_Time < 0f)) Stop();
				return m_Enabled;
			}
		}

		internal void Start() {
			m_Time = 0f;
			m_Stamp = Time.time;
			m_Enabled = true;
		}

		internal void Stop() {
			m_Enabled = false;
			m_Time = 0f;
		}
	}

	public class Animation : Behaviour, IEnumerable {
		List<AnimationState> m_States = new List<AnimationState>();

		// A copied component (Instantiate) gets its own states on first use.
		List<AnimationState> States() {
			if (m_States == null) m_States = new List<AnimationState>();
			if (m_States.Count > 0 && !ReferenceEquals(m_States[0].m_Owner, this)) {
				List<AnimationState> own = new List<AnimationState>();
				foreach (AnimationState s in m_States) own.Add(s.CopyFor(this));
				m_States = own;
			}
			return m_States;
		}

		public AnimationState this[string name] {
			get { return States().Find(s => s.m_Name == name); }
		}

		public IEnumerator GetEnumerator() {
			return States().GetEnumerator();
		}

		public void AddClip(AnimationClip clip, string newName) {
			List<AnimationState> states = States();
			states.RemoveAll(s => s.m_Name == newName);
			AnimationState state = new AnimationState();
			state.m_Owner = this;
			state.m_Name = newName;
			state.m_Length = clip.m_Length;
			states.Add(state);
		}

		// All states share one layer, so both play modes stop the others. A state already playing is not rewound (as in Unity).
		public bool Play(string animation) {
			return Play(animation, PlayMode.StopSameLayer);
		}
		public bool Play(string animation, PlayMode mode) {
			AnimationState state = this[animation];
			if (state == null) return false;
			foreach (AnimationState s in States())
				if (s != state) s.Stop();
			if (!state.Playing) state.Start();
			return true;
		}
		// Without blending to show, a cross-fade is a play.
		public void CrossFade(string animation) {
			Play(animation);
		}
		public void Stop(string name) {
			AnimationState state = this[name];
			if (state != null) state.Stop();
		}
		public bool IsPlaying(string name) {
			AnimationState state = this[name];
			return state != null && state.Playing;
		}
	}
}

namespace UnityEngine.StandIn {
	public static partial class World {
		// A clip of that name and length in seconds, for the host to give an Animation its states (Animation.AddClip).
		public static AnimationClip NewAnimationClip(string name, float length) {
			AnimationClip clip = new AnimationClip();
			clip.name = name;
			clip.m_Length = length;
			return clip;
		}
	}
}
