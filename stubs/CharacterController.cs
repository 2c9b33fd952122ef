// Stand-in for Unity's CharacterController, so the game's scripts run without the engine.
namespace UnityEngine
{
	/// <summary>
	/// Moves its object over flat ground at y = 0.
	/// </summary>
	public class CharacterController : Component
	{
		public bool isGrounded { get; private set; }

		/// <summary>
		/// Moves by the motion; a move that would go below the ground stops on it.
		/// </summary>
		public void Move(Vector3 motion)
		{
			Transform transform = gameObject.transform;
			Vector3 position = transform.position + motion;
			isGrounded = position.y <= 0;
			if (isGrounded)
				position.y = 0;
			transform.position = position;
		}
	}
}
