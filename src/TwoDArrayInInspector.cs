/*
 * Holds a per-dish list of sub-dish objects and, at start, resets the shared item counters and
 * activates the item for the current dish and sub-dish counter.
 */
using UnityEngine;

public class TwoDArrayInInspector : MonoBehaviour {



	[System.Serializable]
	public class objects{

		public GameObject []items;
	}
	public bool chk;

	public objects[] mainObjects;

	// Use this for initialization
	void Start () {
	AppController.nextItemNumber_ToBePoured = 0;
	AppController.nextItemNumber_ToBeUsed = 0;
	AppController.isDoingFunctionality = false;
		// Nothing is activated once the counter reaches subDishNumber; with chk set the counter
		// also advances, so a later Start picks the following item.
		if (AppController.subDishCounter < AppController.subDishNumber) {
						mainObjects [AppController.dishNumber].items [AppController.subDishCounter].SetActive (true);
			if(chk){
				FunNextSubDish();
			}
				}
	}

	void OnEnAble(){
	}


	// Update is called once per frame
	void Update () {
	
	}


	void FunNextSubDish(){
		AppController.subDishCounter++;		
	}
}
