using UnityEngine;

/// <summary>
/// The on-screen fire and aim controls. Their state is static so the player's movement can read
/// it: firing holds the player still, aiming switches to the aim clips, and
/// dontPlayIdleAnimation keeps the run and idle clips from replacing another one.
/// </summary>
public class FireButton : MonoBehaviour {

	public static bool fireSelected;
	public static bool aimSelected;
	public static bool dontPlayIdleAnimation;
}
