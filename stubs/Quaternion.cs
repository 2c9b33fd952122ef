// Stand-in for Unity's Quaternion, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// A rotation; the zero value turns nothing.
	/// </summary>
	public struct Quaternion
	{
		public float x, y, z, w;
	}
}
