// Stand-in for Unity's KeyCode, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// A key on the keyboard.
	/// </summary>
	public enum KeyCode
	{
		Escape
	}
}
