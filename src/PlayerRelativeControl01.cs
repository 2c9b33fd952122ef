/*
 * Moves a CharacterController from the horizontal and vertical input axes, relative to the
 * object's facing, and plays matching run, strafe, aim or idle clips on the object named
 * PlayerSolider. Start places the player at PlayerSpawn and sets animation layers. Each Update
 * reads input, scales motion by the dominant axis, applies gravity and air control, moves the
 * controller and eases the camera pivot, with static FireButton flags deciding what runs.
 */
using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(CharacterController))]
public class PlayerRelativeControl01 : MonoBehaviour
{
	public GunManager weaponSystem;
	public Transform cameraPivot;
	public float forwardSpeed = 4f;
	public float backwardSpeed = 1f;
	public float sidestepSpeed = 1f;
	public float jumpSpeed = 8f;
	/// <summary>
	/// Scales horizontal motion while airborne, so with 0.25 a forward speed of 4 becomes 1 unit
	/// per second.
	/// </summary>
	public float inAirMultiplier = 0.25f;
	public Vector2 rotationSpeed = new Vector2(50f, 25f);
	private Transform thisTransform;
	private CharacterController character;
	private Vector3 cameraVelocity;
	/// <summary>
	/// Vertical speed built up by gravity while off the ground, reset to zero once a move ends
	/// grounded.
	/// </summary>
	private Vector3 velocity;
	public AnimationClip runPlayerForwAnim;
	public AnimationClip runPlayerBackAnim;
	public AnimationClip runPlayerAimForwAnim;
	public AnimationClip runPlayerAimBackAnim;
	public AnimationClip runPlayerAimRightAnim;
	public AnimationClip runPlayerAimLeftAnim;
	public AnimationClip idlePlayerAnim;
	public AnimationClip shootFrontPlayerAnim;
	public AnimationClip deathAnim;
	public AudioClip FireSound;
	public bool startFireSound = false;
	private bool isEnabled;
	public virtual void Start()
	{
		deathAnim.wrapMode = WrapMode.Once;
		thisTransform = (Transform)GetComponent(typeof(Transform));
		character = (CharacterController)GetComponent(typeof(CharacterController));
		GameObject playerSpawn = GameObject.Find("PlayerSpawn");
		if (playerSpawn)
			thisTransform.position = playerSpawn.transform.position;
		// In legacy Animation a clip on a higher layer overrides lower ones, so the shoot clip on
		// layer 20 wins over any run or idle clip.
		GameObject.Find("PlayerSolider").animation[runPlayerForwAnim.name].layer = 10;
		GameObject.Find("PlayerSolider").animation[runPlayerBackAnim.name].layer = 11;
		GameObject.Find("PlayerSolider").animation[runPlayerAimForwAnim.name].layer = 12;
		GameObject.Find("PlayerSolider").animation[runPlayerAimBackAnim.name].layer = 13;
		GameObject.Find("PlayerSolider").animation[runPlayerAimRightAnim.name].layer = 14;
		GameObject.Find("PlayerSolider").animation[runPlayerAimLeftAnim.name].layer = 15;
		GameObject.Find("PlayerSolider").animation[idlePlayerAnim.name].layer = 16;
		GameObject.Find("PlayerSolider").animation[shootFrontPlayerAnim.name].layer = 20;
	}
	public virtual void OnEndGame()
	{
		// A disabled behaviour gets no Update calls, so movement and animation stop.
		this.enabled = false;
	}
	public virtual void Update()
	{
		Vector3 motion = default(Vector3);
		Vector3 jumpMotion;
		Vector2 walkingValue = default(Vector2);
		// Nothing runs once health reaches zero, and the whole frame is skipped while fire is
		// selected.
		if (!(GameController.playerHealth <= 0))
		{
			if (FireButton.fireSelected)
				return;
			// Input is read only in the Windows editor; elsewhere motion and walkingValue stay
			// zero, which leads to the idle branch.
			if (Application.platform == RuntimePlatform.WindowsEditor)
				motion = thisTransform.TransformDirection(new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical")));
			motion.y = 0f;
			// Normalizing makes speed depend only on the dominant axis below; if
			// dontPlayIdleAnimation skips the scaling, the unit vector moves at 1 unit per second.
			motion.Normalize();
			jumpMotion = Vector3.zero;
			if (Application.platform == RuntimePlatform.WindowsEditor)
				walkingValue = new Vector2(Mathf.Abs(Input.GetAxis("Horizontal")), Mathf.Abs(Input.GetAxis("Vertical")));
			// The larger absolute axis picks the action: vertical 1 and horizontal 0.3 give
			// walkingValue (0.3, 1), so forward at 4 * 1 = 4 units per second.
			if (!(walkingValue.y <= walkingValue.x))
			{
				if (!(Input.GetAxis("Vertical") <= 0))
				{
					if (!FireButton.dontPlayIdleAnimation)
					{
						motion *= forwardSpeed * walkingValue.y;
						RunForward();
					}
				}
				else
				{
					if (!FireButton.dontPlayIdleAnimation)
					{
						motion *= backwardSpeed * walkingValue.y;
						RunBackward();
					}
				}
			}
			else
			{
				if (!(walkingValue.y >= walkingValue.x))
				{
					if (Input.GetAxis("Horizontal") < 0)
						RunLeft();
					else
						RunRight();
					if (!FireButton.dontPlayIdleAnimation)
						motion *= sidestepSpeed * walkingValue.x;
					// Without aiming, strafing fades in the forward run clip again, as RunLeft and
					// RunRight already did.
					if (!FireButton.dontPlayIdleAnimation && !FireButton.aimSelected)
						GameObject.Find("PlayerSolider").animation.CrossFade(runPlayerForwAnim.name, 0.5f, PlayMode.StopAll);
				}
				else
				{
					// With equal axes, zero means idle, while an exact diagonal plays the forward
					// run but keeps the unscaled unit motion.
					if (walkingValue == new Vector2(0f, 0f))
					{
						if (!FireButton.dontPlayIdleAnimation)
							GameObject.Find("PlayerSolider").animation.CrossFade(idlePlayerAnim.name, 0.2f, PlayMode.StopAll);
					}
					else
					{
						RunForward();
					}
				}
			}
			if (character.isGrounded)
			{
			}
			else
			{
				velocity.y = velocity.y + Physics.gravity.y * Time.deltaTime;
				// With the default jumpSpeed this pulls the pivot toward z = -2 while airborne;
				// grounded frames leave jumpMotion zero, so the pivot eases back to the origin.
				jumpMotion.z = -jumpSpeed * 0.25f;
				motion.x = motion.x * inAirMultiplier;
				motion.z = motion.z * inAirMultiplier;
			}
			motion += velocity;
			// Full gravity is added every frame, grounded or not, on top of the velocity built up
			// in the air.
			motion += Physics.gravity;
			motion *= Time.deltaTime;
			character.Move(motion);
			if (character.isGrounded)
				velocity = Vector3.zero;
			Vector3 pos = cameraPivot.localPosition;
			pos.x = Mathf.SmoothDamp(pos.x, jumpMotion.x, ref cameraVelocity.x, 0.3f);
			pos.z = Mathf.SmoothDamp(pos.z, jumpMotion.z, ref cameraVelocity.z, 0.5f);
			cameraPivot.localPosition = pos;
		}
	}
	public virtual void RunForward()
	{
		if (!FireButton.aimSelected)
		{
			if (!FireButton.dontPlayIdleAnimation)
				GameObject.Find("PlayerSolider").animation.CrossFade(runPlayerForwAnim.name, 0.5f, PlayMode.StopAll);
		}
		else
		{
			if (!FireButton.dontPlayIdleAnimation)
				GameObject.Find("PlayerSolider").animation.CrossFade(runPlayerAimForwAnim.name, 0.5f, PlayMode.StopAll);
		}
	}
	public virtual void RunBackward()
	{
		if (!FireButton.aimSelected)
		{
			if (!FireButton.dontPlayIdleAnimation)
				GameObject.Find("PlayerSolider").animation.CrossFade(runPlayerBackAnim.name, 0.5f, PlayMode.StopAll);
		}
		else
		{
			if (!FireButton.dontPlayIdleAnimation)
				GameObject.Find("PlayerSolider").animation.CrossFade(runPlayerAimBackAnim.name, 0.5f, PlayMode.StopAll);
		}
	}
	/// <summary>
	/// Unaimed sidesteps fade in the forward run; aimed ones switch to the strafe clip at once with
	/// Play.
	/// </summary>
	public virtual void RunLeft()
	{
		if (!FireButton.aimSelected)
		{
			if (!FireButton.dontPlayIdleAnimation)
				GameObject.Find("PlayerSolider").animation.CrossFade(runPlayerForwAnim.name, 0.5f, PlayMode.StopAll);
		}
		else
		{
			if (!FireButton.dontPlayIdleAnimation)
				GameObject.Find("PlayerSolider").animation.Play(runPlayerAimLeftAnim.name, PlayMode.StopAll);
		}
	}
	public virtual void RunRight()
	{
		if (!FireButton.aimSelected)
		{
			if (!FireButton.dontPlayIdleAnimation)
				GameObject.Find("PlayerSolider").animation.CrossFade(runPlayerForwAnim.name, 0.5f, PlayMode.StopAll);
		}
		else
		{
			if (!FireButton.dontPlayIdleAnimation)
				GameObject.Find("PlayerSolider").animation.Play(runPlayerAimRightAnim.name, PlayMode.StopAll);
		}
	}
}
