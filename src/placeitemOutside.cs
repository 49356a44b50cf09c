using UnityEngine;

/// <summary>
/// Off until itemDrag.GoOut turns it on; then it moves the used item out of the work area to
/// outsidePos and turns itself off there.
/// </summary>
public class placeitemOutside : MonoBehaviour {

	public GameObject outsidePos;
	// Trips per second: 2 takes the item out in half a second.
	public float speed = 2f;

	Vector3 startPos;
	float t;

	public void SetStartingValue () {
		startPos = transform.position;
		t = 0;
	}

	void Update () {
		t += Time.deltaTime * speed;
		transform.position = Vector3.Lerp (startPos, outsidePos.transform.position, t);
		if (t >= 1) {
			enabled = false;
		}
	}
}
