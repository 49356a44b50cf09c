using UnityEngine;

/// <summary>
/// The back key opens the exit dialogue; isRatus lets mainMenueBtnQuit quit from it.
/// </summary>
public class EscapeScript : MonoBehaviour {

	public GameObject exitDialogue;

	public static bool isRatus;

	void Update () {
		if (Input.GetKeyUp (KeyCode.Escape)) {
			exitDialogue.SetActive (true);
			isRatus = true;
			AppController.isExitDialoge = true;
		}
	}
}
