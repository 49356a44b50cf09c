/*
 * Keeps the screen awake from Awake, then at Start fixes a 16:9 camera aspect and landscape
 * orientation.
 */
using UnityEngine;

public class multiRez : MonoBehaviour {



	void Awake(){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.7777778f;
		Screen.orientation=ScreenOrientation.Landscape;
	}

}
