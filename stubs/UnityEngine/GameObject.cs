// Stand-in for Unity's GameObject (not the real engine): name, tag, layer, active state, its components and the finds over the live objects.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		readonly Transform m_Transform;
		string m_Tag = "Untagged";

		public GameObject() : this("New Game Object") {
		}

		public GameObject(string name) {
			this.name = name;
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			Runtime.Register(this);
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }
		public string tag { get { return m_Tag; } set { m_Tag = value ?? "Untagged"; } }
		public int layer { get; set; }
		public bool activeSelf { get { return m_ActiveSelf; } }
		public bool activeInHierarchy {
			get {
				if (m_Destroyed || !m_ActiveSelf) return false;
				Transform parent = m_Transform.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		// Activation and deactivation run OnEnable/OnDisable (and a first Awake) on every object whose state changes.
		public void SetActive(bool value) {
			if (m_ActiveSelf == value) return;
			Runtime.ChangeHierarchy(this, () => m_ActiveSelf = value);
		}

		public bool CompareTag(string tag) { return m_Tag == tag; }

		public T GetComponent<T>() {
			foreach (Component c in m_Components)
				if (c is T found) return found;
			return default(T);
		}

		public T[] GetComponents<T>() {
			List<T> list = new List<T>();
			foreach (Component c in m_Components)
				if (c is T found) list.Add(found);
			return list.ToArray();
		}

		// Depth first over this object and its children; only active objects count (includeInactive = false).
		public T GetComponentInChildren<T>() {
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>() {
			List<T> list = new List<T>();
			Collect(this, list);
			return list.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> list) {
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.m_Components)
				if (c is T found) list.Add(found);
			foreach (Transform child in go.m_Transform.m_Children)
				Collect(child.gameObject, list);
		}

		// This object, then its parents; only active objects count.
		public T GetComponentInParent<T>() {
			for (Transform t = m_Transform; t != null; t = t.parent) {
				if (!t.gameObject.activeInHierarchy) continue;
				T found = t.gameObject.GetComponent<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		// As a scene load does: required components first, the serialized defaults, then Awake and OnEnable if the object is active.
		public Component AddComponent(Type componentType) {
			if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
				throw new ArgumentException("AddComponent: not a component type: " + componentType);
			if (componentType == typeof(Transform)) return m_Transform;
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (req.m_Type0 != null && !req.m_Type0.IsAbstract && GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
			Component c = AttachNew(componentType);
			SceneData.FillDefaults(c);
			Runtime.Awaken(c);
			return c;
		}

		// A new component on this object, without callbacks (AddComponent and Instantiate go on from here).
		// A script without a parameterless constructor is made without running one, as Unity does.
		internal Component AttachNew(Type componentType) {
			Component c = (Component)SceneData.New(componentType);
			c.m_GameObject = this;
			m_Components.Add(c);
			Runtime.Track(c);
			return c;
		}

		internal Component GetComponent(Type type) {
			foreach (Component c in m_Components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		// Calls methodName on every MonoBehaviour of this object (enabled or not) that has it.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (Component c in m_Components.ToArray())
				if (c is MonoBehaviour b && IsAlive(b) && Runtime.CallMessage(b, methodName, value)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// SendMessage to this object and all its children.
		public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			Broadcast(this, methodName, parameter, ref received);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		static void Broadcast(GameObject go, string methodName, object parameter, ref bool received) {
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.m_Components.ToArray())
				if (c is MonoBehaviour b && IsAlive(b) && Runtime.CallMessage(b, methodName, parameter)) received = true;
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
				Broadcast(child.gameObject, methodName, parameter, ref received);
		}

		// The first active object of that name, in creation order.
		public static GameObject Find(string name) {
			foreach (GameObject go in Runtime.AllObjects)
				if (go.activeInHierarchy && go.name == name) return go;
			return null;
		}

		public static GameObject FindWithTag(string tag) {
			foreach (GameObject go in Runtime.AllObjects)
				if (go.activeInHierarchy && go.m_Tag == tag) return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in Runtime.AllObjects)
				if (go.activeInHierarchy && go.m_Tag == tag) list.Add(go);
			return list.ToArray();
		}
	}
}
