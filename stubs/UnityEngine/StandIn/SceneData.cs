// Stand-in for Unity's serializer (not the real engine): the values a scene load gives a new script's empty fields, and the copy Instantiate makes of an object or a GameObject tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine.StandIn {
	internal static class SceneData {
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		const int MaxDepth = 10;
		static readonly object Skip = new object();
		static readonly Assembly Engine = typeof(Object).Assembly;

		static bool IsFramework(Assembly a) {
			string n = a.GetName().Name;
			return n.StartsWith("System") || n.StartsWith("Microsoft") || n == "mscorlib" || n == "netstandard";
		}

		// A field Unity keeps in a scene: public (or [SerializeField]), not static, readonly or [NonSerialized].
		static bool IsSerialized(FieldInfo f) {
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
			return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
		}

		// A [Serializable] class of the game or the engine (not an Object, not a .NET type).
		static bool IsSerializableClass(Type t) {
			return t.IsClass && !t.IsAbstract && !t.IsArray && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t)
				&& !typeof(Delegate).IsAssignableFrom(t) && !IsFramework(t.Assembly);
		}

		static bool IsSerializableStruct(Type t) {
			return t.IsValueType && !t.IsPrimitive && !t.IsEnum && t.IsDefined(typeof(SerializableAttribute), false) && !IsFramework(t.Assembly) && t.Assembly != Engine;
		}

		static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }

		internal static object New(Type t) {
			if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
				return Activator.CreateInstance(t, true);
			return RuntimeHelpers.GetUninitializedObject(t);
		}

		// The serialized fields of obj's type below the engine's own classes.
		static IEnumerable<FieldInfo> GameFields(Type type) {
			for (Type t = type; t != null && t.Assembly != Engine && !IsFramework(t.Assembly); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Declared))
					if (IsSerialized(f)) yield return f;
		}

		// Scene-load defaults of a new script: empty strings, arrays and lists, new [Serializable] objects (recursively),
		// blank named textures, materials, skins, audio clips and fonts.
		internal static void FillDefaults(Component c) {
			if (c.GetType().Assembly == Engine) return;
			Fill(c, new HashSet<Type>(), new HashSet<object>(ReferenceEqualityComparer.Instance));
		}

		static void Fill(object target, HashSet<Type> building, HashSet<object> seen) {
			if (!seen.Add(target)) return;
			foreach (FieldInfo f in GameFields(target.GetType())) {
				Type t = f.FieldType;
				object value = f.GetValue(target);
				if (value == null) {
					value = Default(t, f.Name, building, seen);
					if (value != null) f.SetValue(target, value);
				} else if (IsSerializableClass(t)) {
					Fill(value, building, seen);
				} else if (IsSerializableStruct(t)) {
					Fill(value, building, seen);
					f.SetValue(target, value);
				} else if ((t.IsArray && t.GetArrayRank() == 1 && IsSerializableClass(t.GetElementType())) || (IsList(t) && IsSerializableClass(t.GetGenericArguments()[0]))) {
					foreach (object item in (IList)value)
						if (item != null) Fill(item, building, seen);
				}
			}
		}

		static object Default(Type t, string name, HashSet<Type> building, HashSet<object> seen) {
			if (t == typeof(string)) return "";
			if (t.IsArray && t.GetArrayRank() == 1) return Array.CreateInstance(t.GetElementType(), 0);
			if (IsList(t)) return Activator.CreateInstance(t);
			if (t == typeof(Texture) || t == typeof(Texture2D)) return new Texture2D(2, 2) { name = name };
			if (t == typeof(Material)) return new Material(Shader.Find("Standard")) { name = name };
			if (t == typeof(GUISkin)) return Gui.NewSkin(name);
			if (t == typeof(AudioClip)) return World.NewAudioClip(name);
			if (t == typeof(Font)) return new Font(name);
			if (IsSerializableClass(t) && !building.Contains(t)) {
				object made = New(t);
				building.Add(t);
				Fill(made, building, seen);
				building.Remove(t);
				return made;
			}
			return null;
		}

		// Instantiate: a GameObject (or a component's GameObject) is copied with its children; any other object is copied alone.
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation) {
			if (original is GameObject go) return CloneTree(go, position, rotation, new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance));
			if (original is Component component) {
				Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
				CloneTree(component.gameObject, position, rotation, map);
				return map[component];
			}
			Object copy = original.ShallowCopy();
			for (Type t = copy.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Declared))
					f.SetValue(copy, CopyCollection(f.GetValue(copy)));
			copy.name = original.name + "(Clone)";
			return copy;
		}

		// An asset's own arrays, lists, sets and dictionaries are copied so the copy does not share later edits.
		static object CopyCollection(object value) {
			if (value is Array array) return array.Clone();
			if (value == null || !value.GetType().IsGenericType) return value;
			Type def = value.GetType().GetGenericTypeDefinition();
			if (def == typeof(List<>) || def == typeof(Dictionary<,>) || def == typeof(HashSet<>)) return Activator.CreateInstance(value.GetType(), value);
			return value;
		}

		// Copies the tree inactive, copies the components' data with references inside the tree pointing at the copies,
		// places the copy, then activates it as the original was (Awake and OnEnable run then).
		static GameObject CloneTree(GameObject original, Vector3? position, Quaternion? rotation, Dictionary<Object, Object> map) {
			GameObject root = CloneObjects(original, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component source && !(source is Transform)) CopyComponent(source, (Component)pair.Value, map);
			root.name = original.name + "(Clone)";
			Transform rt = root.transform, ot = original.transform;
			rt.m_LocalPosition = position ?? ot.position;
			rt.m_LocalRotation = rotation ?? ot.rotation;
			rt.m_LocalScale = ot.lossyScale;
			root.SetActive(original.m_ActiveSelf);
			return root;
		}

		static GameObject CloneObjects(GameObject original, Transform parent, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject(original.name);
			copy.m_ActiveSelf = parent != null && original.m_ActiveSelf;
			copy.tag = original.tag;
			copy.layer = original.layer;
			map[original] = copy;
			map[original.transform] = copy.transform;
			Transform ct = copy.transform, ot = original.transform;
			ct.m_LocalPosition = ot.m_LocalPosition;
			ct.m_LocalRotation = ot.m_LocalRotation;
			ct.m_LocalScale = ot.m_LocalScale;
			if (parent != null) {
				ct.m_Parent = parent;
				parent.m_Children.Add(ct);
			}
			foreach (Component c in original.m_Components.ToArray())
				if (!(c is Transform) && !c.m_Destroyed) map[c] = copy.AttachNew(c.GetType());
			foreach (Transform child in ot.m_Children.ToArray())
				CloneObjects(child.gameObject, ct, map);
			return copy;
		}

		// Engine components: every field (their state); the game's scripts: the serialized fields, deep.
		static void CopyComponent(Component source, Component copy, Dictionary<Object, Object> map) {
			if (source is Behaviour b) ((Behaviour)copy).m_Enabled = b.m_Enabled;
			for (Type t = source.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(Declared)) {
					if (f.IsStatic || f.IsLiteral) continue;
					object value = f.GetValue(source);
					if (t.Assembly == Engine) {
						f.SetValue(copy, CopyEngineValue(value, map));
					} else if (IsSerialized(f)) {
						value = CopyValue(value, f.FieldType, map, 0);
						if (value != Skip) f.SetValue(copy, value);
					}
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map) {
			Object copy;
			return value is Object o && map.TryGetValue(o, out copy) ? copy : value;
		}

		static object CopyEngineValue(object value, Dictionary<Object, Object> map) {
			if (value is Array array && array.Rank == 1) {
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (value != null && IsList(value.GetType())) {
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in (IList)value) copy.Add(Remap(item, map));
				return copy;
			}
			return Remap(value, map);
		}

		// A [Serializable] class of the engine (a GUIStyle): all its fields, its own [Serializable] parts copied too.
		static object CopyEngineData(object value) {
			object copy = New(value.GetType());
			for (Type t = value.GetType(); t != null && t != typeof(object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(Declared)) {
					object v = f.GetValue(value);
					if (v != null && IsSerializableClass(v.GetType()) && v.GetType().Assembly == Engine) v = CopyEngineData(v);
					else if (v is Array array) v = array.Clone();
					f.SetValue(copy, v);
				}
			}
			return copy;
		}

		// A serialized value as Unity copies it: objects in the copied tree remapped, other objects kept, data copied deep;
		// Skip for what Unity does not serialize (the copy keeps its own initial value).
		static object CopyValue(object value, Type declared, Dictionary<Object, Object> map, int depth) {
			if (typeof(Object).IsAssignableFrom(declared)) return Remap(value, map);
			if (declared.IsPrimitive || declared.IsEnum || declared == typeof(string)) return value;
			if (declared.IsValueType) return declared.Assembly == Engine || IsSerializableStruct(declared) ? value : Skip;
			if (depth > MaxDepth) return null;
			if (declared.IsArray && declared.GetArrayRank() == 1) {
				if (value == null) return null;
				Type element = declared.GetElementType();
				Array source = (Array)value;
				Array copy = Array.CreateInstance(element, source.Length);
				for (int i = 0; i < source.Length; i++) {
					object item = CopyValue(source.GetValue(i), element, map, depth + 1);
					if (item == Skip) return Skip;
					copy.SetValue(item, i);
				}
				return copy;
			}
			if (IsList(declared)) {
				if (value == null) return null;
				Type element = declared.GetGenericArguments()[0];
				IList copy = (IList)Activator.CreateInstance(declared);
				foreach (object item in (IList)value) {
					object c = CopyValue(item, element, map, depth + 1);
					if (c == Skip) return Skip;
					copy.Add(c);
				}
				return copy;
			}
			if (IsSerializableClass(declared)) {
				if (value == null) return null;
				if (value.GetType().Assembly == Engine) return CopyEngineData(value);
				object copy = New(value.GetType());
				foreach (FieldInfo f in GameFields(value.GetType())) {
					object v = CopyValue(f.GetValue(value), f.FieldType, map, depth + 1);
					if (v != Skip) f.SetValue(copy, v);
				}
				return copy;
			}
			return Skip;
		}
	}
}
