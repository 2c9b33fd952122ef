// Stand-in for Unity's AndroidActivityIndicatorStyle, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// The look of the activity indicator.
	/// </summary>
	public enum AndroidActivityIndicatorStyle
	{
		Large
	}
}
