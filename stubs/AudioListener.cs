// Stand-in for Unity's AudioListener, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// The volume of every sound; 0 silences them all.
	/// </summary>
	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}
}
