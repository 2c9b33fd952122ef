// Stand-in for Unity's Behaviour, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// A component that can be switched off.
	/// </summary>
	public class Behaviour : Component
	{
		public bool enabled = true;
	}
}
