/*
 * Keeps the camera on the active player's x position and scales the orthographic zoom by that
 * player's height. It also plays music clips chosen by index. CameraRotation.WhichCam picks which
 * player is followed, and CameraRotation calls ChangeAudio when control flips.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
	private GameObject m_player;
	private GameObject m_player2;

	private Camera m_camera; 
	[SerializeField] private AudioClip[] m_audios;
	[SerializeField] private float m_zoomAmount = 1f;
	[SerializeField] private float m_zoomDefault = 4f;
	// Use this for initialization
	void Start ()
	{
		// Indexing slot 0 means m_audios must hold at least one clip before Start runs.
		audio.clip = m_audios [0];
		audio.Play ();
		m_player = GameObject.FindGameObjectWithTag ("Player");
		m_player2 = GameObject.FindGameObjectWithTag ("Player2");
		m_camera = GetComponent < Camera> ();
	}

	public void ChangeAudio(int clip)
	{
		audio.clip = m_audios [clip];
		audio.Play ();
	}
	// Update is called once per frame
	void Update ()
	{
		if (m_player) {
			if (CameraRotation.WhichCam)
				transform.position = new Vector3 (m_player.transform.position.x, transform.position.y, transform.position.z);
			else
				transform.position = new Vector3 (m_player2.transform.position.x, transform.position.y, transform.position.z);
		} else {
			Debug.Log ("Player not found!");
		}

		if (m_camera) {
			// Zoom grows with the upper player's height and with the lower player's depth. With
			// defaults 4 and 1, the upper player at y = 2 gives 6, and the lower player at y = -2
			// also gives 6.
			if (CameraRotation.WhichCam)
				m_camera.orthographicSize = m_zoomDefault + m_player.transform.position.y * m_zoomAmount;
			else
				m_camera.orthographicSize = m_zoomDefault - m_player2.transform.position.y * m_zoomAmount;

		} else {
			Debug.Log ("Camera not found!");
		}
	}
}
