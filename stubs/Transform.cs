// Stand-in for Unity's Transform, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// Where an object is and how it is turned. Objects have no parents here, so the local
	/// position is the position.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		/// <summary>
		/// Turns a direction by the rotation: d + 2w(q×d) + 2q×(q×d).
		/// </summary>
		public Vector3 TransformDirection(Vector3 d)
		{
			Quaternion q = rotation;
			Vector3 t = new Vector3(2 * (q.y * d.z - q.z * d.y), 2 * (q.z * d.x - q.x * d.z), 2 * (q.x * d.y - q.y * d.x));
			return new Vector3(d.x + q.w * t.x + q.y * t.z - q.z * t.y, d.y + q.w * t.y + q.z * t.x - q.x * t.z, d.z + q.w * t.z + q.x * t.y - q.y * t.x);
		}
	}
}
