using System;
using UnityEngine;
using Xunit;

// The game's state is static, as on a device: one scene at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Sets up each test's scene as every level of the game starts (a main camera, the click particles
/// and the sound pool), and plays a finger on it.
/// </summary>
static class Stage {
	public static ParticleSystem particles;

	public static void Fresh () {
		Host.Reset ();
		AppController.dishNumber = AppController.subDishNumber = AppController.subDishCounter = 0;
		AppController.nextItemNumber_ToBePoured = AppController.nextItemNumber_ToBeUsed = 0;
		AppController.isSound = true;
		AppController.isEating = AppController.isTimed = AppController.isExitDialoge = AppController.isDialogue = false;
		AppController.isPointed = AppController.isReadyToPaint = AppController.isRemover = false;
		EscapeScript.isRatus = false;
		Host.Load (() => {
			Obj ("Main Camera", 0, 0).AddComponent<Camera> ().transform.position = new Vector3 (0, 0, -10);
			GameObject click = Obj ("Click particles", 0, 0);
			particles = click.AddComponent<ParticleSystem> ();
			GameObject manager = Obj ("Manager", 0, 0);
			manager.AddComponent<ShowParticles> ().clickParticle = click;
			manager.AddComponent<SoundPoolInit> ();
		});
	}

	public static GameObject Obj (string name, float x, float y, Transform parent = null, bool active = true) {
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, 0);
		o.transform.SetParent (parent);
		o.SetActive (active);
		return o;
	}

	/// <summary>An object that can be touched: a one-unit collider, a sprite and a sound.</summary>
	public static GameObject Button (string name, float x, float y, Transform parent = null) {
		GameObject o = Obj (name, x, y, parent);
		o.AddComponent<BoxCollider2D> ();
		o.AddComponent<SpriteRenderer> ();
		o.AddComponent<AudioSource> ();
		return o;
	}

	public static Touch Finger (Vector3 world, TouchPhase phase) =>
		new Touch { position = Camera.main.WorldToScreenPoint (world), phase = phase };

	public static void Touch (Vector3 world, TouchPhase phase) => Host.Step (0.1f, new[] { Finger (world, phase) });

	public static void Tap (Vector3 world) {
		Touch (world, TouchPhase.Began);
		Touch (world, TouchPhase.Ended);
	}

	public static void Wait (float seconds) {
		for (; seconds > 1e-4f; seconds -= 0.1f)
			Host.Step (Math.Min (0.1f, seconds));
	}

	public static void Near (Vector3 expected, Transform actual) {
		Vector3 d = actual.position - expected;
		Assert.True (Math.Abs (d.x) < 1e-3 && Math.Abs (d.y) < 1e-3, $"{actual.name} is at {actual.position}, not {expected}");
	}
}
