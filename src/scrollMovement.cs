using UnityEngine;

/// <summary>
/// Sits on the scroll parent: each scrollButtonClicked click moves it one step, back when the
/// button's positionUpdater is set.
/// </summary>
public class scrollMovement : MonoBehaviour {

	public Vector3 step;

	void Movement_Instructor (bool back) {
		transform.localPosition = transform.localPosition + (back ? -step : step);
	}
}
