// Stand-in for Unity's PlayMode, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// Which clips a new one stops.
	/// </summary>
	public enum PlayMode
	{
		StopAll
	}
}
