// Stand-in for the Unity engine (Unity does not run here): objects, components and behaviours,
// as much of them as the scripts in src/ use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// As in Unity, an object is false when it is null or has been destroyed.
		public static implicit operator bool (Object o) {
			return o != null && !o.destroyed;
		}

		public static void Destroy (Object o) {
			Engine.Destroy (o);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf {
			get { return active; }
		}

		public void SetActive (bool value) {
			if (active == value) {
				return;
			}
			active = value;
			// Unlike Unity, every change of state is printed to the host's output.
			Engine.Print (name + (value ? " on" : " off"));
			if (value) {
				Engine.Awaken (this);
			}
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new() {
			foreach (RequireComponent require in typeof (T).GetCustomAttributes (typeof (RequireComponent), true)) {
				if (!components.Any (c => require.type.IsInstanceOfType (c))) {
					Add ((Component)Activator.CreateInstance (require.type));
				}
			}
			T component = new T ();
			Add (component);
			return component;
		}

		void Add (Component component) {
			component.gameObject = this;
			components.Add (component);
			if (active) {
				Engine.Awaken (this);
			}
		}

		// Calls the method on every behaviour of this object, private ones too, as Unity does.
		public void SendMessage (string methodName, object value) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToArray ()) {
				Engine.Call (behaviour, methodName, value);
			}
		}

		public static GameObject FindWithTag (string tag) {
			return Engine.objects.FirstOrDefault (o => o.active && o.tag == tag);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindWithTag (tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		public void StartCoroutine (string methodName) {
			StartCoroutine ((IEnumerator)Engine.Method (GetType (), methodName).Invoke (this, null));
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartRoutine (this, routine);
		}

		public void Invoke (string methodName, float time) {
			Engine.Invoke (this, methodName, time);
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void LookAt (Vector3 worldPosition) {
			Vector3 d = worldPosition - position;
			double flat = Math.Sqrt (d.x * d.x + d.z * d.z);
			if (flat == 0 && d.y == 0) {
				return;
			}
			rotation = Quaternion.Euler (new Vector3 ((float)(Math.Atan2 (-d.y, flat) * Quaternion.Degrees), (float)(Math.Atan2 (d.x, d.z) * Quaternion.Degrees), 0));
		}

		public void LookAt (Transform target) {
			LookAt (target.position);
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion turn = Quaternion.AngleAxis (angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class RectTransform : Transform {
	}

	public class CanvasRenderer : Component {
	}

	public class Rigidbody : Component {
		public bool isKinematic;
		public Vector3 velocity;
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool (string name) {
			return bools.TryGetValue (name, out bool value) && value;
		}
	}

	public class Sprite : Object {
	}

	public class Collision {
		public GameObject gameObject { get; private set; }

		public Collision (GameObject other) {
			gameObject = other;
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public readonly Type type;

		public RequireComponent (Type type) {
			this.type = type;
		}
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) {
		}
	}
}
