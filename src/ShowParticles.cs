using UnityEngine;

/// <summary>
/// Holds the click particles; ClickCall plays them wherever the scripts point.
/// </summary>
public class ShowParticles : MonoBehaviour {

	public GameObject clickParticle;

	static ShowParticles instance;

	void Awake () {
		instance = this;
	}

	public static void ClickCall (Vector3 position) {
		instance.clickParticle.transform.position = position;
		ParticleSystem particles = instance.clickParticle.GetComponent<ParticleSystem> ();
		particles.Stop ();
		particles.Play ();
	}
}
