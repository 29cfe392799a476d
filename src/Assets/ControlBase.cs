using UnityEngine;

/// <summary>
/// Remembers the last trigger area any collider stayed in. The static Active call forwards to that
/// area, which fires its ControlHelper only while it is still occupied.
/// </summary>
public class ControlBase : MonoBehaviour {
	private static ControlBase currentControl;
	[SerializeField] protected ControlHelper m_control;
	[SerializeField] protected bool m_isActiveArea;
	//Called active
	public static void Active()
	{
		if (currentControl != null) {
			currentControl.DoActive();
		}
	}

	public void DoActive()
	{
		if (m_isActiveArea) {
			if (currentControl != null) {
				OnActive ();

			}
		}
	}
	public virtual void OnActive()
	{
		m_control.Active ();
	}

	private void OnTriggerStay2D(Collider2D col)
	{
		currentControl = this;
		m_isActiveArea = true;
	}

	private void OnTriggerExit2D(Collider2D col)
	{
		m_isActiveArea = false; 
	}


}
