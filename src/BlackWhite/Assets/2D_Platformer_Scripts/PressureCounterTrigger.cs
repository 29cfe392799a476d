/*
 * Flags whether an object tagged Movable is inside this trigger: entering sets m_weighted and
 * leaving clears it.
 */
using UnityEngine;

public class PressureCounterTrigger : MonoBehaviour {
	
		public bool m_weighted;
	
		[SerializeField]
		int m_triggerIndex;
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.tag == "Movable")
		{
			m_weighted = true;
		}
	}

	void OnTriggerExit2D(Collider2D col)
	{
		if(col.tag == "Movable")
		{
			m_weighted = false;
		}
	}
}
