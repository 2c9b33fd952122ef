// Stand-in for Unity's AnimationState, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// A clip's state in an Animation: its layer.
	/// </summary>
	public class AnimationState
	{
		public int layer;
	}
}
