using UnityEngine;

public class callParticlesAtStart : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Particles spawn at the local position, which matches world space only when there is no
		// parent offset.
		ShowParticles.ClickCall (transform.localPosition);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
