// Stand-in for Unity's Application, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// The platform, the level loaded, and what leaves the game: links and quitting.
	/// </summary>
	public static class Application
	{
		public static RuntimePlatform platform { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Replaces the scene with the host's scene at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Host.levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			Host.Print("open URL " + url);
		}

		public static void Quit()
		{
			Host.Print("quit");
			Host.HasQuit = true;
		}
	}
}
