/*
 * When a Movable or Droppable object enters, this opens every Door-tagged object whose
 * DoorController index matches m_doorToDestroy. It also sets m_canMove on each StopTrigger that
 * has that same index.
 */
using UnityEngine;

public class PressurePlateController : MonoBehaviour 
{
		[SerializeField]
		int m_doorToDestroy;

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Movable" || other.tag == "Droppable")
		{
			GameObject[] doors = GameObject.FindGameObjectsWithTag ("Door");

			for (int i = 0; i < doors.Length;i++)
			{
				if(doors[i].GetComponent<DoorController>() != null && doors[i].GetComponent<DoorController> ().m_doorIndex == m_doorToDestroy)
				{
					doors[i].GetComponent<DoorController> ().PlayMe ();
				}
			}

			GameObject[] stopTriggers = GameObject.FindGameObjectsWithTag ("StopTrigger");
			
			for (int j = 0; j < stopTriggers.Length;j++)
			{
				// Unlike the door loop, this loop does not null-check the component, so every
				// StopTrigger-tagged object must carry a StopTrigger.
				if(stopTriggers[j].GetComponent<StopTrigger>().m_triggerIndex == m_doorToDestroy)
				{
					stopTriggers[j].GetComponent<StopTrigger>().m_canMove = true;
				}
			}
		}
	}
}
