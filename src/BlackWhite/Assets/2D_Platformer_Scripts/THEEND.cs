/*
 * When either player enters, sets m_whiteDraw on the PlayerController of the Player-tagged object.
 */
using UnityEngine;

public class THEEND : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.tag == "Player2" || col.tag == "Player")
		{
			GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerController>().m_whiteDraw = true;
		}
	}
}
