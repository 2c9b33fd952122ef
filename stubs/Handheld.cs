// Stand-in for Unity's Handheld, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// The device's activity indicator, printed instead of shown.
	/// </summary>
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Host.Print("activity indicator style " + style);
		}

		public static void StartActivityIndicator()
		{
			Host.Print("activity indicator started");
		}
	}
}
