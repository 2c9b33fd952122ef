// Stand-in for Unity's Vector3, so the game's scripts run without the engine.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A point or direction in three dimensions.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		/// <summary>
		/// Makes this vector one long; one too short to have a direction becomes zero.
		/// </summary>
		public void Normalize()
		{
			float length = MathF.Sqrt(x * x + y * y + z * z);
			this = length > 1e-5f ? this * (1 / length) : zero;
		}
	}
}
