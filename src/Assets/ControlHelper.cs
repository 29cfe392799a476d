using UnityEngine;

/// <summary>
/// Base class whose empty hooks let switches override how they react.
/// </summary>
public class ControlHelper : MonoBehaviour {
	//For Inherition
	public virtual void Active(){}
	public virtual void On (){}
	public virtual void Off(){}
}
