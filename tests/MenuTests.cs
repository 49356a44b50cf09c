/*
 * Drives the game's menu components through small scenes built with Stage and Host, then checks
 * their effects. Each test plays touches, key releases, mouse positions and time steps, then
 * asserts on static AppController flags, the loaded level, the interstitial ad locations shown and
 * object transforms. The constructor rebuilds the base scene before every test, so static state
 * set by one test does not carry into the next.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class MenuTests {

	public MenuTests () {
		// xUnit creates a new instance for each Fact, so this reset runs before every test. The
		// 1000x600 screen is 5:3, so the 16:9 aspect (1.7777778) asserted later is set by the
		// components, not by the screen size.
		Stage.Fresh ();
		Screen.width = 1000;
		Screen.height = 600;
	}

	static switchLevel Level (int level) {
		// The lambda assigns this captured local, so the button is only set once Host.Load has run
		// it.
		switchLevel button = null;
		Host.Load (() => {
			button = Stage.Button ("Level", 0, 0).AddComponent<switchLevel> ();
			button.level = level;
		});
		return button;
	}

	[Fact]
	public void LevelButtonResetsTheDishAndLoadsItsLevelAfterAnAd () {
		// Nonzero dish counters and true flags let the assertions see the tap reset them to (-1,
		// 0, false, true, false).
		AppController.dishNumber = AppController.subDishCounter = 3;
		AppController.isExitDialoge = AppController.isRemover = true;
		switchLevel button = Level (2);
		// The object starts inactive; activating it later raises the shown interstitial count from
		// one to two.
		GameObject wake = Stage.Obj ("Game over", 0, 0, null, false);
		wake.AddComponent<gameLoopEnd> ();
		// x = 0.2 lies inside the one-unit collider at the origin. On Began alone, the flags
		// reset, the button shrinks to 0.9, and sound and particles play, but the loaded level
		// stays at -1.
		Stage.Touch (new Vector3 (0.2f, 0, 0), TouchPhase.Began);
		Assert.Equal ((-1, 0, false, true, false), (AppController.dishNumber, AppController.subDishCounter, AppController.isExitDialoge, AppController.isReadyToPaint, AppController.isRemover));
		Assert.Equal (0.9f, button.transform.localScale.x, 4);
		Assert.True (button.GetComponent<AudioSource> ().isPlaying && Stage.particles.isPlaying);
		Assert.Equal (-1, Application.loadedLevel);
		// On Ended, the scale returns to 1, the click particles move to the touch, and a
		// GameLoopEnd ad is shown before level 2 loads.
		Stage.Touch (new Vector3 (0.2f, 0, 0), TouchPhase.Ended);
		Stage.Near (new Vector3 (0.2f, 0, 0), Stage.particles.transform);
		Assert.Equal (1, button.transform.localScale.x, 4);
		Assert.Equal (new[] { CBLocation.GameLoopEnd }, Chartboost.interstitialsShown);
		Assert.Equal (2, Application.loadedLevel);
		wake.SetActive (true);
		Assert.Equal (2, Chartboost.interstitialsShown.Count);
	}

	[Fact]
	public void MainMenuLevelAsksForAMainMenuAd () {
		Level (1);
		// Level 1 asks for the MainMenu location, where level 2 above asks for GameLoopEnd.
		Stage.Tap (new Vector3 (0, 0, 0));
		Assert.Equal (new[] { CBLocation.MainMenu }, Chartboost.interstitialsShown);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void BackKeyLoadsItsSceneUnlessADialogueIsOpen () {
		Host.Load (() => Camera.main.gameObject.AddComponent<SimpleEscape> ().sceneNo = 1);
		Assert.Equal ((1.7777778f, SleepTimeout.NeverSleep, ScreenOrientation.Landscape), (Camera.main.aspect, Screen.sleepTimeout, Screen.orientation));
		AppController.isDialogue = true;
		// While isDialogue is true, Escape loads nothing; once it is cleared, the same key loads
		// scene 1 and shows a MainMenu ad.
		Host.Step (0.1f, keyUp: KeyCode.Escape);
		Assert.Equal (-1, Application.loadedLevel);
		AppController.isDialogue = false;
		Host.Step (0.1f, keyUp: KeyCode.Escape);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (new[] { CBLocation.MainMenu }, Chartboost.interstitialsShown);
	}

	[Fact]
	public void BackOpensTheExitDialogueWhoseButtonsCloseOrQuit () {
		GameObject dialogue = null;
		Host.Load (() => {
			// The dialogue starts inactive and parents Close at x = -2 and Quit at x = 2. Menu
			// quit sits outside it at y = -3.
			dialogue = Stage.Obj ("Exit dialogue", 0, 0, null, false);
			Stage.Button ("Close", -2, 0, dialogue.transform).AddComponent<exitDialoge> ();
			Stage.Button ("Quit", 2, 0, dialogue.transform).AddComponent<mainMenueBtnQuit> ();
			Stage.Button ("Menu quit", 0, -3).AddComponent<mainMenueBtnQuit> ();
			Stage.Obj ("Back", 0, 0).AddComponent<EscapeScript> ().exitDialogue = dialogue;
		});
		// Tapping the menu's quit button while the exit dialogue is closed does not quit.
		Stage.Tap (new Vector3 (0, -3, 0));
		Assert.False (Application.hasQuit);
		Host.Step (0.1f, keyUp: KeyCode.Escape);
		Assert.True (dialogue.activeSelf && EscapeScript.isRatus && AppController.isExitDialoge);
		Stage.Tap (new Vector3 (-2, 0, 0));
		Assert.False (dialogue.activeSelf || AppController.isExitDialoge);

		// Escape reopens the dialogue. Quit is ignored while isDialogue is true and quits once it
		// is cleared.
		Host.Step (0.1f, keyUp: KeyCode.Escape);
		AppController.isDialogue = true;
		Stage.Tap (new Vector3 (2, 0, 0));
		Assert.False (Application.hasQuit);
		AppController.isDialogue = false;
		Stage.Tap (new Vector3 (2, 0, 0));
		Assert.True (Application.hasQuit);
		Assert.Equal ("playSound", Host.activity.calls [0].method);
		Assert.Equal (new object[] { 0, false }, Host.activity.calls [0].args);
	}

	[Fact]
	public void MoreGamesOpensTheStoreSearchForTheAccount () {
		Host.Load (() => Stage.Button ("More games", 0, 0).AddComponent<MoreGames> ().accountName = "Big Fun Games");
		Stage.Tap (new Vector3 (0, 0, 0));
		Stage.Tap (new Vector3 (0, 0, 0));
		// Spaces in the account name become '+' after "pub:".
		Assert.Equal ("market://search?q=pub:Big+Fun+Games", Application.openedURL);
	}

	[Fact]
	public void ScrollButtonsStepTheScrollAndHideAtTheirEnds () {
		GameObject scroll = null;
		scrollButtonClicked next = null;
		Host.Load (() => {
			scroll = Stage.Obj ("Levels", 0, 0);
			scroll.AddComponent<scrollMovement> ().step = new Vector3 (-4, 0, 0);
			for (int n = 0; n < 2; n++) {
				// n = 0 makes Next at (-3, -3) and n = 1 makes Back at (3, -3); only Back has
				// positionUpdater set. The ?? operator keeps the first button, Next.
				scrollButtonClicked button = Stage.Button (n == 0 ? "Next" : "Back", 6 * n - 3, -3).AddComponent<scrollButtonClicked> ();
				button.scrollParent = scroll;
				button.positionUpdater = n == 1;
				button.maxValue = 2;
				next = next ?? button;
			}
		});
		Stage.Tap (new Vector3 (-3, -3, 0));
		Stage.Near (new Vector3 (-4, 0, 0), scroll.transform);
		Assert.True (Stage.particles.isPlaying && next.GetComponent<AudioSource> ().isPlaying);
		// Stage.Tap takes two 0.1 s steps, so this tap comes 0.2 s after the first and leaves the
		// scroll at -4. After 0.4 s more, the third tap reaches -8, which is two steps, the
		// maxValue.
		Stage.Tap (new Vector3 (-3, -3, 0));
		Stage.Near (new Vector3 (-4, 0, 0), scroll.transform);
		Stage.Wait (0.4f);
		Stage.Tap (new Vector3 (-3, -3, 0));
		Stage.Near (new Vector3 (-8, 0, 0), scroll.transform);
		// At the end, Next is hidden and its collider disabled. The collider comes back after 0.5
		// s even though the object stays inactive.
		Assert.False (next.gameObject.activeSelf || next.GetComponent<Collider2D> ().enabled);
		Stage.Wait (0.5f);
		Assert.True (next.GetComponent<Collider2D> ().enabled);

		Stage.Tap (new Vector3 (3, -3, 0));
		Stage.Near (new Vector3 (-4, 0, 0), scroll.transform);
	}

	[Fact]
	public void TapHidesThePointerWhichComesBackOnce () {
		// The pointer at (0, 1) lies outside the Pan button's collider.
		GameObject pointer = Stage.Obj ("Pointer", 0, 1);
		Host.Load (() => {
			activeTapPointer tap = Stage.Button ("Pan", 0, 0).AddComponent<activeTapPointer> ();
			tap.Pointer = pointer;
			tap.showPointer = true;
		});
		Stage.Tap (new Vector3 (0, 0, 0));
		Assert.False (pointer.activeSelf);
		Stage.Wait (0.5f);
		Assert.True (pointer.activeSelf);
		// The pointer comes back only after the first tap; after the second tap it is still hidden
		// 1 s later.
		Stage.Tap (new Vector3 (0, 0, 0));
		Stage.Wait (1);
		Assert.False (pointer.activeSelf);
	}

	[Fact]
	public void TrailFollowsThePointerAndParticlesPlayAtStart () {
		TrailRenderer trail = null, sparks = null;
		Host.Load (() => {
			trail = Stage.Obj ("Trail", 0, 0).AddComponent<TrailRenderer> ();
			trail.gameObject.AddComponent<trailObjFollow> ();
			sparks = Stage.Obj ("Sparks", 0, 0).AddComponent<TrailRenderer> ();
			SetParticleSortingLayer layer = sparks.gameObject.AddComponent<SetParticleSortingLayer> ();
			layer.sortingLayerName = "Front";
			layer.sortOrder = 7;
			Stage.Obj ("Burst", 2, 1).AddComponent<callParticlesAtStart> ();
		});
		Host.Step (0.1f, mouse: Camera.main.WorldToScreenPoint (new Vector3 (3, -1, 0)));
		Stage.Near (new Vector3 (3, -1, 0), trail.transform);
		// The trail's "Particles" layer is not set here; only the sparks get "Front" and order 7.
		Assert.Equal (("Particles", "Front", 7), (trail.sortingLayerName, sparks.sortingLayerName, sparks.sortingOrder));
		// Burst at (2, 1) moves the shared click particles to itself and plays them.
		Stage.Near (new Vector3 (2, 1, 0), Stage.particles.transform);
		Assert.True (Stage.particles.isPlaying);
		Stage.Touch (new Vector3 (-2, 2, 0), TouchPhase.Moved);
		Stage.Near (new Vector3 (-2, 2, 0), trail.transform);
	}

	[Fact]
	public void ScreenIsSetUpForA16By9Landscape () {
		Host.Load (() => Stage.Obj ("Setup", 0, 0).AddComponent<multiRez> ());
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		// NeverSleep is set by load time, while aspect and orientation are only checked after one
		// 0.1 s step.
		Host.Step (0.1f);
		Assert.Equal ((1.7777778f, ScreenOrientation.Landscape), (Camera.main.aspect, Screen.orientation));
	}
}
