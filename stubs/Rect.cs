// Stand-in for Unity's Rect, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// A screen rectangle from its top-left corner.
	/// </summary>
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}
