/*
 * A button that loads scene level. Every touch begin and end spawns particles at the pointer. A
 * click on its collider resets the shared dish and paint flags and shrinks its x scale by 0.1.
 * ResetScale, 0.02 s later, restores the scale, requests ads by level and isGamePlay, then loads
 * the scene.
 */
using UnityEngine;

public class switchLevel : MonoBehaviour {

	public Color color;
	
	public int level;

	public bool isGamePlay;


	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {

				if(Utility.isTouched()){

			if(Utility.getTouched_Phase2D(0)==TouchPhase.Began){
				ShowParticles.ClickCall(new Vector3(Utility.getPositionVector2 ().x,Utility.getPositionVector2 ().y,transform.position.z));
			}

						if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) {
								ShowParticles.ClickCall (new Vector3 (Utility.getPositionVector2 ().x, Utility.getPositionVector2 ().y, transform.position.z));

						}
				}


		if(Utility.isClicked_2D(GetComponent<Collider2D>())){
				AppController.isExitDialoge=false;
				ShowParticles.ClickCall(transform.localPosition);
				AppController.subDishCounter=0;
				AppController.dishNumber=-1;
				transform.localScale = new Vector3 (transform.localScale.x-0.1f, transform.localScale.y, transform.localScale.z);
				if(AppController.isSound){
					GetComponent<AudioSource>().Play();
				}
				AppController.isReadyToPaint=true;
				AppController.isRemover=false;
				// The short delay lets the shrunken scale show for a moment before the scene
				// loads.
				Invoke("ResetScale",0.02f);
		
		}
	}

	void ResetScale(){
		transform.localScale = new Vector3 (transform.localScale.x+0.1f, transform.localScale.y, transform.localScale.z);

		if(level==1){
			Utility.ShowAds(ChartboostSDK.CBLocation.MainMenu);
		}
		// If level is 2 and isGamePlay is set, ShowAds gets the GameLoopEnd location twice.
		if(level==2){
			Utility.ShowAds(ChartboostSDK.CBLocation.GameLoopEnd);
		}

		if(isGamePlay){
			Utility.ShowAds(ChartboostSDK.CBLocation.GameLoopEnd);
		}
		Application.LoadLevel(level);
	}
}
