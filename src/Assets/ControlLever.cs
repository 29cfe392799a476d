using UnityEngine;

/// <summary>
/// Each use fires Active, then alternates Off and On, starting with Off.
/// </summary>
public class ControlLever : ControlBase {

	private bool m_stage;
	public override void OnActive ()
	{
		m_control.Active ();
		if (m_stage) {
			m_control.On ();
		} else {
			m_control.Off();
		}

		m_stage = !m_stage;
	}
}
