using UnityEngine;

public class BackgroundController : MonoBehaviour
{
	private float m_offset;
	[SerializeField] private float m_followAmount = 3;
	// Use this for initialization
	void Start ()
	{
		m_offset = transform.position.x;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Parallax: x follows the camera at 1/m_followAmount of its travel, kept at the start
		// offset. With 3, a camera move of 9 shifts this by 3.
		transform.position = new Vector3 (Camera.main.transform.position.x / m_followAmount + m_offset, transform.position.y, transform.position.z);
	}
}
