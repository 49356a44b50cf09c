using UnityEngine;

public class trailObjFollow : MonoBehaviour {

	TrailRenderer t;

	// Use this for initialization
	void Start () {
				t = GetComponent<TrailRenderer> ();
				t.sortingLayerName = "Particles";
			
	}
	
	// Update is called once per frame
	void Update () {
		// The trail follows the touch or pointer position and keeps its own depth.
		transform.position = new Vector3 (Utility.getPositionVector2 ().x,
		                                  Utility.getPositionVector2 ().y,
		                                  transform.position.z);
	
	}
}
