/*
 * Lets the player drag this object into the oven when its itemNumber matches the shared next-item
 * counter. While dragged it follows the pointer on the fg layer with the hand sprites hidden. On
 * touch end it returns to the mg layer with the inspector sort orders and sends shutOven to
 * ovenCloser. It then snaps to otherCollider and advances the counter at once. It stays enabled,
 * so closeOven can later change its target and itemNumber.
 */
using UnityEngine;
using UnityEngine.UI;

public class pizzaBakeDrag : MonoBehaviour{


	public bool detected;
	Vector2 offset;
	public GameObject otherCollider;

	public int itemNumber; 
	public bool isBehindWindow;
	public GameObject []handHolding;
	public GameObject ovenCloser;


	public int Selflayer;
	public int childLayer;
	
	void Awake(){
	
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Utility.isTouched()){
			
			// isTimed is true while a clockAnimator object is enabled, and pick-up is blocked
			// then.
			if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && AppController.nextItemNumber_ToBePoured == itemNumber && !isBehindWindow && !AppController.isTimed) {
				
				for(int i=0;i<handHolding.Length; i++){
					handHolding[i].GetComponent<SpriteRenderer>().enabled=false;
				}
				if(AppController.isSound){
					GetComponent<AudioSource>().Play();
				}
				GetComponent<SpriteRenderer> ().sortingLayerName = "fg";
				for (int i=0; i<transform.childCount; i++) {
					transform.GetChild(i).transform.gameObject.GetComponent<SpriteRenderer> ().sortingLayerName = "fg";
				}

				// The offset keeps the grabbed point under the pointer while dragging.
				offset = new Vector2 (gameObject.transform.position.x - Utility.getPositionVector2 ().x,
				                      gameObject.transform.position.y - Utility.getPositionVector2 ().y);

				detected = true;
			}
			if(detected){
				
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,
				                                            Utility.getPositionVector2().y + offset.y,transform.position.z);
			}
			
			// The counter rises at the end of this branch, so the release handling runs only once
			// per matching itemNumber.
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && AppController.nextItemNumber_ToBePoured == itemNumber && detected) {

				GetComponent<SpriteRenderer>().sortingLayerName="mg";
				// Selflayer sets this sprite's order within mg; childLayer gives every child the
				// same order.
				GetComponent<SpriteRenderer>().sortingOrder=this.Selflayer;


				for (int i=0; i<transform.childCount; i++) {
					transform.GetChild(i).transform.gameObject.GetComponent<SpriteRenderer> ().sortingLayerName = "mg";
					transform.GetChild(i).transform.gameObject.GetComponent<SpriteRenderer> ().sortingOrder =childLayer;
				}

				for(int i=0;i<handHolding.Length; i++){
					handHolding[i].GetComponent<SpriteRenderer>().enabled=true;
				}

				// SendMessage calls shutOven on every component of ovenCloser that defines it and
				// logs an error if none does.
				ovenCloser.SendMessage("shutOven");	

				gameObject.transform.position = otherCollider.transform.position;
				detected = false;
				AppController.nextItemNumber_ToBePoured++;

			}
			
		}
		
	}
	
	bool windowClicked(){
		return AppController.isWindowClicked;
	}
	
	void GoOut(){
		GetComponent<placeitemOutside> ().enabled = true;
		GetComponent<placeitemOutside> ().SetStartingValue();
	}
	
}
