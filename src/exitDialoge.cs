using UnityEngine;

public class exitDialoge : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D(GetComponent<Collider2D>())) {
			AppController.isExitDialoge=false;
			// Hides the whole dialogue, which is the parent object, not just this button.
			transform.parent.gameObject.SetActive(false);		
		}
	}

}
