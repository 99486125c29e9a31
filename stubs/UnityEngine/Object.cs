// Stands in for the Unity engine: objects, components and transforms, only what the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null and tests false.
		public static bool operator ==(Object a, Object b) {
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object other && this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }

		// A GameObject leaves the scene, with its children, at the end of the frame.
		public static void Destroy(Object obj) {
			if (obj is GameObject go) Engine.toDestroy.Add(go);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			var source = original as GameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			return copy as T;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() where T : Component {
			foreach (var c in components) {
				if (c is T found) return found;
			}
			return null;
		}

		public T[] GetComponents<T>() where T : Component {
			return components.OfType<T>().ToArray();
		}

		// A RectTransform takes the place of the Transform, as on a UI object.
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			if (c is Transform t) {
				components.Remove(transform);
				transform = t;
			}
			components.Add(c);
			return c;
		}

		// Calls the named method on each script of this object, private too, with or without the value.
		public void SendMessage(string methodName, object value) {
			foreach (var c in components.ToArray()) {
				if (c is MonoBehaviour b) b.Call(methodName, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) {
			Engine.invokes.Add(new Engine.Call { target = this, method = methodName, due = Time.time + time });
		}

		// Unity's messages (Awake, Start, Update, ...) reach private methods by name.
		internal void Call(string methodName, object value = null) {
			var method = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if (method == null) return;
			try {
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			} catch (System.Reflection.TargetInvocationException e) {
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 forward = new Vector3(0, 0, 1);
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Moves along the object's own axes.
		public void Translate(float x, float y, float z) {
			Vector3 right = Vector3.Cross(new Vector3(0, 1, 0), forward).normalized;
			position = position + right * x + Vector3.Cross(forward, right) * y + forward * z;
		}

		public void LookAt(Transform target) {
			Vector3 to = target.position - position;
			if (to.magnitude > 0) forward = to.normalized;
		}

		// The world position stays, as in Unity.
		public void SetParent(Transform newParent) {
			Vector3 world = position;
			if (parent != null) parent.children.Remove(this);
			parent = newParent;
			if (parent != null) parent.children.Add(this);
			position = world;
		}
	}

	public class RectTransform : Transform {
	}
}
