using UnityEngine;

/// <summary>
/// Sits on the player and holds what it picked up: the two bombs, and the flags that clear
/// levels 1 to 3. The statics outlive a scene load, so they are cleared when the level starts,
/// as GameController.Start does for its own.
/// </summary>
public class PlayerPickUp : MonoBehaviour {

	public static bool Bomb1_bool;
	public static bool Bomb2_bool;
	public static bool Level1_bool;
	public static bool Level2_bool;
	public static bool Level3_bool;

	public void Start ()
	{
		Bomb1_bool = false;
		Bomb2_bool = false;
		Level1_bool = false;
		Level2_bool = false;
		Level3_bool = false;
	}
}
