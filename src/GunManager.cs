using UnityEngine;

/// <summary>
/// The player's weapons. PlayerRelativeControl01 keeps a reference to it and calls none of it.
/// </summary>
public class GunManager : MonoBehaviour {
}
