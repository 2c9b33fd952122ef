// Stand-in for Unity's WrapMode, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// What a clip does at its end.
	/// </summary>
	public enum WrapMode
	{
		Once
	}
}
