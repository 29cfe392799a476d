/*
 * When either player enters, sets m_moveToPlayer on the Player-tagged object's PlayerController,
 * whichever player touched the trigger.
 */
using UnityEngine;

public class TriggerFriend : MonoBehaviour {

		[SerializeField]
		int m_doorToDestroy;
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.tag == "Player2" || col.tag == "Player")
		{
			GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerController>().m_moveToPlayer = true;
		}
	}
}
