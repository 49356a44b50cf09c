/*
 * Copies the inspector's sorting layer name and order onto this object's TrailRenderer once at
 * start.
 */
using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour {

public	string sortingLayerName;
	
   public int sortOrder;

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<TrailRenderer>().sortingLayerName = sortingLayerName;
		GetComponent<TrailRenderer>().sortingOrder = sortOrder;

	}
	
}
