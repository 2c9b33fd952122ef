// Stand-in for Unity's RuntimePlatform, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// What the game runs on.
	/// </summary>
	public enum RuntimePlatform
	{
		WindowsEditor, Android
	}
}
