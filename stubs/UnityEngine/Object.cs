// Stand-in for Unity's UnityEngine.Object: a name, alive until destroyed (== null and the bool
// conversion turn true once it is), Destroy at the end of the frame, FindObjectOfType over the
// active objects, and Instantiate that clones an object as a prefab is cloned.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		internal static List<Object> doomed = new List<Object>();

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return a ? ReferenceEquals(a, b) : !b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object o) {
			if (o && !doomed.Contains(o)) doomed.Add(o);
		}

		public static void DontDestroyOnLoad(Object o) {
		}

		public static T FindObjectOfType<T>() where T : Object {
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type) {
			foreach (GameObject go in GameObject.all)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		/// <summary>
		/// Clones the object with its children and components; a reference that points inside the
		/// original points at the matching part of the clone.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object {
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Clone(source.transform, null, map);
			foreach (Object o in map.Values)
				if (o is Component c && !(c is Transform)) Rewire(c, map);
			copy.Wake();
			return (T)map[original];
		}

		static GameObject Clone(Transform from, Transform parent, Dictionary<Object, Object> map) {
			GameObject go = new GameObject(from.gameObject.name);
			go.tag = from.gameObject.tag;
			go.active = from.gameObject.active;
			go.transform.parent = parent;
			go.transform.localPosition = from.localPosition;
			go.transform.localScale = from.localScale;
			go.transform.localEulerAngles = from.localEulerAngles;
			map[from.gameObject] = go;
			map[from] = go.transform;
			foreach (Component c in from.gameObject.components) {
				if (c is Transform) continue;
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = go;
				k.awoken = k.started = false;
				go.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in from.children) Clone(child, go.transform, map);
			return go;
		}

		static void Rewire(Component c, Dictionary<Object, Object> map) {
			for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue(c);
					if (v is Object o && map.TryGetValue(o, out Object n)) {
						f.SetValue(c, n);
					} else if (v is Object[] a) {
						Array copy = (Array)a.Clone();
						for (int i = 0; i < a.Length; i++)
							if (a[i] is Object e && map.TryGetValue(e, out Object m)) copy.SetValue(m, i);
						f.SetValue(c, copy);
					}
				}
			}
		}
	}
}
