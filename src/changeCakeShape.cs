using UnityEngine;

public class changeCakeShape : MonoBehaviour {

	public Sprite[] allCakes;

	// Use this for initialization
	void Start () {

		// dishNumber must be a valid index into allCakes when this starts.
		GetComponent<SpriteRenderer>().sprite=allCakes[AppController.dishNumber];

	}
	
	// Update is called once per frame
	void Update () {

	}


}
