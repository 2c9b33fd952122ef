// Stand-in for Unity's MonoBehaviour, so the game's scripts run without the engine.
using System.Collections;

namespace UnityEngine
{
	/// <summary>
	/// A script: the host calls its Start, Update and OnGUI; it can call itself later and run
	/// coroutines.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Calls the named method of this script after the given seconds of scaled time.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add((Host.time + time, this, methodName));
		}

		/// <summary>
		/// Runs the routine to its first yield now, and on with it on later frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Continue(routine);
		}

		public static void print(object message)
		{
			Host.Print("" + message);
		}
	}
}
