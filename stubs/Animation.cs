// Stand-in for Unity's Animation, so the game's scripts run without the engine.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps each clip's state and which clip is playing.
	/// </summary>
	public class Animation : Behaviour
	{
		internal string playing;
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}

		public void CrossFade(string animation, float fadeLength, PlayMode mode)
		{
			playing = animation;
		}

		public void Play(string animation, PlayMode mode)
		{
			playing = animation;
		}
	}
}
