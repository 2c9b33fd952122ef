// Stand-in for Unity's Texture, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// A blank picture with a name only.
	/// </summary>
	public class Texture : Object
	{
	}
}
