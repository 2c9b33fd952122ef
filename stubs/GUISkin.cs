// Stand-in for Unity's GUISkin, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// The styles that a script's GUI calls pick by index.
	/// </summary>
	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}
}
