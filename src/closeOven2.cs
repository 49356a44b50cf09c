using UnityEngine;

public class closeOven2 : MonoBehaviour {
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
		if (Utility.isTouched ()) {
			// A tap counts only while the pour step matches this drag's item number; detected
			// latches it for the release check, and the first release ends the oven's listening.
			if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && AppController.nextItemNumber_ToBePoured == index.itemNumber && !detected) {
				detected = true;
			}
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended&&detected) {
				detected = true;
				if (!isFirstTime) {
					Invoke ("changeValue", 2.0f);
					enabled = false;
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
		// The timer appears only on the first shut; setting isFirstTime also stops Update from
		// scheduling changeValue again.
		if (!isFirstTime) {
			clockTimer.SetActive (true);
			isFirstTime = true;
		}
		for (int i = 0; i < allObjToBeActivated.Length; i++) 
			allObjToBeActivated [i].SetActive (true);
	}
}
