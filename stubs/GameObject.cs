// Stand-in for Unity's GameObject, so the game's scripts run without the engine.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// An object of the scene: a name, an active flag, a transform and its components.
	/// </summary>
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		internal GameObject(string name)
		{
			this.name = name;
			Host.Add(this, typeof(Transform));
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public Animation animation
		{
			get { return transform.GetComponent<Animation>(); }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		/// <summary>
		/// The first active object of the scene with that name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Host.Objects.Find(o => o.active && o.name == name);
		}
	}
}
