// Stand-in for Unity's Object, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// Base of everything in a scene: a name, copies and timed removal.
	/// </summary>
	public class Object
	{
		public string name;

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		/// <summary>
		/// Adds a copy of a GameObject to the scene, named as Unity names clones.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = Host.Make(source.name + "(Clone)");
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Removes a GameObject at the end of the frame once t seconds of scaled time have passed.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			Host.destroys.Add((Host.time + t, (GameObject)obj));
		}
	}
}
