// Stands in for Unity's Application and Debug; what leaves the game (a level load, an address
// opened, a quit) is recorded here for a reader.
namespace UnityEngine {

	public enum RuntimePlatform { Android, LinuxPlayer }

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.Android;
		/// <summary>The level that LoadLevel last asked for; -1 before any.</summary>
		public static int loadedLevel = -1;
		public static string openedURL;
		public static bool hasQuit;

		public static void LoadLevel (int index) => loadedLevel = index;
		public static void OpenURL (string url) => openedURL = url;
		public static void Quit () => hasQuit = true;
	}

	public static class Debug {
		public static void Log (object message) => System.Console.WriteLine (message);
	}
}
