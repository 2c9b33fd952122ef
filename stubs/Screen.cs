// Stand-in for Unity's Screen, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// The screen's size in pixels, 1280×720 unless the host sets it.
	/// </summary>
	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}
}
