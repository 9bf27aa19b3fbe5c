// Stand-in for Unity's GameObject: tag, active state (Awake runs when a component meets an active
// object), components, SendMessage to an active object, and the lookups the game and the host use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			all.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) {
			active = value;
			Wake();
		}

		internal void Wake() {
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray()) {
				if (!c.awoken) {
					c.awoken = true;
					Engine.Send(c, "Awake", null);
				}
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Wake();
		}

		public T AddComponent<T>() where T : Component {
			T c = Activator.CreateInstance<T>();
			c.gameObject = this;
			components.Add(c);
			Wake();
			return c;
		}

		public T GetComponent<T>() {
			foreach (Component c in components)
				if (c is T t) return t;
			return default(T);
		}

		public T[] GetComponents<T>() {
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T t) found.Add(t);
			return found.ToArray();
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public void SendMessage(string methodName, object value = null) {
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray()) Engine.Send(c, methodName, value);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return all.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}

		/// <summary>
		/// The active scene root with that name, the newest where there are several.
		/// </summary>
		public static GameObject Find(string name) {
			return all.FindLast(go => go.transform.parent == null && go.activeInHierarchy && go.name == name);
		}
	}
}
