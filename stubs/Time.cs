// Stand-in for Unity's Time, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// A frame is 0.02 s, scaled by timeScale.
	/// </summary>
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime
		{
			get { return 0.02f * timeScale; }
		}
	}
}
