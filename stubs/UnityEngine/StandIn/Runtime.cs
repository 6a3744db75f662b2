// Stand-in for Unity's player loop (not the real engine): the live objects, the script callbacks by reflection, coroutines, Invoke timers and the destroy queue, one frame per RunFrame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace UnityEngine.StandIn {
	public static class Runtime {
		sealed class InvokeTimer {
			public MonoBehaviour Owner;
			public string Method;
			public double At;
			public float Repeat;
		}

		sealed class PendingDestroy {
			public Object Target;
			public double At;
		}

		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<InvokeTimer> s_Invokes = new List<InvokeTimer>();
		static readonly List<PendingDestroy> s_Destroys = new List<PendingDestroy>();
		static readonly Dictionary<(Type, string), MethodInfo> s_Callbacks = new Dictionary<(Type, string), MethodInfo>();
		static int s_EndOfFramePasses;
		static string s_DataFolder;

		public static float FixedStep { get; set; } = 0.02f;
		public static int FrameCount { get; private set; }
		public static List<string> OpenedUrls { get; } = new List<string>();
		// The activities the game started on the phone (AndroidJavaObject), as "ACTION type=TYPE EXTRA=VALUE ...".
		public static List<string> StartedActivities { get; } = new List<string>();
		public static bool QuitRequested { get; set; }
		// Handheld.Vibrate calls.
		public static int Vibrations { get; set; }

		// Application.persistentDataPath; setting it loads the PlayerPrefs kept there.
		public static string DataFolder {
			get {
				if (s_DataFolder == null) {
					s_DataFolder = Path.Combine(Path.GetTempPath(), "unity-standin-data");
					Directory.CreateDirectory(s_DataFolder);
				}
				return s_DataFolder;
			}
			set {
				s_DataFolder = value;
				if (value != null) Directory.CreateDirectory(value);
				PlayerPrefs.Load();
			}
		}

		// Every live GameObject, in creation order.
		public static IEnumerable<GameObject> AllObjects { get { return s_Objects.ToArray(); } }

		public static void RunFrame() {
			FrameCount++;
			Time.s_Time += FixedStep;
			InputQueue.BeginFrame();
			StartPending();
			CallAll("FixedUpdate");
			try { PhysicsWorld.Step(); } catch (Exception e) { Report(e); }
			CallAll("Update");
			ResumeCoroutines();
			RunInvokes();
			CallAll("LateUpdate");
			Gui.BeginPass();
			CallAll("OnGUI");
			Gui.EndPass();
			ResumeEndOfFrame();
			RunDestroys();
			InputQueue.EndFrame();
		}

		// Drops every object (no callbacks), time, queues, coroutines, timers and the PlayerPrefs in memory (read again from the data folder).
		public static void Reset() {
			foreach (GameObject go in s_Objects) {
				go.m_Destroyed = true;
				foreach (Component c in go.m_Components) c.m_Destroyed = true;
			}
			s_Objects.Clear();
			s_Behaviours.Clear();
			s_Coroutines.Clear();
			s_Invokes.Clear();
			s_Destroys.Clear();
			s_EndOfFramePasses = 0;
			FrameCount = 0;
			Time.s_Time = 0;
			OpenedUrls.Clear();
			StartedActivities.Clear();
			QuitRequested = false;
			Vibrations = 0;
			Random.s_Random = new System.Random();
			PlayerPrefs.Load();
			Gui.Reset();
			InputQueue.Reset();
		}

		internal static void Register(GameObject go) { s_Objects.Add(go); }

		internal static void Track(Component c) {
			if (c is MonoBehaviour b) s_Behaviours.Add(b);
		}

		// After AddComponent: Awake (also when disabled), then OnEnable, if the object is active.
		internal static void Awaken(Component c) {
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || !b.gameObject.activeInHierarchy) return;
			Wake(b);
			Refresh(b);
		}

		internal static void EnabledChanged(Behaviour behaviour) {
			if (behaviour is MonoBehaviour b && b.m_Awoken) Refresh(b);
		}

		// Runs change (a SetActive or a new parent), then Awake/OnEnable/OnDisable on every object below root whose active state changed.
		internal static void ChangeHierarchy(GameObject root, Action change) {
			List<GameObject> tree = new List<GameObject>();
			Subtree(root, tree);
			bool[] before = new bool[tree.Count];
			for (int i = 0; i < tree.Count; i++) before[i] = tree[i].activeInHierarchy;
			change();
			for (int i = 0; i < tree.Count; i++) {
				GameObject go = tree[i];
				if (go.m_Destroyed || go.activeInHierarchy == before[i]) continue;
				foreach (Component c in go.m_Components.ToArray()) {
					if (!(c is MonoBehaviour b) || b.m_Destroyed) continue;
					if (go.activeInHierarchy) Wake(b);
					Refresh(b);
					if (!go.activeInHierarchy) StopCoroutines(b, co => true);
				}
			}
		}

		static void Subtree(GameObject go, List<GameObject> list) {
			list.Add(go);
			foreach (Transform child in go.transform.m_Children) Subtree(child.gameObject, list);
		}

		static void Wake(MonoBehaviour b) {
			if (b.m_Awoken) return;
			b.m_Awoken = true;
			Call(b, "Awake");
		}

		// OnEnable when the script becomes enabled on an active object, OnDisable when that ends.
		static void Refresh(MonoBehaviour b) {
			bool live = !b.m_Destroyed && b.m_Awoken && b.m_Enabled && b.gameObject.activeInHierarchy;
			if (live == b.m_Live) return;
			b.m_Live = live;
			Call(b, live ? "OnEnable" : "OnDisable");
		}

		// Start once for every enabled script on an active object; scripts made by a Start get theirs in the same frame.
		static void StartPending() {
			for (int pass = 0; pass < 100; pass++) {
				bool any = false;
				foreach (MonoBehaviour b in s_Behaviours.ToArray()) {
					if (b.m_Destroyed || !b.m_Live || b.m_Started) continue;
					b.m_Started = true;
					any = true;
					Call(b, "Start");
				}
				if (!any) return;
			}
		}

		// The scripts live when the step begins: one enabled during the step gets its first call in the next frame.
		static void CallAll(string method) {
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (MonoBehaviour b in s_Behaviours)
				if (!b.m_Destroyed && b.m_Live && b.m_Started) live.Add(b);
			foreach (MonoBehaviour b in live)
				if (!b.m_Destroyed && b.m_Live) Call(b, method);
		}

		static MethodInfo Callback(Type type, string name) {
			MethodInfo found;
			if (s_Callbacks.TryGetValue((type, name), out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (found != null) break;
			}
			s_Callbacks[(type, name)] = found;
			return found;
		}

		// A callback of the script, if it has one; an IEnumerator Start runs as a coroutine.
		static void Call(MonoBehaviour b, string name) {
			MethodInfo m = Callback(b.GetType(), name);
			if (m == null) return;
			object result;
			try {
				result = m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
			} catch (Exception e) {
				Report(e);
				return;
			}
			if (result is IEnumerator routine) StartCoroutine(b, routine, null);
		}

		// SendMessage: the method by name with no parameter or with one; true if the script has it.
		internal static bool CallMessage(MonoBehaviour b, string name, object value) {
			MethodInfo best = null;
			for (Type t = b.GetType(); t != null && best == null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (m.Name != name || m.GetParameters().Length > 1) continue;
					if (best == null || (m.GetParameters().Length == 1) == (value != null)) best = m;
				}
			}
			if (best == null) return false;
			ParameterInfo[] ps = best.GetParameters();
			try {
				object[] args = null;
				if (ps.Length == 1) {
					object arg = value;
					if (arg != null && !ps[0].ParameterType.IsInstanceOfType(arg) && arg is IConvertible)
						arg = Convert.ChangeType(arg, ps[0].ParameterType);
					args = new object[] { arg };
				}
				object result = best.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
				if (result is IEnumerator routine) StartCoroutine(b, routine, null);
			} catch (Exception e) {
				Report(e);
			}
			return true;
		}

		// Prints "exception: <type>: <message> at <first game frame>" to standard error; the frame goes on.
		internal static void Report(Exception e) {
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Console.Error.WriteLine("exception: " + e.GetType().FullName + ": " + e.Message + " at " + GameFrame(e));
		}

		static string GameFrame(Exception e) {
			StackFrame[] frames = new StackTrace(e, true).GetFrames();
			foreach (StackFrame f in frames) {
				MethodBase m = f.GetMethod();
				if (m == null || m.DeclaringType == null) continue;
				Assembly a = m.DeclaringType.Assembly;
				string asm = a.GetName().Name;
				if (a == typeof(Runtime).Assembly || asm.StartsWith("System") || asm.StartsWith("Microsoft") || asm == "mscorlib" || asm == "netstandard") continue;
				Type type = m.DeclaringType;
				string method = m.Name;
				// An iterator (coroutine) body: Outer+<Name>d__N.MoveNext.
				if (type.Name.StartsWith("<") && type.DeclaringType != null) {
					method = type.Name.Substring(1, Math.Max(0, type.Name.IndexOf('>') - 1));
					type = type.DeclaringType;
				}
				string where = type.FullName + "." + method;
				if (f.GetFileName() != null) where += " (" + Path.GetFileName(f.GetFileName()) + ":" + f.GetFileLineNumber() + ")";
				return where;
			}
			return frames.Length > 0 && frames[0].GetMethod() != null ? frames[0].GetMethod().Name : "?";
		}

		// Coroutines: the routine runs at once to its first yield; ResumeCoroutines and ResumeEndOfFrame go on with it.
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName) {
			if (owner.m_Destroyed || !owner.gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(owner, routine, methodName);
			s_Coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co) {
			while (!co.m_Done) {
				bool more;
				try {
					more = co.m_Routine.MoveNext();
				} catch (Exception e) {
					Report(e);
					more = false;
				}
				if (!more) {
					Finish(co);
					return;
				}
				if (Wait(co, co.m_Routine.Current)) return;
			}
		}

		// Sets what the coroutine waits for; false when that is already over (a nested routine that ended at once).
		static bool Wait(Coroutine co, object yielded) {
			co.m_Wait = null;
			co.m_WaitFrame = FrameCount;
			if (yielded is WaitForSeconds seconds) {
				co.m_Wait = yielded;
				co.m_Until = Time.s_Time + seconds.m_Seconds;
			} else if (yielded is WaitForSecondsRealtime realtime) {
				co.m_Wait = yielded;
				co.m_Until = Time.s_Time + realtime.m_Seconds;
			} else if (yielded is WaitForEndOfFrame) {
				co.m_Wait = yielded;
				co.m_EndOfFrameTicket = s_EndOfFramePasses;
			} else if (yielded is WWW) {
				co.m_Wait = yielded;
			} else if (yielded is Coroutine nested) {
				if (nested.m_Done) return false;
				co.m_Wait = nested;
			} else if (yielded is IEnumerator routine) {
				Coroutine child = new Coroutine(co.m_Owner, routine, null);
				s_Coroutines.Add(child);
				Step(child);
				if (child.m_Done) return false;
				co.m_Wait = child;
			}
			return true;
		}

		// A coroutine waiting for the one that ended goes on at once.
		static void Finish(Coroutine co) {
			co.m_Done = true;
			foreach (Coroutine waiting in s_Coroutines.ToArray()) {
				if (waiting.m_Done || waiting.m_Wait != co || OwnerGone(waiting)) continue;
				waiting.m_Wait = null;
				Step(waiting);
			}
		}

		static bool OwnerGone(Coroutine co) {
			if (!co.m_Owner.m_Destroyed && co.m_Owner.gameObject.activeInHierarchy) return false;
			co.m_Done = true;
			return true;
		}

		static void ResumeCoroutines() {
			foreach (Coroutine co in s_Coroutines.ToArray()) {
				if (co.m_Done || OwnerGone(co) || co.m_WaitFrame >= FrameCount) continue;
				bool ready;
				if (co.m_Wait == null) ready = true;
				else if (co.m_Wait is WaitForSeconds || co.m_Wait is WaitForSecondsRealtime) ready = Time.s_Time + 1e-6 >= co.m_Until;
				// The frames take no real time here: a frame waits for the answer (15 s at most), as a quick connection brings it within a frame.
				else if (co.m_Wait is WWW www) ready = www.WaitDone(15000);
				else if (co.m_Wait is Coroutine nested) ready = nested.m_Done;
				else ready = false;
				if (ready) Step(co);
			}
			s_Coroutines.RemoveAll(co => co.m_Done);
		}

		static void ResumeEndOfFrame() {
			s_EndOfFramePasses++;
			foreach (Coroutine co in s_Coroutines.ToArray()) {
				if (co.m_Done || OwnerGone(co) || !(co.m_Wait is WaitForEndOfFrame) || co.m_EndOfFrameTicket >= s_EndOfFramePasses) continue;
				Step(co);
			}
			s_Coroutines.RemoveAll(co => co.m_Done);
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match) {
			foreach (Coroutine co in s_Coroutines)
				if (co.m_Owner == (object)owner && match(co)) co.m_Done = true;
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat) {
			s_Invokes.Add(new InvokeTimer { Owner = owner, Method = method, At = Time.s_Time + time, Repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method) {
			s_Invokes.RemoveAll(t => t.Owner == (object)owner && (method == null || t.Method == method));
		}

		static void RunInvokes() {
			foreach (InvokeTimer t in s_Invokes.ToArray()) {
				if (t.Owner.m_Destroyed) { s_Invokes.Remove(t); continue; }
				if (Time.s_Time + 1e-6 < t.At || !s_Invokes.Contains(t)) continue;
				if (t.Repeat > 0f) t.At += t.Repeat;
				else s_Invokes.Remove(t);
				CallMessage(t.Owner, t.Method, null);
			}
		}

		// Destroy: at the end of this frame, or of the frame when the delay has passed.
		internal static void QueueDestroy(Object obj, float delay) {
			if (delay <= 0f) {
				if (obj.m_DestroyQueued) return;
				obj.m_DestroyQueued = true;
			}
			s_Destroys.Add(new PendingDestroy { Target = obj, At = Time.s_Time + Math.Max(0f, delay) });
		}

		static void RunDestroys() {
			foreach (PendingDestroy d in s_Destroys.ToArray()) {
				if (Time.s_Time + 1e-6 < d.At) continue;
				s_Destroys.Remove(d);
				DestroyNow(d.Target);
			}
		}

		// OnDisable and OnDestroy, then the object (with its children) or the component is gone.
		static void DestroyNow(Object obj) {
			if (obj.m_Destroyed) return;
			if (obj is GameObject go) {
				List<GameObject> tree = new List<GameObject>();
				Subtree(go, tree);
				List<MonoBehaviour> scripts = new List<MonoBehaviour>();
				foreach (GameObject g in tree)
					foreach (Component c in g.m_Components)
						if (c is MonoBehaviour b) scripts.Add(b);
				Ending(scripts);
				Transform parent = go.transform.m_Parent;
				if (parent != null) parent.m_Children.Remove(go.transform);
				go.transform.m_Parent = null;
				foreach (GameObject g in tree) {
					g.m_Destroyed = true;
					foreach (Component c in g.m_Components) c.m_Destroyed = true;
					s_Objects.Remove(g);
				}
			} else if (obj is Transform) {
				Debug.LogError("Destroying the transform component is not allowed.");
			} else if (obj is Component component) {
				if (component is MonoBehaviour b) Ending(new List<MonoBehaviour> { b });
				component.m_Destroyed = true;
				component.gameObject.m_Components.Remove(component);
			} else {
				obj.m_Destroyed = true;
			}
		}

		static void Ending(List<MonoBehaviour> scripts) {
			foreach (MonoBehaviour b in scripts) {
				if (!b.m_Live) continue;
				b.m_Live = false;
				Call(b, "OnDisable");
			}
			foreach (MonoBehaviour b in scripts) {
				if (b.m_Awoken) Call(b, "OnDestroy");
				StopCoroutines(b, co => true);
				CancelInvoke(b, null);
			}
			foreach (MonoBehaviour b in scripts) {
				b.m_Destroyed = true;
				s_Behaviours.Remove(b);
			}
		}
	}
}
