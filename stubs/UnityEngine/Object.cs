// Stand-in for Unity's Object (not the real engine): name, Instantiate (a copy of the object or of a whole GameObject tree), Destroy at the end of the frame, and a destroyed object compares equal to null.
using System;
using UnityEngine.StandIn;

namespace UnityEngine {
	public class Object {
		string m_Name = "";
		internal bool m_Destroyed;
		internal bool m_DestroyQueued;

		public string name { get { return GetName(); } set { SetName(value); } }
		internal virtual string GetName() { return m_Name; }
		internal virtual void SetName(string value) { m_Name = value; }

		internal static bool IsAlive(Object o) { return (object)o != null && !o.m_Destroyed; }

		public static implicit operator bool(Object exists) { return IsAlive(exists); }

		public static bool operator ==(Object x, Object y) { return CompareBaseObjects(x, y); }
		public static bool operator !=(Object x, Object y) { return !CompareBaseObjects(x, y); }

		static bool CompareBaseObjects(Object x, Object y) {
			bool xNull = (object)x == null, yNull = (object)y == null;
			if (xNull && yNull) return true;
			if (yNull) return !IsAlive(x);
			if (xNull) return !IsAlive(y);
			return ReferenceEquals(x, y);
		}

		public override bool Equals(object other) {
			if (other != null && !(other is Object)) return false;
			return CompareBaseObjects(this, (Object)other);
		}
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		// A shallow copy of this object, for Instantiate of assets (collections are copied by SceneData).
		internal Object ShallowCopy() {
			Object copy = (Object)MemberwiseClone();
			copy.m_Destroyed = false;
			copy.m_DestroyQueued = false;
			return copy;
		}

		public static T Instantiate<T>(T original) where T : Object {
			if (!IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			return (T)SceneData.Clone(original, null, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			if (!IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			return (T)SceneData.Clone(original, position, rotation);
		}

		// The object goes at the end of this frame (or of the frame when t seconds have passed).
		public static void Destroy(Object obj, float t = 0f) {
			if (!IsAlive(obj)) return;
			Runtime.QueueDestroy(obj, t);
		}

		public static T FindObjectOfType<T>() where T : Object {
			foreach (GameObject go in Runtime.AllObjects) {
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.m_Components)
					if (c is T found && IsAlive(c)) return found;
			}
			return null;
		}
	}
}
