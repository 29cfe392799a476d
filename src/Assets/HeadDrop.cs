using UnityEngine;

/// <summary>
/// Once m_drop is set, rises at 16 units per second until it reaches y = -2, then holds there and
/// spawns the explosion prefab a single time.
/// </summary>
public class HeadDrop : MonoBehaviour
{
	public bool m_drop;
	private bool m_exploded;
	[SerializeField] private GameObject m_explosionGameObject;

	void Update ()
	{
		if (m_drop) {
			if (transform.position.y < -2f) {
				transform.position = new Vector3 (transform.position.x, transform.position.y +
				                                 Time.deltaTime * 16f, transform.position.z);
			} else {
				if (!m_exploded) {
					m_exploded = true;
					Instantiate (m_explosionGameObject, transform.position, transform.rotation);
				}
				transform.position = new Vector3 (transform.position.x, -2f, transform.position.z);
			}
		}
	}
}
