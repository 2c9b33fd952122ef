using UnityEngine;

/// <summary>
/// An enemy type, of which only the static blood flag is used here; the HUD's DrawBlood clears
/// it.
/// </summary>
public class sentryGun : MonoBehaviour {

	public static bool isDrawBloodTexture;
}
