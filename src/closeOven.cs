/*
 * Runs the oven step. shutOven, sent by the pizza drag, closes the oven window and fridge door,
 * shows the dummy door and, 1.5 s later, starts the clock and activates the listed objects. A tap
 * released on this collider while it is the current step schedules changeValue, which after 2 s
 * retargets the drag to nextPos and raises its itemNumber.
 */
using UnityEngine;

public class closeOven : MonoBehaviour {

	public pizzaBakeDrag index;

	bool isFirstTime;
	public Animator ovenWindow;
	bool detected;
	public GameObject nextPos;

	public GameObject clockTimer;

	public Animator fridgeDoor;
	public GameObject fridgeDummyDoor;
	public GameObject[] allObjToBeActivated;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Utility.isTouched()){
						if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && AppController.nextItemNumber_ToBePoured == index.itemNumber && !detected) {
								detected = true;
						}
				if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && detected) {
							detected = true;

							// isFirstTime is never cleared, so changeValue is scheduled at most
							// once per instance.
							if(!isFirstTime){
								Invoke("changeValue",2.0f);
								isFirstTime=true;
							}
						
					}
				}

	}



	void changeValue(){
		
		index.otherCollider = nextPos;
		index.itemNumber++;
	
	}

	public void shutOven(){
		Invoke ("FunShutOven", 1.5f);
		ovenWindow.SetInteger ("state", 2);
		fridgeDoor.SetInteger ("state", 2);
		fridgeDummyDoor.SetActive (true);
	}

	void FunShutOven(){

		clockTimer.SetActive (true);

		for (int i=0; i<allObjToBeActivated.Length; i++) {
			allObjToBeActivated[i].SetActive(true);	
		}
	}
}
