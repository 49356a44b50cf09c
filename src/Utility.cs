using UnityEngine;

/// <summary>
/// Touch, ad and sound helpers shared by the scripts.
/// </summary>
public class Utility {

	public static bool isTouched () {
		return Input.touchCount > 0;
	}

	public static TouchPhase getTouched_Phase2D (int touchNumber) {
		return Input.GetTouch (touchNumber).phase;
	}

	/// <summary>
	/// The world point under the finger, or under the mouse when no finger is down.
	/// </summary>
	public static Vector2 getPositionVector2 () {
		return Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}

	/// <summary>
	/// True in the frame a touch begins on the collider.
	/// </summary>
	public static bool isClicked_2D (Collider2D collider) {
		return isTouched () && getTouched_Phase2D (0) == TouchPhase.Began && isOn (collider);
	}

	/// <summary>
	/// True in the frame a touch ends on the collider.
	/// </summary>
	public static bool isClickedUp_2D (Collider2D collider) {
		return isTouched () && getTouched_Phase2D (0) == TouchPhase.Ended && isOn (collider);
	}

	static bool isOn (Collider2D collider) {
		return System.Array.IndexOf (Physics2D.OverlapPointAll (getPositionVector2 ()), collider) >= 0;
	}

	public static void ShowAds (ChartboostSDK.CBLocation location) {
		ChartboostSDK.Chartboost.showInterstitial (location);
	}

	/// <summary>
	/// Plays the button sound through the Android sound pool, as Eating plays its bite.
	/// </summary>
	public static void SoundPollInitCall () {
		if (AppController.isSound) {
			SoundPoolInit.activity.Call<int> ("playSound", 0, false);
		}
	}
}
