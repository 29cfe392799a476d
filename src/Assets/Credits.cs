using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the credits text centred on screen, then loads the "OMGTEST" scene after ten seconds.
/// </summary>
public class Credits : MonoBehaviour
{
	
	private string credits = "Game Credits" +
		"\n\nProgrammers:" +
			"\nAlex Stone" +
				"\nBen Hollow" +
					"\nChris Vale" +
					"\n \nGraphic Designers:" +
					"\nDana Frost" +
						"\nEli Brook" +
							"\nFinn Marsh" +
								"\n\nSound Creator:" +
								"\nGus Reed" +
								"\n\nLevel Designer:\n HannaLind";
	// Use this for initialization
	void Start ()
	{
		StartCoroutine ("WaitTime");
	}

	IEnumerator WaitTime()
	{
		yield return new WaitForSeconds (10f);
		Application.LoadLevel ("OMGTEST");
	}

	void OnGUI()
	{

		GUILayout.BeginArea(new Rect((Screen.width / 2) - 110, (Screen.height / 2) - 100, 220, 500));
		// Writing the return value back keeps any text typed into the box; 200 is the length limit
		// passed to the field.
		credits = GUILayout.TextArea(credits, 200);
		GUILayout.EndArea();
	}
}
