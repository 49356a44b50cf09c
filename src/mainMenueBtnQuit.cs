using UnityEngine;

public class mainMenueBtnQuit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Quits only when this collider was clicked, no dialogue is open and EscapeScript.isRatus
        // is set.
        if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !AppController.isDialogue && EscapeScript.isRatus)
        {
            Utility.SoundPollInitCall();
			Application.Quit();
        }
	}
}
