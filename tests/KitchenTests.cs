using UnityEngine;
using Xunit;

public class KitchenTests {

	public KitchenTests () {
		Stage.Fresh ();
	}

	/// <summary>The pouring hint's two hands, going to (-3, -1) then (3, -1).</summary>
	static (SpriteRenderer, SpriteRenderer) PouringHint (int level) {
		GameObject hand = Stage.Obj ("Hand", 0, 0), other = Stage.Obj ("Other hand", 0, 0);
		handholdingPositionUpdater updater = hand.AddComponent<handholdingPositionUpdater> ();
		updater.handHoldingpos = new[] { Stage.Obj ("Hint 0", -3, -1), Stage.Obj ("Hint 1", 3, -1) };
		updater.otherHandHolding = other;
		// The level set here is the one the second fact expects in Application.loadedLevel once
		// the hint has passed its last point.
		updater.level = level;
		return (hand.AddComponent<SpriteRenderer> (), other.AddComponent<SpriteRenderer> ());
	}

	[Fact]
	public void IngredientsArePouredInTheirOrderAndTakenOut () {
		itemDrag[] items = new itemDrag[2];
		SpriteRenderer hand = null, otherHand = null;
		Host.Load (() => {
			(hand, otherHand) = PouringHint (0);
			for (int n = 0; n < 2; n++) {
				// Item 0 is at (-3, -2) and item 1 at (3, -2). Each gets its own bowl, at (0, 0)
				// and (0, 1), and both share one shelf spot at (7, 3).
				GameObject item = Stage.Button ("Item " + n, 6 * n - 3, -2);
				Stage.Obj ("Sprinkles", 6 * n - 3, -2, item.transform).AddComponent<SpriteRenderer> ();
				items [n] = item.AddComponent<itemDrag> ();
				items [n].itemNumber = n;
				items [n].otherCollider = Stage.Obj ("Bowl " + n, 0, n);
				items [n].handHolding = new[] { hand.gameObject, otherHand.gameObject };
				placeitemOutside outside = item.AddComponent<placeitemOutside> ();
				outside.outsidePos = Stage.Obj ("Shelf " + n, 7, 3);
				outside.enabled = false;
			}
		});

		// Item 1 is grabbed first, out of turn while nothing is poured yet, and must not move with
		// the finger.
		Stage.Touch (new Vector3 (3, -2, 0), TouchPhase.Began);
		Stage.Touch (new Vector3 (1, 1, 0), TouchPhase.Moved);
		Stage.Near (new Vector3 (3, -2, 0), items [1].transform);

		// The finger begins 0.2 right of and 0.1 above item 0's centre. While it is held, both
		// hint hands are hidden, the item's sound plays and its sprinkles child moves to the fg
		// sorting layer.
		Stage.Touch (new Vector3 (-2.8f, -1.9f, 0), TouchPhase.Began);
		Assert.False (hand.enabled || otherHand.enabled);
		Assert.True (items [0].GetComponent<AudioSource> ().isPlaying);
		Assert.Equal ("fg", items [0].transform.GetChild (0).GetComponent<SpriteRenderer> ().sortingLayerName);
		// The item keeps the finger's offset, so moving the finger to (-0.8, 0.1) puts the item's
		// centre at (-1, 0).
		Stage.Touch (new Vector3 (-0.8f, 0.1f, 0), TouchPhase.Moved);
		Stage.Near (new Vector3 (-1, 0, 0), items [0].transform);
		// On release the click particles appear where the item was, at (-1, 0), the item drops
		// onto its bowl at (0, 0) and the hands come back, while the counter still reads 0.
		Stage.Touch (new Vector3 (-0.8f, 0.1f, 0), TouchPhase.Ended);
		Stage.Near (new Vector3 (-1, 0, 0), Stage.particles.transform);
		Stage.Near (new Vector3 (0, 0, 0), items [0].transform);
		Assert.True (hand.enabled && otherHand.enabled);
		Assert.Equal (0, AppController.nextItemNumber_ToBePoured);
		Stage.Tap (new Vector3 (0, 0, 0));

		// The counter reaches 1 within 0.3 s of the drop. By 0.6 s later, placeitemOutside at
		// speed 2 has carried the item to the shelf and switched itself off.
		Stage.Wait (0.3f);
		Assert.Equal (1, AppController.nextItemNumber_ToBePoured);
		Stage.Wait (0.6f);
		Stage.Near (new Vector3 (7, 3, 0), items [0].transform);
		Assert.False (items [0].GetComponent<placeitemOutside> ().enabled);

		// A tap on item 1 with no move still sends it to its own bowl at (0, 1), and it is counted
		// and shelved on the same timings as item 0.
		Stage.Touch (new Vector3 (3, -2, 0), TouchPhase.Began);
		Stage.Touch (new Vector3 (3, -2, 0), TouchPhase.Ended);
		Stage.Near (new Vector3 (0, 1, 0), items [1].transform);
		Stage.Wait (0.3f);
		Assert.Equal (2, AppController.nextItemNumber_ToBePoured);
		Stage.Wait (0.6f);
		Stage.Near (new Vector3 (7, 3, 0), items [1].transform);
	}

	[Fact]
	public void PouringHintFollowsTheStepAndLoadsTheLevelAfterTheLast () {
		SpriteRenderer hand = null, otherHand = null;
		Host.Load (() => (hand, otherHand) = PouringHint (4));
		// One frame with the counter at 0 puts the hand on hint point 0 at (-3, -1); raising the
		// counter to 1 moves it to point 1.
		Host.Step (0.1f);
		Stage.Near (new Vector3 (-3, -1, 0), hand.transform);
		AppController.nextItemNumber_ToBePoured = 1;
		Host.Step (0.1f);
		Stage.Near (new Vector3 (3, -1, 0), hand.transform);
		// A counter of 2 runs past the last of the two points. The next frame resets the counter
		// to 0, sets isPointed and hides both hands.
		AppController.nextItemNumber_ToBePoured = 2;
		Host.Step (0.1f);
		Assert.Equal (0, AppController.nextItemNumber_ToBePoured);
		Assert.True (AppController.isPointed);
		Assert.False (hand.enabled || otherHand.enabled);
		// The level loads after more than 2.8 s and by 3.0 s from that frame, and isPointed is
		// cleared again.
		Stage.Wait (2.8f);
		Assert.Equal (-1, Application.loadedLevel);
		Stage.Wait (0.2f);
		Assert.Equal (4, Application.loadedLevel);
		Assert.False (AppController.isPointed);
	}

	[Fact]
	public void HandlesTurnInTheirStepsWhileTheHintFollows () {
		handleRotation[] handles = new handleRotation[2];
		GameObject hint = null, toping = null, dishCharacter = null, hintCharacter = null;
		Animator fridgeDoor = null;
		Host.Load (() => {
			fridgeDoor = Stage.Obj ("Fridge door", 0, 3).AddComponent<Animator> ();
			toping = Stage.Obj ("Topping", 0, 0, null, false);
			dishCharacter = Stage.Obj ("Character", 0, 0, null, false);
			hintCharacter = Stage.Obj ("Hint character", 0, 0, null, false);
			for (int n = 0; n < 2; n++) {
				// Handle 0 is at (-2, 0) and handle 1, the final one, at (2, 0), each with its
				// pointer one unit above. The hint's two points sit on those pointers.
				GameObject handle = Stage.Button ("Handle " + n, 4 * n - 2, 0);
				handle.AddComponent<Animator> ();
				handles [n] = handle.AddComponent<handleRotation> ();
				handles [n].itemNumber = n;
				handles [n].isFinal = n == 1;
				handles [n].handHolding = Stage.Obj ("Pointer " + n, 4 * n - 2, 1);
				handles [n].toping = toping;
				handles [n].fridgeDoor = fridgeDoor;
				handles [n].character = dishCharacter;
			}
			hint = Stage.Obj ("Hand", 0, 0);
			hint.AddComponent<SpriteRenderer> ();
			GameObject other = Stage.Obj ("Other hand", 0, 0);
			other.AddComponent<SpriteRenderer> ();
			handholdingPositionUpdaterMakingScene updater = hint.AddComponent<handholdingPositionUpdaterMakingScene> ();
			updater.handHoldingpos = new[] { Stage.Obj ("Hint 0", -2, 1), Stage.Obj ("Hint 1", 2, 1) };
			updater.otherHandHolding = other;
			updater.isRedayToLoad = true;
			updater.character = hintCharacter;
		});
		Host.Step (0.1f);
		Stage.Near (new Vector3 (-2, 1, 0), hint.transform);
		// Tapping handle 1 out of turn leaves its Animator off.
		Stage.Tap (new Vector3 (2, 0, 0));
		Assert.False (handles [1].GetComponent<Animator> ().enabled);

		// Tapping handle 0, the one due, hides its pointer, starts its Animator and sound, raises
		// nextItemNumber_ToBeUsed to 1 and moves the hint to (2, 1).
		Stage.Tap (new Vector3 (-2, 0, 0));
		Assert.False (handles [0].handHolding.activeSelf);
		Assert.True (handles [0].GetComponent<Animator> ().enabled && handles [0].GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (1, AppController.nextItemNumber_ToBeUsed);
		Stage.Near (new Vector3 (2, 1, 0), hint.transform);
		// Within 1.9 s the fridge door's state parameter has become 1.
		Stage.Wait (1.9f);
		Assert.Equal (1, fridgeDoor.GetInteger ("state"));
		// ActiveToping is called by name on every behaviour of the handle, and it must show the
		// topping.
		handles [0].gameObject.SendMessage ("ActiveToping");
		Assert.True (toping.activeSelf);

		// The final handle raises the counter to 2, sets isPointed and hides the hint. The dish
		// character shows within 1.1 s, but the hint character only after a further 1.4 s.
		Stage.Tap (new Vector3 (2, 0, 0));
		Assert.Equal (2, AppController.nextItemNumber_ToBeUsed);
		Assert.True (AppController.isPointed);
		Assert.False (hint.GetComponent<SpriteRenderer> ().enabled);
		Stage.Wait (1.1f);
		Assert.True (dishCharacter.activeSelf);
		Assert.False (hintCharacter.activeSelf);
		Stage.Wait (1.4f);
		Assert.True (hintCharacter.activeSelf);
	}

	static pizzaBakeDrag Dish (int itemNumber) {
		GameObject dish = Stage.Button ("Dish", -3, 0);
		Stage.Obj ("Cheese", -3, 0, dish.transform).AddComponent<SpriteRenderer> ();
		pizzaBakeDrag drag = dish.AddComponent<pizzaBakeDrag> ();
		drag.itemNumber = itemNumber;
		// With an empty handHolding, the dish has no hint hands.
		drag.handHolding = new GameObject[0];
		return drag;
	}

	[Fact]
	public void DishGoesIntoTheOvenWhichShutsAndStartsTheClock () {
		pizzaBakeDrag dish = null;
		closeOven2 oven = null;
		Host.Load (() => {
			dish = Dish (2);
			// Selflayer and childLayer are the sorting orders the dish and its cheese must carry
			// once on the rack, both on the mg layer.
			dish.Selflayer = 5;
			dish.childLayer = 6;
			oven = Stage.Button ("Oven", 3, 0).AddComponent<closeOven2> ();
			oven.nextPos = Stage.Obj ("Rack", 3, 0);
			dish.ovenCloser = oven.gameObject;
			oven.index = dish;
			oven.ovenWindow = oven.gameObject.AddComponent<Animator> ();
			oven.fridgeDoor = Stage.Obj ("Fridge door", 0, 3).AddComponent<Animator> ();
			oven.fridgeDummyDoor = Stage.Obj ("Dummy door", 0, 3, null, false);
			oven.clockTimer = Stage.Obj ("Clock", 3, 2, null, false);
			oven.clockTimer.AddComponent<clockAnimator> ();
			oven.allObjToBeActivated = new[] { Stage.Obj ("Steam", 3, 1, null, false) };
		});
		// With the counter at 2, the oven tap moves the dish's itemNumber from 2 to 3 within 2.1
		// s.
		AppController.nextItemNumber_ToBePoured = 2;
		Stage.Tap (new Vector3 (3, 0, 0));
		Stage.Tap (new Vector3 (0, -3, 0));
		Stage.Wait (2.1f);
		Assert.Equal (3, dish.itemNumber);
		AppController.nextItemNumber_ToBePoured = 3;
		// The finger lets go at (0, 0), off the oven, yet the dish must end on the rack at (3, 0).
		Stage.Touch (new Vector3 (-3, 0, 0), TouchPhase.Began);
		Stage.Touch (new Vector3 (0, 0, 0), TouchPhase.Ended);
		Stage.Near (new Vector3 (3, 0, 0), dish.transform);
		SpriteRenderer cheese = dish.transform.GetChild (0).GetComponent<SpriteRenderer> ();
		Assert.Equal (("mg", 5, "mg", 6), (dish.GetComponent<SpriteRenderer> ().sortingLayerName, dish.GetComponent<SpriteRenderer> ().sortingOrder, cheese.sortingLayerName, cheese.sortingOrder));
		// Placing the dish raises the counter to 4 and sets the oven window and fridge door to
		// state 2. The dummy door shows at once, but the clock, isTimed and the steam only appear
		// about 1.5 s later.
		Assert.Equal (4, AppController.nextItemNumber_ToBePoured);
		Assert.Equal (2, oven.ovenWindow.GetInteger ("state"));
		Assert.Equal (2, oven.fridgeDoor.GetInteger ("state"));
		Assert.True (oven.fridgeDummyDoor.activeSelf);
		Assert.False (oven.clockTimer.activeSelf || AppController.isTimed);
		Stage.Wait (1.5f);
		Assert.True (oven.clockTimer.activeSelf && AppController.isTimed && oven.allObjToBeActivated [0].activeSelf);
	}

	[Fact]
	public void DishDoesNotDragWhileTheClockRuns () {
		pizzaBakeDrag dish = null;
		GameObject clock = null;
		Host.Load (() => {
			dish = Dish (0);
			clock = Stage.Obj ("Clock", 3, 2);
			clock.AddComponent<clockAnimator> ();
		});
		// While the clock object is active, the dish does not follow the finger.
		Stage.Touch (new Vector3 (-3, 0, 0), TouchPhase.Began);
		Stage.Touch (new Vector3 (0, 0, 0), TouchPhase.Moved);
		Stage.Near (new Vector3 (-3, 0, 0), dish.transform);

		// After FunDeActiveObj hides the clock and clears isTimed, the same drag carries the dish
		// to (0, 0), since the touch began on its centre.
		clock.SendMessage ("FunDeActiveObj");
		Assert.False (clock.activeSelf || AppController.isTimed);
		Stage.Touch (new Vector3 (-3, 0, 0), TouchPhase.Began);
		Stage.Touch (new Vector3 (0, 0, 0), TouchPhase.Moved);
		Stage.Near (new Vector3 (0, 0, 0), dish.transform);
	}

	[Fact]
	public void OvenTapInTheDishTurnGivesItsNextPlaceOnce () {
		pizzaBakeDrag dish = null;
		GameObject nextPos = null;
		Host.Load (() => {
			dish = Dish (1);
			nextPos = Stage.Obj ("Inside", 3, 0);
			closeOven oven = Stage.Button ("Oven", 3, 0).AddComponent<closeOven> ();
			oven.index = dish;
			oven.nextPos = nextPos;
		});
		// Before the counter is set to the dish's itemNumber 1, an oven tap leaves itemNumber
		// unchanged.
		Stage.Tap (new Vector3 (3, 0, 0));
		Stage.Wait (2.1f);
		Assert.Equal (1, dish.itemNumber);

		// With the counter at 1, the dish gets nextPos as its otherCollider after more than 1.8 s
		// and by 2.0 s, and itemNumber rises to 2.
		AppController.nextItemNumber_ToBePoured = 1;
		Stage.Tap (new Vector3 (3, 0, 0));
		Stage.Wait (1.8f);
		Assert.Null (dish.otherCollider);
		Stage.Wait (0.2f);
		Assert.Same (nextPos, dish.otherCollider);
		Assert.Equal (2, dish.itemNumber);
		AppController.nextItemNumber_ToBePoured = 2;
		// A further tap with the counter at 2 changes nothing: the next place is given only once.
		Stage.Tap (new Vector3 (3, 0, 0));
		Stage.Wait (2.1f);
		Assert.Equal (2, dish.itemNumber);
	}

	/// <summary>A 20 x 20 food at x, y on a 16:9 camera (multiRez), with a 3 x 3 bite mask whose top right texel is solid.</summary>
	static Texture2D Food (float x, float y) {
		Texture2D food = new Texture2D (20, 20);
		for (int i = 0; i < 20; i++)
			for (int j = 0; j < 20; j++)
				food.SetPixel (i, j, new Color (1, 1, 1, 1));
		Texture2D bite = new Texture2D (3, 3);
		bite.SetPixel (2, 2, new Color (0, 0, 0, 1));
		SpriteRenderer plate = null;
		Host.Load (() => {
			Camera.main.gameObject.AddComponent<multiRez> ();
			plate = Stage.Obj ("Food", x, y).AddComponent<SpriteRenderer> ();
			plate.sprite = Sprite.Create (food, new Rect (0, 0, 20, 20), new Vector2 (0.5f, 0.5f), 100);
			// The collider is 0.3 units wide, reaching past the food's 0.2 units (20 texels at 100
			// per unit).
			plate.gameObject.AddComponent<BoxCollider2D> ().size = new Vector2 (0.3f, 0.3f);
			plate.gameObject.AddComponent<Eating> ().dummyTexture = bite;
		});
		Host.Step (0.1f);
		// After the first frame the sprite holds a different texture, and that one is what callers
		// inspect.
		Assert.NotSame (food, plate.sprite.texture);
		return plate.sprite.texture;
	}

	static int Eaten (Texture2D food) {
		int eaten = 0;
		for (int i = 0; i < food.width; i++)
			for (int j = 0; j < food.height; j++)
				eaten += food.GetPixel (i, j).a == 0 ? 1 : 0;
		return eaten;
	}

	[Fact]
	public void TapBitesTheFoodUnderTheFingerOnAnyScreen () {
		// On this 5:3 screen, stretched to the 16:9 view, one texel is 0.5625 screen pixels across
		// and 0.6 up.
		Screen.width = 1000;
		Screen.height = 600;
		Texture2D food = Food (1, 0.5f);
		// The finger is 0.005 units, half a texel, up and right of the food's centre, which is
		// 10.5 texels from its left and bottom edges. The 3 x 3 mask then covers texels 9 to 11
		// each way, its solid top right keeps (11, 11), and the other 8 clear, while (12, 10) lies
		// outside it.
		Host.Step (0.1f, new[] { Stage.Finger (new Vector3 (1.005f, 0.505f, 0), TouchPhase.Began) });
		Assert.Equal (8, Eaten (food));
		Assert.Equal ((0f, 0f, 1f), (food.GetPixel (9, 9).a, food.GetPixel (11, 10).a, food.GetPixel (11, 11).a));
		Assert.Equal (1, food.GetPixel (12, 10).a);
		// Exactly one call reaches the activity: playSound with sound 1.
		var bite = Assert.Single (Host.activity.calls);
		Assert.Equal ("playSound", bite.method);
		Assert.Equal (new object[] { 1, false }, bite.args);
	}

	[Fact]
	public void TapOffTheFoodOrWithTwoFingersEatsNothing () {
		Texture2D food = Food (0, 0);
		// Food at the origin spans ±0.1 units and its collider ±0.15, so (1, 1) is off both. The
		// next frame has two fingers, both on the food, and still nothing is eaten or played.
		Host.Step (0.1f, new[] { Stage.Finger (new Vector3 (1, 1, 0), TouchPhase.Began) });
		Host.Step (0.1f, new[] { Stage.Finger (new Vector3 (0, 0, 0), TouchPhase.Began), Stage.Finger (new Vector3 (0.05f, 0, 0), TouchPhase.Began) });
		Assert.Equal (0, Eaten (food));
		Assert.Empty (Host.activity.calls);
	}

	[Fact]
	public void BiteAtTheEdgeEatsRowAndColumnZero () {
		Texture2D food = Food (0, 0);
		// This is the food's bottom left corner on screen: the centre minus half its size. On 1280
		// x 720 the food is 14.4 px each way, so the touch lands at (632.8, 352.8).
		Vector2 corner = new Vector2 (Screen.width / 2 - AppController.getMWidth (20) / 2, Screen.height / 2 - AppController.getMHeight (20) / 2);
		Host.Step (0.1f, new[] { new Touch { position = corner, phase = TouchPhase.Began } });
		// The mask then spans texels -1 to 1, so only its top right 2 x 2 falls on the food. Its
		// solid corner keeps (1, 1), so three texels clear.
		Assert.Equal (3, Eaten (food));
		Assert.Equal ((0f, 0f, 0f), (food.GetPixel (0, 0).a, food.GetPixel (1, 0).a, food.GetPixel (0, 1).a));
	}

	/// <summary>A 10-column picture revealed in strips of 3 (10 / constIncrement 3), so the last strip is one column.</summary>
	static Texture2D Reveal (out GameObject nextText) {
		Texture2D picture = new Texture2D (10, 2);
		for (int i = 0; i < 10; i++)
			for (int j = 0; j < 2; j++)
				picture.SetPixel (i, j, new Color (1, 0, 0, 1));
		SpriteRenderer shown = null;
		// nextText is built before Load and must stay hidden until the whole picture shows.
		GameObject next = Stage.Obj ("Next text", 0, -2, null, false);
		Host.Load (() => {
			shown = Stage.Obj ("Picture", 0, 0).AddComponent<SpriteRenderer> ();
			shown.sprite = Sprite.Create (picture, new Rect (0, 0, 10, 2), new Vector2 (0.5f, 0.5f), 100);
			leftrightpixel reveal = shown.gameObject.AddComponent<leftrightpixel> ();
			reveal.constIncrement = 3;
			reveal.PixelCount = 12;
			reveal.nextText = next;
		});
		nextText = next;
		return shown.sprite.texture;
	}

	static int Shown (Texture2D picture) => picture.width * picture.height - Eaten (picture);

	[Fact]
	public void PictureIsRevealedLeftToRightToTheLastColumn () {
		Texture2D picture = Reveal (out GameObject nextText);
		// The picture starts fully hidden. Each 0.02 s frame shows one more 3-column strip:
		// columns 0 to 2, then 3 to 5, then 6 to 8.
		Assert.Equal (0, Shown (picture));
		Host.Step (0.02f);
		Assert.Equal ((1f, 0f), (picture.GetPixel (2, 1).a, picture.GetPixel (3, 1).a));
		for (int strip = 1; strip < 3; strip++)
			Host.Step (0.02f);
		Assert.Equal ((1f, 0f), (picture.GetPixel (8, 1).a, picture.GetPixel (9, 1).a));
		Assert.False (nextText.activeSelf);
		// The last strip is the single column 9. Within three more frames all 20 texels show and
		// nextText appears.
		for (int frame = 0; frame < 3; frame++)
			Host.Step (0.02f);
		Assert.Equal (20, Shown (picture));
		Assert.True (nextText.activeSelf);
	}

	[Fact]
	public void TouchRevealsThePictureAtOnce () {
		Texture2D picture = Reveal (out GameObject nextText);
		// A touch at (3, 3), off the picture, shows all of it and nextText at once.
		Stage.Touch (new Vector3 (3, 3, 0), TouchPhase.Began);
		Assert.Equal (20, Shown (picture));
		Assert.True (nextText.activeSelf);
	}

	[Fact]
	public void ChosenDishAndItsSubDishesAreShown () {
		// dishNumber 1 picks the second main dish. The counters start at 5 so the checks show that
		// the dish setup zeroes them.
		AppController.dishNumber = 1;
		AppController.subDishNumber = 2;
		AppController.nextItemNumber_ToBePoured = AppController.nextItemNumber_ToBeUsed = 5;
		GameObject[] mains = { Stage.Obj ("Pizza", 0, 0, null, false), Stage.Obj ("Cake", 0, 0, null, false) };
		GameObject[] subs = { Stage.Obj ("Sub 0", 0, 0, null, false), Stage.Obj ("Sub 1", 0, 0, null, false), Stage.Obj ("Sub 2", 0, 0, null, false) };
		GameObject[] cakeItems = { Stage.Obj ("Cream", 0, 0, null, false), Stage.Obj ("Cherry", 0, 0, null, false) };
		Sprite[] cakes = { Sprite.Create (new Texture2D (1, 1), new Rect (0, 0, 1, 1), new Vector2 (0, 0), 100), Sprite.Create (new Texture2D (1, 1), new Rect (0, 0, 1, 1), new Vector2 (0, 0), 100) };
		GameObject dishes = null;
		SpriteRenderer cake = null;
		Host.Load (() => {
			dishes = Stage.Obj ("Dishes", 0, 0);
			ActiveSequenceDish sequence = dishes.AddComponent<ActiveSequenceDish> ();
			sequence.allMainDishes = mains;
			sequence.allSubDishes = subs;
			cake = dishes.AddComponent<SpriteRenderer> ();
			dishes.AddComponent<changeCakeShape> ().allCakes = cakes;
			TwoDArrayInInspector items = dishes.AddComponent<TwoDArrayInInspector> ();
			items.mainObjects = new[] { new TwoDArrayInInspector.objects { items = subs }, new TwoDArrayInInspector.objects { items = cakeItems } };
			items.chk = true;
		});
		// Right after Load the chosen main dish is active and subDishCounter is 1. After one
		// frame, the cake sprite is index 1, both item counters are 0, subDishCounter is 2 and
		// only the second cake item shows.
		Assert.True (mains [1].activeSelf);
		Assert.Equal (1, AppController.subDishCounter);
		Host.Step (0.1f);
		Assert.Same (cakes [1], cake.sprite);
		Assert.Equal ((0, 0, 2), (AppController.nextItemNumber_ToBePoured, AppController.nextItemNumber_ToBeUsed, AppController.subDishCounter));
		Assert.True (cakeItems [1].activeSelf && !cakeItems [0].activeSelf);

		// Deactivating and reactivating the object calls OnDisable and then OnEnable again, which
		// takes subDishCounter to 3 and shows sub dish 2.
		dishes.SetActive (false);
		dishes.SetActive (true);
		Assert.True (subs [2].activeSelf);
		Assert.Equal (3, AppController.subDishCounter);
	}
}
