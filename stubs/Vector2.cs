// Stand-in for Unity's Vector2, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// A point or direction in two dimensions.
	/// </summary>
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static bool operator ==(Vector2 a, Vector2 b)
		{
			return a.x == b.x && a.y == b.y;
		}

		public static bool operator !=(Vector2 a, Vector2 b)
		{
			return !(a == b);
		}
	}
}
