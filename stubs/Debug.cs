// Stand-in for Unity's Debug, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// Writes log messages.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Print("" + message);
		}
	}
}
