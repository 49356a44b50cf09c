/*
 * Passes the GameLoopEnd location to Utility.ShowAds when this object wakes.
 */
using UnityEngine;

public class gameLoopEnd : MonoBehaviour {



	void Awake(){

		Utility.ShowAds(ChartboostSDK.CBLocation.GameLoopEnd);

	}

}
