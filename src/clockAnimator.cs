using UnityEngine;

public class clockAnimator : MonoBehaviour {


	// Use this for initialization
	void Start () {

	}
	/// <summary>
	/// isTimed blocks pizzaBakeDrag while the clock is active.
	/// </summary>
	void OnEnable(){

		AppController.isTimed=true;


	}

	// Update is called once per frame
	void Update () {
			
	}

	void OnDisable(){
		AppController.isTimed=false;

	}

	/// <summary>
	/// Has no caller in the code itself, so it is presumably triggered by an animation event.
	/// </summary>
	void FunDeActiveObj(){

		gameObject.SetActive (false);
	}

}
