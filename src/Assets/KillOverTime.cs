using UnityEngine;
using System.Collections;

/// <summary>
/// Destroys its own object m_time seconds after Start, through a coroutine started by name.
/// </summary>
public class KillOverTime : MonoBehaviour
{
	[SerializeField] private float m_time;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine ("WaitTime");
	}
	
	private IEnumerator WaitTime ()
	{
		yield return new WaitForSeconds (m_time);
		Destroy (gameObject);
	}
}
