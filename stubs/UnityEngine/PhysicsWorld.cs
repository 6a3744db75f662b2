// Stand-in for Unity's physics step (not the real engine): each step, a trigger collider whose world bounds overlap another collider's sends OnTriggerEnter/Stay/Exit to both objects.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine.StandIn {
	public static class PhysicsWorld {
		struct Pair : IEquatable<Pair> {
			public Collider a;
			public Collider b;
			public Pair(Collider a, Collider b) { this.a = a; this.b = b; }
			public bool Equals(Pair o) {
				return (ReferenceEquals(a, o.a) && ReferenceEquals(b, o.b)) || (ReferenceEquals(a, o.b) && ReferenceEquals(b, o.a));
			}
			public override bool Equals(object o) { return o is Pair p && Equals(p); }
			public override int GetHashCode() { return RuntimeHelpers.GetHashCode(a) ^ RuntimeHelpers.GetHashCode(b); }
		}

		static List<Pair> s_Touching = new List<Pair>();

		// The enabled colliders of the live, active objects, in creation order.
		internal static List<Collider> ActiveColliders() {
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in Runtime.AllObjects) {
				if (go == null || !go.activeInHierarchy) continue;
				foreach (Collider c in go.GetComponents<Collider>())
					if (c != null && c.enabled) list.Add(c);
			}
			return list;
		}

		public static void Step() {
			List<Collider> live = ActiveColliders();
			List<Bounds> bounds = new List<Bounds>(live.Count);
			List<bool> shaped = new List<bool>(live.Count);
			foreach (Collider c in live) {
				Bounds local;
				bool has = c.TryGetLocalBox(out local);
				shaped.Add(has);
				bounds.Add(has ? Collider.ToWorld(c.transform, local) : new Bounds());
			}
			List<Pair> now = new List<Pair>();
			for (int i = 0; i < live.Count; i++) {
				if (!shaped[i]) continue;
				for (int j = i + 1; j < live.Count; j++) {
					if (!shaped[j] || (!live[i].isTrigger && !live[j].isTrigger)) continue;
					if (live[i].gameObject == live[j].gameObject || !bounds[i].Intersects(bounds[j])) continue;
					// Colliders of one rigidbody are one body.
					Rigidbody body = Physics.AttachedRigidbody(live[i]);
					if (body != null && body == Physics.AttachedRigidbody(live[j])) continue;
					now.Add(new Pair(live[i], live[j]));
				}
			}
			HashSet<Pair> before = new HashSet<Pair>(s_Touching);
			HashSet<Pair> after = new HashSet<Pair>(now);
			HashSet<Collider> alive = new HashSet<Collider>(live);
			List<Pair> exits = new List<Pair>();
			// A collider destroyed or switched off while touching gets no exit (as in Unity).
			foreach (Pair p in s_Touching)
				if (!after.Contains(p) && alive.Contains(p.a) && alive.Contains(p.b)) exits.Add(p);
			s_Touching = now;
			foreach (Pair p in now) Send(before.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter", p);
			foreach (Pair p in exits) Send("OnTriggerExit", p);
		}

		static void Send(string message, Pair p) {
			if (p.a == null || p.b == null) return;
			p.a.gameObject.SendMessage(message, p.b, SendMessageOptions.DontRequireReceiver);
			if (p.a == null || p.b == null) return;
			p.b.gameObject.SendMessage(message, p.a, SendMessageOptions.DontRequireReceiver);
		}
	}
}
