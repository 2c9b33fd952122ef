// Stand-in for Unity's AnimationClip, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// A blank clip with a name and a wrap mode.
	/// </summary>
	public class AnimationClip : Object
	{
		public WrapMode wrapMode;
	}
}
