// Stand-in for Unity's GUIStyle, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// A named look for a GUI call, with its font size.
	/// </summary>
	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}
}
