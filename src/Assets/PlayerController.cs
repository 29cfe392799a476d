/*
 * Controls one of two mirrored players chosen by m_playerIndex: 0 stands on top and 1 hangs upside
 * down below. CameraRotation.WhichCam decides each frame which one is active. The active player
 * takes input, runs ground and pull probes and keeps gravity. The other player loses gravity,
 * mirrors the active one's facing and animation, and eases toward its reflected position. Setting
 * m_whiteDraw fades the screen to white and then loads the credits scene.
 */
using UnityEngine;
using System.Collections;

public class PlayerController : MonoBehaviour
{
	public bool m_canJump;
	private bool m_canPull;
	private bool m_pulling;
	private GameObject m_objectToPull;
	private Animator m_animator;
	private float m_animationCooldown;

	public float m_movementSpeed = 1;
	public float m_runSpeed = 2;
	public float m_jumpSpeed = 10;
	public float m_jumpCooldown = 1;
	private bool m_canJumpWaited = true;

	private GameObject m_otherPlayer;
	private bool m_active;
	[SerializeField] private int m_playerIndex; //0 up, 1 down
	/// <summary>
	/// Saved at Start so gravity can be restored after it is zeroed while the player is inactive.
	/// </summary>
	private float m_myGravity;

	public bool m_whiteDraw;
	private float m_whiteAlpha;
	public Texture2D m_whiteBox;

	public bool m_moveToPlayer = true;

	public enum enum_animationState
	{
		Idle, Run, Jump, Jump_Air, Puss, Push_Walk, Die, Die_Cry
	}
	
	public enum_animationState m_animationState = enum_animationState.Idle;
	// Use this for initialization
	void Start ()
	{
		m_myGravity = rigidbody2D.gravityScale;
		m_animator = GetComponentInChildren<Animator> ();
		if (m_playerIndex == 0) {
			m_active = true;
			m_otherPlayer = GameObject.FindGameObjectWithTag("Player2");
		}
		// The lower player copies its movement tuning from the upper one, which requires an object
		// tagged Player that has this component.
		if (m_playerIndex == 1) {
			m_otherPlayer = GameObject.FindGameObjectWithTag ("Player");
			m_movementSpeed = m_otherPlayer.GetComponent < PlayerController>().m_movementSpeed;
			m_runSpeed = m_otherPlayer.GetComponent < PlayerController>().m_runSpeed;
			m_jumpSpeed = m_otherPlayer.GetComponent < PlayerController>().m_jumpSpeed;
			m_jumpCooldown = m_otherPlayer.GetComponent < PlayerController>().m_jumpCooldown;
		}
	}

	void Update ()
	{
		if (m_playerIndex == 0) {
			m_active = CameraRotation.WhichCam;
		}
		if (m_playerIndex == 1) {
			m_active = !CameraRotation.WhichCam;
		}
		Movement ();
		ChangeAnimation ();
		Checking();

		if (m_whiteDraw) {
			// Alpha rises by deltaTime, so the fade reaches full white after about one second.
			if (m_whiteAlpha < 1)
				m_whiteAlpha+=Time.deltaTime;
			else{
				m_whiteAlpha = 1;
				Application.LoadLevel("Credits");
			}
		}
	}

	void Checking()
	{
		if (m_active) {
			rigidbody2D.gravityScale = m_myGravity;
			RaycastHit2D groundCheck;
			if (m_playerIndex == 0) {
					// Index 0 probes 0.1 units downward below its feet, and the inverted index 1
					// probes upward above its head. Each probe starts at the scale height divided
					// by 1.8 from the centre, about 0.83 for a height of 1.5.
					groundCheck = Physics2D.Raycast (new Vector2 (transform.position.x, transform.position.y - transform.localScale.y / 1.8f), new Vector2 (0, -1), .1f);
				} else {
					groundCheck = Physics2D.Raycast (new Vector2 (transform.position.x, transform.position.y + transform.localScale.y / 1.8f), new Vector2 (0, 1), .1f);
				}
			RaycastHit2D checkForMovable = Physics2D.Raycast (new Vector2 (transform.position.x + transform.localScale.x / 1.9f, transform.position.y), new Vector2 (1 * transform.localScale.x, 0), .1f);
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
			m_canPull = false;
			m_canJump = false;
			// With zero gravity the inactive player does not fall, so only the easing in Movement
			// positions it.
			rigidbody2D.gravityScale = 0;
			// Faces opposite the other player, matching the reflection.
			transform.localScale = new Vector3(-m_otherPlayer.transform.localScale.x, 1.5f, 1f);
		}
	}

	void ChangeAnimation ()
	{
		// This countdown sets how long a chosen state lasts before it drops to Idle: 0.5 s for a
		// jump, 0.2 s for a pull and 0.05 s for a run step.
		m_animationCooldown -= Time.deltaTime;
		if (m_active) {
			//If animation is over, a different animation.
			if(m_animationCooldown<0)
				m_animationState=enum_animationState.Idle;
			//If not grounded, jumping animation.
			if (m_animationState != enum_animationState.Jump_Air && m_canJump == false) {
				m_animationState = enum_animationState.Jump_Air;
			}
		} else if (m_moveToPlayer) {
			//Copy animations.
			m_animationState = m_otherPlayer.GetComponent<PlayerController> ().m_animationState;
		} else {
			m_animationState = enum_animationState.Idle;
		}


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

	/// <summary>
	/// Waits half the cooldown, then pushes up for index 0 or down for index 1. It then waits a
	/// full cooldown before allowing another jump; with a cooldown of 1, the next jump opens at 1.5
	/// s.
	/// </summary>
	private IEnumerator WaitForJump()
	{
		yield return new WaitForSeconds (m_jumpCooldown/2);
		if (m_playerIndex == 0)
			rigidbody2D.AddForce (new Vector2 (0, m_jumpSpeed));
		if (m_playerIndex == 1)
			rigidbody2D.AddForce (new Vector2 (0, -m_jumpSpeed));
		yield return new WaitForSeconds (m_jumpCooldown);
		m_canJumpWaited = true;
	}
	
	void Movement ()
	{
		if (m_moveToPlayer && !m_active) {
			// Each frame closes 10 × deltaTime of the remaining gap to the other player's
			// reflection, about a sixth of the gap at 60 fps.
			transform.position = Vector3.Lerp(transform.position,new Vector3(m_otherPlayer.transform.position.x, -m_otherPlayer.transform.position.y, m_otherPlayer.transform.position.z),10 * Time.deltaTime);
		}
		if (m_active) {
			// Space both fires the last occupied control area and, when a Movable object is ahead,
			// pulls it.
			if (Input.GetKeyDown (KeyCode.Space))
				ControlBase.Active ();
			if (Input.GetAxis ("Vertical") != 0 && m_canJump == true && m_canJumpWaited == true) {
				m_animationState=enum_animationState.Jump;
				m_animationCooldown=.5f;
				m_canJumpWaited = false;
				StartCoroutine("WaitForJump");
			}

			//If pulling, pull.
			if (Input.GetKey (KeyCode.Space) && m_canPull == true && m_canJumpWaited == true) {
				m_pulling = true;
				m_animationState=enum_animationState.Push_Walk;
				m_animationCooldown=.2f;
				// Moves the pulled object one object-width beyond the player on its facing side,
				// keeping y and z. A player at x = 2 facing right with an object of width 1 puts
				// the object at x = 3.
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
				if (m_playerIndex == 1)
					hValue = -hValue;
				//If not pulling, face to walk direction.
				if (m_pulling == false) {
					if (hValue > 0) {
						if (m_playerIndex == 0)
							transform.localScale = new Vector3 (1, 1.5f, 1f);
						if (m_playerIndex == 1)
							transform.localScale = new Vector3 (-1, 1.5f, 1f);
						} else {
						if (m_playerIndex == 0)
							transform.localScale = new Vector3 (-1, 1.5f, 1f);
						if (m_playerIndex == 1)
							transform.localScale = new Vector3 (1, 1.5f, 1f);
						}
					}
				//Move
				transform.Translate (new Vector3 (m_movementSpeed * hValue * Time.deltaTime, 0, 0));
				// Shift adds a second translation, so the speed becomes m_movementSpeed +
				// m_runSpeed, 3 units per second with the defaults.
				if (Input.GetKey (KeyCode.LeftShift))
					transform.Translate (new Vector3 (m_runSpeed * hValue * Time.deltaTime, 0, 0));
			} else if (m_animationState != enum_animationState.Run) {
				//Change.
				m_animationState = enum_animationState.Idle;
			}
		}
	}

	void OnGUI(){
		if (m_whiteDraw) {
			// The previous GUI colour is saved and restored so the overlay's alpha does not tint
			// other OnGUI drawing.
			Color col = GUI.color;
			GUI.color = new Color (1, 1, 1, m_whiteAlpha);
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), m_whiteBox);
			GUI.color = col;
		}
		}
}
