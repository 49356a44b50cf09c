// Stands in for the ad service's plug-in: an interstitial asked for is recorded by its location
// and nothing is shown.
using System.Collections.Generic;

namespace ChartboostSDK {

	public enum CBLocation { MainMenu, GameLoopEnd }

	public static class Chartboost {
		public static readonly List<CBLocation> interstitialsShown = new List<CBLocation> ();
		public static void showInterstitial (CBLocation location) => interstitialsShown.Add (location);
	}
}
