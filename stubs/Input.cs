// Stands in for Unity's Input, Time and 2D physics point queries; Host sets each frame's input.
using System.Linq;

namespace UnityEngine {

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		static Touch[] touches = new Touch[0];
		internal static Vector3 mouse;
		static bool mouseDown;
		static KeyCode keyUp;

		internal static void Set (Touch[] frameTouches, Vector3 mousePosition, bool leftDown, KeyCode released) {
			touches = frameTouches ?? new Touch[0];
			mouse = mousePosition;
			mouseDown = leftDown;
			keyUp = released;
		}

		public static int touchCount => touches.Length;
		public static Touch GetTouch (int index) => touches [index];
		/// <summary>On a phone Unity reports the first touch as the mouse.</summary>
		public static Vector3 mousePosition => touches.Length > 0 ? (Vector3) touches [0].position : mouse;
		public static bool GetMouseButtonDown (int button) => button == 0 && mouseDown;
		public static bool GetKeyUp (KeyCode key) => key != KeyCode.None && key == keyUp;
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public abstract class Collider2D : Behaviour {
		internal abstract bool Contains (Vector2 point);
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);
		/// <summary>
		/// Unlike Unity's BoxCollider2D, this box has no offset and ignores the transform's scale
		/// and rotation.
		/// </summary>
		internal override bool Contains (Vector2 point) {
			Vector3 centre = transform.position;
			return System.Math.Abs (point.x - centre.x) <= size.x / 2 && System.Math.Abs (point.y - centre.y) <= size.y / 2;
		}
	}

	public static class Physics2D {
		/// <summary>Every enabled collider of an active object that holds the point.</summary>
		public static Collider2D[] OverlapPointAll (Vector2 point) => Host.objects.Where (o => o.activeInHierarchy)
			.SelectMany (o => o.components.OfType<Collider2D> ()).Where (c => c.enabled && c.Contains (point)).ToArray ();

		public static Collider2D OverlapPoint (Vector2 point) => OverlapPointAll (point).FirstOrDefault ();
	}
}
