using UnityEngine;

/// <summary>
/// Takes the Android activity whose sound pool plays the game's short sounds.
/// </summary>
public class SoundPoolInit : MonoBehaviour {

	public static AndroidJavaObject activity;

	void Awake () {
		activity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity");
	}
}
