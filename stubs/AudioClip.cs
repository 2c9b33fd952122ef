// Stand-in for Unity's AudioClip, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// A blank sound with a name only.
	/// </summary>
	public class AudioClip : Object
	{
	}
}
