// Stand-in for Unity's Transform: local position, scale and angles, the world position and angles
// through the parents (translation and angles only), Rotate in degrees, children and Find.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 localEulerAngles;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
		}

		public Vector3 eulerAngles {
			get { return parent == null ? localEulerAngles : Wrap(parent.eulerAngles + localEulerAngles); }
			set { localEulerAngles = parent == null ? Wrap(value) : Wrap(value - parent.eulerAngles); }
		}

		public void Rotate(float x, float y, float z) {
			localEulerAngles = Wrap(localEulerAngles + new Vector3(x, y, z));
		}

		static Vector3 Wrap(Vector3 v) {
			return new Vector3((v.x % 360f + 360f) % 360f, (v.y % 360f + 360f) % 360f, (v.z % 360f + 360f) % 360f);
		}

		/// <summary>
		/// The descendant at a path of child names separated by '/', active or not; null if none.
		/// </summary>
		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				t = t.children.Find(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public IEnumerator GetEnumerator() {
			return children.GetEnumerator();
		}
	}
}
