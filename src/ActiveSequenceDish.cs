using UnityEngine;

public class ActiveSequenceDish : MonoBehaviour {



	public GameObject[] allMainDishes;

	public GameObject[] allSubDishes;

	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// Each enable advances subDishCounter. The first time it shows the main dish for dishNumber;
	/// after that it shows allSubDishes at subDishNumber.
	/// </summary>
	void OnEnable(){

		if(AppController.subDishCounter == 0){
			allMainDishes[AppController.dishNumber].SetActive(true);	
			AppController.subDishCounter++;
		}
		else{
			allSubDishes[AppController.subDishNumber].SetActive(true);	
			AppController.subDishCounter++;
		}
		
	}	
	// Update is called once per frame
	void Update () {

	}
}
