using UnityEngine;
using System.Collections;

public class PlayerCloneController : MonoBehaviour
{
	private GameObject m_player;
	private float m_animationCooldown;
	/// <summary>
	/// Members are in the same order as PlayerController's enum, so the cast in Update maps states
	/// by position.
	/// </summary>
	public enum enum_animationState
	{
		Idle, Run, Jump, Jump_Air, Puss, Push_Walk, Die, Die_Cry
	}

	public enum_animationState m_animationState = enum_animationState.Idle;
	private Animator m_animator;

	public bool m_canJump;
	private bool m_canPull;
	private bool m_pulling;
	private GameObject m_objectToPull;

	private float m_movementSpeed = 1;
	private float m_runSpeed = 2;
	private float m_jumpSpeed = 10;
	private float m_jumpCooldown = 1;
	private bool m_canJumpWaited = true;

	public bool m_moveToPlayer = true;


	// Use this for initialization
	void Start ()
	{
		m_animator = GetComponentInChildren<Animator> ();
		m_player = GameObject.FindGameObjectWithTag ("Player");
		transform.localScale = new Vector3 (-1f, 1f, 1f);
		m_movementSpeed = m_player.GetComponent < PlayerController>().m_movementSpeed;
		m_runSpeed = m_player.GetComponent < PlayerController>().m_runSpeed;
		m_jumpSpeed = m_player.GetComponent < PlayerController>().m_jumpSpeed;
		m_jumpCooldown = m_player.GetComponent < PlayerController>().m_jumpCooldown;
	}

	/// <summary>
	/// Sends each state's position in the enum to the Animator's integer parameter, from Idle as 0
	/// to Die_Cry as 7.
	/// </summary>
	void ChangeAnimation ()
	{
		//Set animations.
		if (m_animationState == enum_animationState.Idle)
			m_animator.SetInteger ("Animation", 0);
		if (m_animationState == enum_animationState.Run) 
			m_animator.SetInteger ("Animation", 1);
		if (m_animationState == enum_animationState.Jump)
			m_animator.SetInteger ("Animation", 2);
		if (m_animationState == enum_animationState.Jump_Air)
			m_animator.SetInteger ("Animation", 3);
		if (m_animationState == enum_animationState.Puss)
			m_animator.SetInteger ("Animation", 4);
		if (m_animationState == enum_animationState.Push_Walk)
			m_animator.SetInteger ("Animation", 5);
		if (m_animationState == enum_animationState.Die)
			m_animator.SetInteger ("Animation", 6);
		if (m_animationState == enum_animationState.Die_Cry)
			m_animator.SetInteger ("Animation", 7);
	}

	// Update is called once per frame
	void Update ()
	{
		Movement ();
		ChangeAnimation ();
		m_animationCooldown -= Time.deltaTime;
		if (!CameraRotation.WhichCam) {

			// Probes 0.1 units downward from below the centre, at the scale height divided by 1.8;
			// any hit counts as ground. With y = 0 and a height of 1.5, the probe starts near y =
			// -0.83.
			RaycastHit2D groundCheck =Physics2D.Raycast(new Vector2(transform.position.x, transform.position.y- transform.localScale.y/1.8f), new Vector2 (0, -1), .1f);
			// Probes 0.1 units ahead on the facing side, given by the sign of scale x. Only
			// colliders tagged Movable enable pulling and become the pull target.
			RaycastHit2D checkForMovable = Physics2D.Raycast (new Vector2(transform.position.x + transform.localScale.x/1.9f, transform.position.y), new Vector2 (1 * transform.localScale.x, 0), .1f);
			if (checkForMovable.collider != null && checkForMovable.collider.tag == "Movable") {
				m_objectToPull = checkForMovable.collider.gameObject;
				m_canPull = true;
			} else {
				m_canPull = false;
			}

			if (groundCheck.collider != null) {
				m_canJump = true;
			} else {
				m_canJump = false;
			}
		} else {
			// While the other player is in control, both flags are cleared so no jump or pull can
			// start.
			m_canPull=false;
			m_canJump=false;
		}

		if (m_player) {
			if (CameraRotation.WhichCam) {
				// Faces opposite the player, since the clone is its reflection.
				transform.localScale = new Vector3(-m_player.transform.localScale.x, 1, m_player.transform.localScale.z);
				m_animationState = (enum_animationState)m_player.GetComponent<PlayerController>().m_animationState;
			}
			if (m_moveToPlayer && CameraRotation.WhichCam) {
				transform.position = Vector3.Lerp(transform.position,new Vector3(m_player.transform.position.x, -m_player.transform.position.y, m_player.transform.position.z),10 * Time.deltaTime);
			}
		} else {
			Debug.Log ("Player not found!");
		}
	}

	/// <summary>
	/// Waits half the cooldown before pushing, with negative y because the clone stands inverted.
	/// It then waits a full cooldown before allowing another jump. With a cooldown of 1, the push
	/// comes at 0.5 s and jumping reopens at 1.5 s.
	/// </summary>
	private IEnumerator WaitForJump()
	{
		yield return new WaitForSeconds (m_jumpCooldown/2);
		rigidbody2D.AddForce (new Vector2 (0, -m_jumpSpeed));
		yield return new WaitForSeconds (m_jumpCooldown);
		m_canJumpWaited = true;
	}

	void Movement ()
	{
		if (m_moveToPlayer && CameraRotation.WhichCam) {
			transform.position = Vector3.Lerp(transform.position,new Vector3(m_player.transform.position.x, -m_player.transform.position.y, m_player.transform.position.z),10 * Time.deltaTime);
		}
		if (!CameraRotation.WhichCam) {
			if (Input.GetAxis ("Vertical") != 0 && m_canJump && m_canJumpWaited)  {
				m_animationState = enum_animationState.Jump;
				m_animationCooldown=.5f;
				m_canJumpWaited = false;
				StartCoroutine ("WaitForJump");
			}

			if (Input.GetKey (KeyCode.Space) && m_canPull == true && m_canJumpWaited == true) {
				m_pulling = true;
				m_animationState=enum_animationState.Push_Walk;
				m_animationCooldown=.2f;
				// Moves the pulled object one object-width beyond the clone on its facing side,
				// keeping y and z. A clone at x = 2 facing -1 with an object of width 1 puts the
				// object at x = 1.
				m_objectToPull.transform.position = new Vector3(transform.position.x+m_objectToPull.transform.localScale.x*transform.localScale.x, m_objectToPull.transform.position.y, m_objectToPull.transform.position.z);
			} else {
				m_pulling = false;
			}
			
			if (Input.GetAxis ("Horizontal") != 0) {
				//Change to walk animation.
				if (m_canJump && m_animationState != enum_animationState.Jump && m_animationState != enum_animationState.Push_Walk) {
					m_animationState = enum_animationState.Run;
					m_animationCooldown=.05f;
				}
				
				float hValue = Input.GetAxis ("Horizontal");
				//If not pulling, face to walk direction.
				if (m_pulling == false) {
					if (hValue > 0) {
							transform.localScale = new Vector3 (1, 1.5f, 1f);
						} else {
							transform.localScale = new Vector3 (-1, 1.5f, 1f);
						}
					}
				//Move
				transform.Translate (new Vector3 (m_movementSpeed * hValue * Time.deltaTime, 0, 0));
				// Shift adds a second translation, so the speed becomes m_movementSpeed +
				// m_runSpeed, which is 3 with the player's defaults.
				if (Input.GetKey (KeyCode.LeftShift))
					transform.Translate (new Vector3 (m_runSpeed * hValue * Time.deltaTime, 0, 0));
			} else if (m_animationState != enum_animationState.Run) {
				//Change.
				m_animationState = enum_animationState.Idle;
			}
		}
	}
}
