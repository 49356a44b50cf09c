// Not part of Unity's API: the host's part that the engine plays on a device. It builds a scene,
// sets each frame's touches, mouse and keys, steps frames of a given length and calls each
// MonoBehaviour's messages by name, in Unity's order.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ChartboostSDK;

namespace UnityEngine {

	public static class Host {
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static readonly List<(float due, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static bool loading;
		const float Slack = 1e-4f;

		/// <summary>The Android activity that AndroidJavaClass hands out; it records the calls made on it.</summary>
		public static AndroidJavaObject activity = new AndroidJavaObject ();

		/// <summary>Empties the scene and sets time, input, screen and every record back to a new start.</summary>
		public static void Reset () {
			objects.Clear (); behaviours.Clear (); invokes.Clear (); routines.Clear ();
			Time.time = Time.deltaTime = 0;
			Input.Set (null, default (Vector3), false, KeyCode.None);
			Screen.width = 1280; Screen.height = 720; Screen.sleepTimeout = 0; Screen.orientation = ScreenOrientation.Portrait;
			Application.platform = RuntimePlatform.Android;
			Application.loadedLevel = -1; Application.openedURL = null; Application.hasQuit = false;
			Chartboost.interstitialsShown.Clear ();
			activity = new AndroidJavaObject ();
		}

		/// <summary>Builds a scene as Unity loads one: every field is set before any Awake or OnEnable.</summary>
		public static void Load (System.Action build) {
			loading = true;
			try { build (); } finally { loading = false; }
			foreach (MonoBehaviour behaviour in behaviours.ToArray ())
				if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
					Wake (behaviour);
		}

		/// <summary>
		/// One frame of the given length: its touches (Unity also reports the first as the mouse), the
		/// mouse where given, a left press and a key released; then Start, Update, due Invokes and
		/// coroutines.
		/// </summary>
		public static void Step (float seconds, Touch[] touches = null, Vector3? mouse = null, bool mouseDown = false, KeyCode keyUp = KeyCode.None) {
			Time.deltaTime = seconds;
			Time.time += seconds;
			Input.Set (touches, mouse ?? Input.mouse, mouseDown, keyUp);
			MonoBehaviour[] live = behaviours.ToArray ();
			foreach (MonoBehaviour behaviour in live)
				if (behaviour.isActiveAndEnabled && !behaviour.started) {
					behaviour.started = true;
					Call (behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in live)
				if (behaviour.isActiveAndEnabled && behaviour.started)
					Call (behaviour, "Update");
			var due = invokes.Where (v => v.due <= Time.time + Slack).OrderBy (v => v.due).ToList ();
			invokes.RemoveAll (v => v.due <= Time.time + Slack);
			foreach (var v in due)
				Call (v.target, v.method);
			foreach (Routine routine in routines.ToArray ())
				if (!routine.owner.gameObject.activeInHierarchy || routine.due <= Time.time + Slack && !Advance (routine))
					routines.Remove (routine);
		}

		internal static void Added (MonoBehaviour behaviour) {
			behaviours.Add (behaviour);
			if (behaviour.gameObject.activeInHierarchy)
				Wake (behaviour);
		}

		static void Wake (MonoBehaviour behaviour) {
			if (loading)
				return;
			if (!behaviour.awoken) {
				behaviour.awoken = true;
				Call (behaviour, "Awake");
			}
			if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
				Call (behaviour, "OnEnable");
		}

		/// <summary>Wakes or enables (or disables) what a change of activeSelf reaches below it.</summary>
		internal static void ActiveChanged (GameObject gameObject, bool active) {
			foreach (Component c in gameObject.components.ToArray ())
				if (c is MonoBehaviour behaviour) {
					if (active)
						Wake (behaviour);
					else if (behaviour.awoken && behaviour.enabled)
						Call (behaviour, "OnDisable");
				}
			for (int i = 0; i < gameObject.transform.childCount; i++) {
				GameObject child = gameObject.transform.GetChild (i).gameObject;
				if (child.activeSelf)
					ActiveChanged (child, active);
			}
		}

		internal static void Schedule (MonoBehaviour target, string method, float delay) {
			invokes.Add ((Time.time + delay, target, method));
		}

		/// <summary>A coroutine runs to its first yield at once, then resumes once its wait is over.</summary>
		internal static void Run (MonoBehaviour owner, IEnumerator body) {
			Routine routine = new Routine { owner = owner, body = body };
			if (Advance (routine))
				routines.Add (routine);
		}

		static bool Advance (Routine routine) {
			if (!routine.body.MoveNext ())
				return false;
			routine.due = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			return true;
		}

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float due;
		}

		internal static void Call (MonoBehaviour target, string method, object value = null) {
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new[] { value }, null);
		}
	}
}
