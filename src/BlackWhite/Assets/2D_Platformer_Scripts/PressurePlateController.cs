using UnityEngine;

public class PressurePlateController : MonoBehaviour 
{
		[SerializeField]
		int m_doorToDestroy;

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Movable" || other.tag == "Droppable")
		{
			GameObject[] temps = GameObject.FindGameObjectsWithTag ("Door");

			for (int i = 0; i < temps.Length;i++)
			{
				if(temps[i].GetComponent<DoorController>() != null && temps[i].GetComponent<DoorController> ().m_doorIndex == m_doorToDestroy)
				{
					temps[i].GetComponent<DoorController> ().PlayMe ();
				}
			}

			GameObject[] trigs = GameObject.FindGameObjectsWithTag ("StopTrigger");
			
			for (int j = 0; j < trigs.Length;j++)
			{
				if(trigs[j].GetComponent<StopTrigger>().m_triggerIndex == m_doorToDestroy)
				{
					trigs[j].GetComponent<StopTrigger>().m_canMove = true;
				}
			}
		}
	}
}
