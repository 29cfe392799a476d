using UnityEngine;

/// <summary>
/// When either player enters, spawns the prefab at this trigger's pose and destroys the trigger, so
/// it fires once.
/// </summary>
public class CreateObjectTrigger : MonoBehaviour
{
	[SerializeField] private GameObject m_objectToCreate;

	private void OnTriggerEnter2D (Collider2D col)
	{
		if (col.tag == "Player2" || col.tag == "Player") {
			Instantiate (m_objectToCreate, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}
}
