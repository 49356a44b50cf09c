/*
 * On wake fixes a 16:9 camera aspect, disables screen sleep and forces landscape; releasing Escape
 * while no dialogue is open loads scene sceneNo.
 */
using UnityEngine;

public class SimpleEscape : MonoBehaviour {



	public int sceneNo;

	void Awake(){
		Camera.main.aspect = 1.7777778f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Screen.orientation=ScreenOrientation.Landscape;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape) && !AppController.isDialogue){
			if(sceneNo==1){
				Utility.ShowAds(ChartboostSDK.CBLocation.MainMenu);
			}
			Application.LoadLevel(sceneNo);
		}
	}
}
