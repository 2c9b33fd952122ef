// Stand-in for Unity's Input, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// The keys, click and axes that the host set for this frame.
	/// </summary>
	public static class Input
	{
		/// <summary>
		/// True when a key was pressed or the mouse clicked this frame.
		/// </summary>
		public static bool anyKeyDown
		{
			get { return Host.keys.Count > 0 || Host.click != null; }
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keys.Contains(key.ToString());
		}

		public static float GetAxis(string axisName)
		{
			return Host.Axes.TryGetValue(axisName, out float value) ? value : 0;
		}
	}
}
