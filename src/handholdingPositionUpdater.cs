/*
 * Moves a hint sprite to the position for the current pour step and hides both hint sprites while
 * AppController.isPointed is set; when the step runs past the last position it resets the step,
 * hides the hints and loads a level three seconds later.
 */
using UnityEngine;
public class handholdingPositionUpdater : MonoBehaviour {
	public GameObject[] handHoldingpos;
	public GameObject otherHandHolding;
	/// <summary>
	/// Starting at -1 makes the first Update differ from any step, so the hint is placed at once.
	/// </summary>
	int index=-1;
	public int level;
	bool isDone;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		ActiveDeActiveRendrer ();
		if(index!=AppController.nextItemNumber_ToBePoured){
			index=AppController.nextItemNumber_ToBePoured;
			// With three positions, step 3 ends the sequence.
			if (index >= handHoldingpos.Length) {
				AppController.nextItemNumber_ToBePoured = 0;
				AppController.isPointed = true;
				GetComponent<SpriteRenderer> ().enabled = false;
				otherHandHolding.GetComponent<SpriteRenderer> ().enabled = false;
				Invoke ("FunLoadLevel", 3f);
			} else
				gameObject.transform.position = handHoldingpos [index].transform.position;
		}
	}
	void EnableOtherHint(){
		otherHandHolding.SetActive (true);
		gameObject.SetActive (false);
	}
	void FunLoadLevel(){
		AppController.isPointed = false;
		Application.LoadLevel (level);
	}
	public void ActiveDeActiveRendrer(){
		// isDone records the hidden state, so renderers switch only when isPointed changes.
		if (AppController.isPointed && !isDone) {
			GetComponent<SpriteRenderer> ().enabled = false;
			otherHandHolding.GetComponent<SpriteRenderer> ().enabled = false;
			isDone = true;
		} else if(!AppController.isPointed && isDone){
			GetComponent<SpriteRenderer> ().enabled = true;
			otherHandHolding.GetComponent<SpriteRenderer> ().enabled = true;
			isDone = false;
		}
	}
}
