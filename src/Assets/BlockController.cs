/*
 * Spawns a copy of this block mirrored below the horizontal axis and keeps it mirrored every
 * frame, optionally passing its door index to the copy.
 */
using UnityEngine;

public class BlockController : MonoBehaviour
{
	[SerializeField] private GameObject m_clone;
	private GameObject m_myClone;

	[SerializeField] private bool m_giveDoorIndex;
	// Use this for initialization
	void Start ()
	{
		// The copy's y is negated, so a block at y = 3 gets its copy at y = -3 with the same x and
		// z.
		m_myClone = Instantiate (m_clone, new Vector3 (transform.position.x, -transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
		if (m_giveDoorIndex) {
			m_myClone.GetComponent < DoorController> ().m_doorIndex = GetComponent<DoorController> ().m_doorIndex;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		m_myClone.transform.position = new Vector3 (transform.position.x, -transform.position.y, transform.position.z);
	}
}
