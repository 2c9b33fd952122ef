// Stand-in for Unity's Physics, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// The world's gravity.
	/// </summary>
	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}
}
