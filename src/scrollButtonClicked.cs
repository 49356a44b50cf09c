/*
 * A scroll button that acts when a press is released over it. It disables its collider for 0.5 s,
 * spawns particles and plays a sound, and moves currentValue down if positionUpdater is set,
 * otherwise up. It passes positionUpdater to scrollParent's Movement_Instructor and hides itself
 * at 0 or maxValue.
 */
using UnityEngine;



public class scrollButtonClicked : MonoBehaviour {

	public GameObject scrollParent;

	public bool positionUpdater;

	Vector3 temp;

	public int maxValue;
	int currentValue=0;



	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		if(Utility.isClickedUp_2D(GetComponent<Collider2D>())){
			GetComponent<Collider2D>().enabled=false;
			ShowParticles.ClickCall(transform.localPosition);
			if(positionUpdater){
				currentValue--;

			}
			else{
				currentValue++;

			}
			Invoke("activeCollider",0.5f);
			if(AppController.isSound){
				GetComponent<AudioSource>().Play();		
			}
			scrollParent.SendMessage("Movement_Instructor",positionUpdater);

			// Example: with maxValue 3, an up button hides on its third release, when currentValue
			// reaches 3.
			if(currentValue==0 || currentValue==maxValue){
				gameObject.SetActive(false);
			}
		}
	}

	void activeCollider(){
		GetComponent<Collider2D>().enabled=true;
	}
}
