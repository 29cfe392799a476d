/*
 * Acts as a one-shot trigger on player contact. It can tell the StatueDrop object's HeadDrop to
 * drop, then rotates the camera and destroys itself.
 */
using UnityEngine;

public class TriggerScript : MonoBehaviour 
{
		[SerializeField]
		bool m_drop;

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.tag == "Player2" || col.tag == "Player")
		{	if(m_drop)
			GameObject.FindGameObjectWithTag ("StatueDrop").GetComponent<HeadDrop>().m_drop = true;

			CameraRotation.currentRotation.CameraRot ();
			Destroy (gameObject);
		}
	}
}
