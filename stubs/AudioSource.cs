// Stand-in for Unity's AudioSource, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// Plays a clip by printing its name, while enabled and the listener is not silent.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (enabled && AudioListener.volume > 0)
				Host.Print("sound: " + clip.name);
		}
	}
}
