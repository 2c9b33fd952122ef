// Stand-in for Unity's Component, so the game's scripts run without the engine.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A part of a GameObject; finds its siblings by type.
	/// </summary>
	public class Component : Object
	{
		internal GameObject gameObject;

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return gameObject.components.Find(type.IsInstanceOfType);
		}
	}
}
