/*
 * Drag-and-drop for an item whose itemNumber matches the shared next-item counter. A press on its
 * collider hides the hand sprites, plays its sound, moves it and its children to the fg layer and
 * records the grab offset. While detected it follows the pointer. On touch end it spawns
 * particles, restores the hands, snaps to otherCollider and disables itself; 0.3 s later GoOut
 * advances the counter and starts placeitemOutside.
 */
using UnityEngine;
using UnityEngine.UI;

public class itemDrag : MonoBehaviour{

	public bool detected;
	Vector2 offset;
	public GameObject otherCollider;

	public int itemNumber; 
	public bool isBehindWindow;

	public GameObject[] handHolding;

	void Awake(){

	}

	// Use this for initialization
	void Start () {

	}
	// Update is called once per frame
	void Update () {

		if(Utility.isTouched()){

		// Pick-up is also blocked while the item is behind the window or the exit dialog is open.
		if (Utility.isClicked_2D(GetComponent<Collider2D>()) && AppController.nextItemNumber_ToBePoured == itemNumber && !isBehindWindow && !AppController.isExitDialoge) {

				for(int i=0;i<handHolding.Length; i++){
					handHolding[i].GetComponent<SpriteRenderer>().enabled=false;
				}

				if(AppController.isSound){
					GetComponent<AudioSource>().Play();
				}
				GetComponent<SpriteRenderer>().sortingLayerName = "fg";

				for (int i=0; i<transform.childCount; i++) {
					transform.GetChild(i).transform.gameObject.GetComponent<SpriteRenderer> ().sortingLayerName = "fg";
				}



				// The offset keeps the grabbed point under the pointer instead of snapping the
				// item's centre to it.
				offset = new Vector2 (gameObject.transform.position.x - Utility.getPositionVector2().x,
									  gameObject.transform.position.y - Utility.getPositionVector2().y);
				detected = true;
				}

			if(detected){
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,
						Utility.getPositionVector2().y + offset.y,transform.position.z);
			}
				if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && AppController.nextItemNumber_ToBePoured == itemNumber && detected) {
					ShowParticles.ClickCall (transform.position);

				for(int i=0;i<handHolding.Length; i++){
					handHolding[i].GetComponent<SpriteRenderer>().enabled=true;
				}

				// On release the item snaps to otherCollider wherever it was dropped, and is not
				// dragged again.
				gameObject.transform.position = otherCollider.transform.position;
					detected = false;
					// Disabling stops Update, so the item cannot be picked up again; Invoke still
					// fires on a disabled component, so GoOut runs.
					enabled = false;
					Invoke ("GoOut", 0.3f);			
			}
			}
	}

	bool windowClicked(){
		return AppController.isWindowClicked;
	}

	void GoOut(){
		// The counter rises only here, 0.3 s after the drop, and that is what lets the item with
		// the next number be dragged.
		AppController.nextItemNumber_ToBePoured++;
		GetComponent<placeitemOutside> ().enabled = true;
		GetComponent<placeitemOutside> ().SetStartingValue ();
	}

}
