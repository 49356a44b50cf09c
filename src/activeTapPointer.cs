using UnityEngine;

public class activeTapPointer : MonoBehaviour {

	public GameObject Pointer;
	public bool showPointer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Utility.isClicked_2D(GetComponent<Collider2D>())){
			Pointer.SetActive(false);
			if(showPointer){
			// The pointer reappears once, 0.5 seconds later, because showPointer is cleared when
			// it is shown.
			Invoke("FunShowPointer", 0.5f);
			}
		}
	}

	void FunShowPointer(){

		showPointer = false;
		Pointer.SetActive(true);
	}


}
