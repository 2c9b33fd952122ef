// Stand-in for Unity's Mathf, so the game's scripts run without the engine.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Float maths.
	/// </summary>
	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		/// <summary>
		/// Moves current toward target as a critically damped spring over Time.deltaTime.
		/// </summary>
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			float omega = 2 / Math.Max(0.0001f, smoothTime);
			float x = omega * Time.deltaTime;
			float decay = 1 / (1 + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target;
			float temp = (currentVelocity + omega * change) * Time.deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * decay;
			return target + (change + temp) * decay;
		}
	}
}
