/*
 * A door that takes its own object out of the scene when PlayMe is called.
 */
using UnityEngine;

public class DoorController : MonoBehaviour
{
	public int m_doorIndex;

	public void PlayMe ()
	{
		Destroy (gameObject);
	}
}
