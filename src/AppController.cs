using UnityEngine;

/// <summary>
/// The game's shared state, kept across scenes.
/// </summary>
public class AppController {

	public static int dishNumber;
	public static int subDishNumber;
	public static int subDishCounter;
	public static int nextItemNumber_ToBePoured;
	public static int nextItemNumber_ToBeUsed;

	public static bool isSound = true;
	public static bool isEating;
	public static bool isTimed;
	public static bool isExitDialoge;
	public static bool isDialogue;
	public static bool isPointed;
	public static bool isWindowClicked;
	public static bool isDoingFunctionality;
	public static bool isReadyToPaint;
	public static bool isRemover;

	// Sprites are made at 100 texture pixels per world unit (see Eating).
	const float pixelsPerUnit = 100f;

	/// <summary>
	/// Texture pixels to screen pixels across: the camera's 16:9 view spans 2 * orthographicSize * aspect
	/// world units over the whole screen width, so a tap bites the texels under it on any screen.
	/// </summary>
	public static float getMWidth (float texturePixels) {
		return texturePixels / pixelsPerUnit * Screen.width / (2 * Camera.main.orthographicSize * Camera.main.aspect);
	}

	public static float getMHeight (float texturePixels) {
		return texturePixels / pixelsPerUnit * Screen.height / (2 * Camera.main.orthographicSize);
	}

	/// <summary>
	/// Screen pixels to texture pixels across, the reverse of getMWidth.
	/// </summary>
	public static float getRWidth (float screenPixels) {
		return screenPixels / getMWidth (1);
	}

	public static float getRHeight (float screenPixels) {
		return screenPixels / getMHeight (1);
	}
}
