using UnityEngine;
using Xunit;

public class KitchenTests {

	public KitchenTests () {
		Stage.Fresh ();
	}

	[Fact]
	public void IngredientsArePouredInTheirOrderAndTakenOut () {
		itemDrag[] items = new itemDrag[2];
		SpriteRenderer hand = null, otherHand = null;
		Host.Load (() => {
			GameObject hint = Stage.Obj ("Hand", 0, 0), other = Stage.Obj ("Other hand", 0, 0);
			hand = hint.AddComponent<SpriteRenderer> ();
			otherHand = other.AddComponent<SpriteRenderer> ();
			handholdingPositionUpdater updater = hint.AddComponent<handholdingPositionUpdater> ();
			updater.handHoldingpos = new[] { Stage.Obj ("Hint 0", -3, -1), Stage.Obj ("Hint 1", 3, -1) };
			updater.otherHandHolding = other;
			for (int n = 0; n < 2; n++) {
				GameObject item = Stage.Button ("Item " + n, 6 * n - 3, -2);
				Stage.Obj ("Sprinkles", 6 * n - 3, -2, item.transform).AddComponent<SpriteRenderer> ();
				items [n] = item.AddComponent<itemDrag> ();
				items [n].itemNumber = n;
				items [n].otherCollider = Stage.Obj ("Bowl " + n, 0, n);
				items [n].handHolding = new[] { hint, other };
				placeitemOutside outside = item.AddComponent<placeitemOutside> ();
				outside.outsidePos = Stage.Obj ("Shelf " + n, 7, 3);
				outside.enabled = false;
			}
		});

		Stage.Touch (new Vector3 (3, -2, 0), TouchPhase.Began);
		Stage.Touch (new Vector3 (1, 1, 0), TouchPhase.Moved);
		Stage.Near (new Vector3 (3, -2, 0), items [1].transform);

		Stage.Touch (new Vector3 (-2.8f, -1.9f, 0), TouchPhase.Began);
		Assert.False (hand.enabled || otherHand.enabled);
		Assert.True (items [0].GetComponent<AudioSource> ().isPlaying);
		Assert.Equal ("fg", items [0].transform.GetChild (0).GetComponent<SpriteRenderer> ().sortingLayerName);
		Stage.Touch (new Vector3 (-0.8f, 0.1f, 0), TouchPhase.Moved);
		Stage.Near (new Vector3 (-1, 0, 0), items [0].transform);
		Stage.Touch (new Vector3 (-0.8f, 0.1f, 0), TouchPhase.Ended);
		Stage.Near (new Vector3 (-1, 0, 0), Stage.particles.transform);
		Stage.Near (new Vector3 (0, 0, 0), items [0].transform);
		Assert.True (hand.enabled && otherHand.enabled);
		Assert.Equal (0, AppController.nextItemNumber_ToBePoured);

		Stage.Wait (0.3f);
		Assert.Equal (1, AppController.nextItemNumber_ToBePoured);
		Stage.Wait (0.6f);
		Stage.Near (new Vector3 (7, 3, 0), items [0].transform);
		Assert.False (items [0].GetComponent<placeitemOutside> ().enabled);

		Stage.Touch (new Vector3 (3, -2, 0), TouchPhase.Began);
		Stage.Touch (new Vector3 (3, -2, 0), TouchPhase.Ended);
		Stage.Near (new Vector3 (0, 1, 0), items [1].transform);
		Stage.Wait (0.3f);
		Assert.Equal (2, AppController.nextItemNumber_ToBePoured);
		Stage.Wait (0.6f);
		Stage.Near (new Vector3 (7, 3, 0), items [1].transform);
	}
}
