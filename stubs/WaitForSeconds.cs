// Stand-in for Unity's WaitForSeconds, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// Yielded by a coroutine to go on after that many seconds of scaled time.
	/// </summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
