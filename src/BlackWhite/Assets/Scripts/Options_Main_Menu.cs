/*
 * Draws an options panel on every OnGUI pass with a volume slider from 0 to 10. Its back button
 * rotates the camera and re-enables MainMenu in place of this component.
 */
using UnityEngine;

public class Options_Main_Menu : MonoBehaviour
{
		public GUISkin guiSkin;
		float hSliderValue = 5.0f;
		public int layoutWidth = 250;
		public int layoutHeight = 200;

	void OnGUI()
	{
		GUI.skin = guiSkin;
		GUILayout.BeginArea(new Rect(Screen.width/2-layoutWidth/2, Screen.height/2-layoutHeight/2, 220, 200));
		GUI.Box(new Rect(0,0, 220, 200), string.Empty);
		GUILayout.Box("Options Menu");
		GUILayout.Box("         ");
		GUILayout.Box("Volume");
		hSliderValue = GUILayout.HorizontalSlider(hSliderValue, 0.0f, 10.0f);
		GUILayout.Box("         ");

		if(GUI.Button(new Rect(10,100,200,50), "Back To Menu"))
		{
			CameraRotation.currentRotation.CameraRot ();
			gameObject.GetComponent<MainMenu>().enabled = true;
			gameObject.GetComponent<Options_Main_Menu>().enabled = false;
			Debug.Log("OMG DIS IS DA OPTIONS!! :D");
		}

		GUILayout.EndArea();
		// Applies the slider to the global listener volume on every pass, mapping 0 to 10 onto 0
		// to 1, so the default of 5 gives 0.5.
		AudioListener.volume = hSliderValue / 10.0f;


	}



	
}
