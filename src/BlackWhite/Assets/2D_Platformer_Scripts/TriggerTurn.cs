/*
 * Acts as a one-shot player trigger. It can move the Player-tagged object to the PlayerWait
 * marker, then rotates the camera and destroys itself.
 */
using UnityEngine;

public class TriggerTurn : MonoBehaviour {
		public int m_triggerIndex;
		public bool m_canMove;
		[SerializeField]
		bool m_teleportPlayer;

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.tag == "Player2" || col.tag == "Player")
		{
			if(m_teleportPlayer)
				GameObject.FindGameObjectWithTag ("Player").transform.position = GameObject.FindGameObjectWithTag ("PlayerWait").transform.position;

			// Copies m_canMove onto the entering collider itself, so a Player2 entry also needs a
			// PlayerController.
			col.GetComponent<PlayerController> ().m_moveToPlayer = m_canMove;

			CameraRotation.currentRotation.CameraRot ();
			Destroy (gameObject);
		}
	}
}
