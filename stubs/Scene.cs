// Stands in for Unity's scene objects: GameObject, Transform, components and MonoBehaviour,
// whose messages (Awake, OnEnable, Start, Update, OnDisable, Invoke, SendMessage) Host calls by name.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class GameObject {
		public string name;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject (string name = "GameObject") {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Host.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			if (component is MonoBehaviour behaviour)
				Host.Added (behaviour);
			return component;
		}

		public T GetComponent<T> () {
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default (T);
		}

		public void SetActive (bool value) {
			if (activeSelf == value)
				return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy)
				Host.ActiveChanged (this, value);
		}

		/// <summary>Calls the named method on every MonoBehaviour here, with value when it takes one.</summary>
		public void SendMessage (string methodName, object value = null) {
			// A method that no behaviour has is skipped silently, while Unity's SendMessage logs a
			// no-receiver error by default.
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour behaviour)
					Host.Call (behaviour, methodName, value);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent { get; private set; }
		readonly List<Transform> children = new List<Transform> ();

		public Vector3 position {
			// Only parent positions add up here, whereas Unity also applies the parents' rotation
			// and scale.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}
		public int childCount => children.Count;
		public Transform GetChild (int index) => children [index];

		/// <summary>Keeps the world position, as Unity does.</summary>
		public void SetParent (Transform newParent) {
			Vector3 world = position;
			parent?.children.Remove (this);
			parent = newParent;
			newParent?.children.Add (this);
			position = world;
		}
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		public bool enabled {
			get => isEnabled;
			set {
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (this is MonoBehaviour behaviour && behaviour.awoken && gameObject.activeInHierarchy)
					Host.Call (behaviour, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		internal bool isActiveAndEnabled => awoken && enabled && gameObject.activeInHierarchy;

		public void Invoke (string methodName, float time) => Host.Schedule (this, methodName, time);
		public void StartCoroutine (IEnumerator routine) => Host.Run (this, routine);
		public static void print (object message) => Debug.Log (message);
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
