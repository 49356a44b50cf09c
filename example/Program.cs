// Plays the engine's part on the stand-in in stubs/: builds one kitchen scene from the game's own
// classes (art is blank placeholder textures), steps frames with touches and prints what the game did.
using System;
using UnityEngine;

// Clears the scene, clock, input, screen and recorded calls; AppController's statics are not reset
// by it, so the printed counters start from their defaults only in a fresh process.
Host.Reset ();
itemDrag[] items = new itemDrag[2];
SpriteRenderer plate = null;
// Every texel is set opaque white because a new texture here starts with all channels zero, and
// the count at the end would otherwise take every texel as already cleared.
Texture2D cake = new Texture2D (40, 40);
cake.SetPixels (Array.ConvertAll (new Color[40 * 40], blank => new Color (1, 1, 1, 1)));
Host.Load (() => {
	GameObject camera = Place ("Main Camera", 0, 0);
	camera.transform.position = new Vector3 (0, 0, -10);
	camera.AddComponent<Camera> ();
	camera.AddComponent<multiRez> ();
	GameObject click = Place ("Click particles", 0, 0);
	click.AddComponent<ParticleSystem> ();
	GameObject manager = Place ("Manager", 0, 0);
	manager.AddComponent<ShowParticles> ().clickParticle = click;
	manager.AddComponent<SoundPoolInit> ();

	GameObject hand = Place ("Hand", 0, 0), otherHand = Place ("Other hand", 0, 0);
	hand.AddComponent<SpriteRenderer> ();
	otherHand.AddComponent<SpriteRenderer> ();
	handholdingPositionUpdater hint = hand.AddComponent<handholdingPositionUpdater> ();
	hint.handHoldingpos = new[] { Place ("Hint 0", -4, -1), Place ("Hint 1", 4, -1) };
	hint.otherHandHolding = otherHand;
	hint.level = 2;
	GameObject bowl = Place ("Bowl", 0, 0);
	for (int n = 0; n < 2; n++) {
		// Flour sits at (-4, -2) and Milk at (4, -2), each one unit below its hint point.
		GameObject item = Place (n == 0 ? "Flour" : "Milk", 8 * n - 4, -2);
		item.AddComponent<SpriteRenderer> ();
		item.AddComponent<BoxCollider2D> ();
		item.AddComponent<AudioSource> ();
		items [n] = item.AddComponent<itemDrag> ();
		items [n].itemNumber = n;
		items [n].otherCollider = bowl;
		items [n].handHolding = new[] { hand, otherHand };
		placeitemOutside outside = item.AddComponent<placeitemOutside> ();
		outside.outsidePos = Place ("Shelf " + n, 2 * n - 1, 4);
		outside.enabled = false;
	}

	// The cake is 40 texels at 100 per unit, which is 0.4 units and matches its collider, so the
	// touch at (5, 2) lands on its centre.
	plate = Place ("Cake", 5, 2).AddComponent<SpriteRenderer> ();
	plate.sprite = Sprite.Create (cake, new Rect (0, 0, 40, 40), new Vector2 (0.5f, 0.5f), 100);
	plate.gameObject.AddComponent<BoxCollider2D> ().size = new Vector2 (0.4f, 0.4f);
	plate.gameObject.AddComponent<Eating> ().dummyTexture = new Texture2D (9, 9);
});

// Each Finger call is one 0.1 s frame: the touch begins on the item, moves to (0.5, 0.5) and ends
// there.
foreach (itemDrag item in items) {
	Finger (item.transform.position, TouchPhase.Began);
	Finger (new Vector3 (0.5f, 0.5f, 0), TouchPhase.Moved);
	Finger (new Vector3 (0.5f, 0.5f, 0), TouchPhase.Ended);
	Wait (0.3f);
	Console.WriteLine ($"{item.name} poured; step counter: {AppController.nextItemNumber_ToBePoured}");
	Wait (0.7f);
}
// This 3.1 s covers the hint's wait after the last pour, which the tests place after 2.8 s and by
// 3.0 s.
Wait (3.1f);
foreach (itemDrag item in items)
	Console.WriteLine ($"{item.name} ended at {item.transform.position}");
Console.WriteLine ($"Step counter after the hint: {AppController.nextItemNumber_ToBePoured}; level loaded: {Application.loadedLevel}");

Finger (new Vector3 (5, 2, 0), TouchPhase.Began);
// The texture is read through the sprite rather than through cake, because the tests find the
// sprite holding a different texture once Eating has run a frame.
Texture2D eaten = plate.sprite.texture;
int cleared = 0;
for (int x = 0; x < eaten.width; x++)
	for (int y = 0; y < eaten.height; y++)
		cleared += eaten.GetPixel (x, y).a == 0 ? 1 : 0;
Console.WriteLine ($"The bite cleared {cleared} texels of the cake");

static GameObject Place (string name, float x, float y) {
	GameObject o = new GameObject (name);
	o.transform.position = new Vector3 (x, y, 0);
	return o;
}

// With the camera at the origin, 1280 x 720 shows ±8.89 by ±5 units, so world (0.5, 0.5) becomes
// screen (676, 396).
static void Finger (Vector3 world, TouchPhase phase) =>
	Host.Step (0.1f, new[] { new Touch { position = Camera.main.WorldToScreenPoint (world), phase = phase } });

// The 1e-4 tolerance absorbs float drift, so 0.3f takes exactly three frames. A length that is not
// a multiple of 0.1 is rounded up: 0.25 also takes three.
static void Wait (float seconds) {
	for (; seconds > 1e-4f; seconds -= 0.1f)
		Host.Step (0.1f);
}
