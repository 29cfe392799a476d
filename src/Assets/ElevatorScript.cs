using UnityEngine;

/// <summary>
/// Eases the platform toward a fixed height after a control toggles it, or once more than two
/// weight triggers report weight. The weight check sets the flag every frame, so a toggle cannot
/// clear it while that check holds.
/// </summary>
public class ElevatorScript : ControlHelper {

	public float raiseHeight = 10f;
	public float raiseSpeed = 1f;
	[SerializeField]private bool raised;
	private Vector3 raisedPosition;

	public static ElevatorScript currentElevator;
	
	void Awake()
	{
		currentElevator = this;
		raisedPosition = new Vector3(transform.position.x, raiseHeight, transform.position.z);
	}

	public void ToggleRaised() {
		raised = !raised;
	}

	public override void Active ()
	{
		ToggleRaised ();
	}
	
	// Update is called once per frame
	void Update () {
		//Selvittää onko kentällä valmiiksi painettu 3 painetta ja muuttaa nostamisen päälle.
		GameObject[] allPressures = GameObject.FindGameObjectsWithTag ("WeightTrigger");
		int counter = 0;
		for (int i = 0; i < allPressures.Length; i++) {
			if(allPressures[i].GetComponent < PressureCounterTrigger>().m_weighted) {
				counter++;
			}
		}
		// Three or more weighted triggers force raising; fewer leave the toggled state unchanged.
		if(counter > 2){
			raised = true;
		}

		// A cleared flag only stops the easing; nothing here moves the platform back down.
		if (raised == true) {
			 transform.position = Vector3.Lerp (transform.position, raisedPosition, Time.deltaTime * raiseSpeed);
		}
	}
}
