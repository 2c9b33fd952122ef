// Stand-in for Unity's RequireComponent, so the game's scripts run without the engine.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Marks a script as needing another component on its object.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponentAttribute : Attribute
	{
		public RequireComponentAttribute(Type requiredComponent)
		{
		}
	}
}
