/*
 * Draws the main menu on every OnGUI pass: a logo above three buttons that load the TestBed scene,
 * open options or quit. Options rotates the camera and swaps which of the two menu components on
 * this object is enabled, so only one menu draws at a time.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
		public Texture LOGO;
		public GUISkin guiSkin;
		public int buttonWidth = 200;
		public int buttonHeight = 50;
		public int groupWidth = 250;
		public int groupHeight = 200;

	void OnGUI()
	{
		GUI.skin = guiSkin;
		// The logo is 450 wide and offset by 225, so it sits centred horizontally 50 pixels from
		// the top.
		GUI.DrawTexture(new Rect (Screen.width/2-225,50,450,200), LOGO, ScaleMode.StretchToFill, true, 10f);

		// Centring uses groupWidth and groupHeight, but the group's own size stays fixed at 220 by
		// 200.
		GUI.BeginGroup(new Rect(Screen.width/2-groupWidth/2, Screen.height/2-groupHeight/2, 220, 200));
		GUI.Box(new Rect(0,0,210,195), "Game Menu");
		if(GUI.Button(new Rect(5,20,buttonWidth,buttonHeight), "Start Game"))
		{
			Application.LoadLevel("TestBed");
			Debug.Log("OMG DIS IS THA GAME!");
		}
		if(GUI.Button(new Rect(5,80,buttonWidth,buttonHeight), "Options"))
		{
			CameraRotation.currentRotation.CameraRot ();
			gameObject.GetComponent<MainMenu>().enabled = false;
			gameObject.GetComponent<Options_Main_Menu>().enabled = true;
			Debug.Log("OMG DIS IS DA OPTIONS!! :D");
		}
		if(GUI.Button(new Rect(5,140,buttonWidth,buttonHeight), "Exit Game"))
		{
			Application.Quit();
			Debug.Log("OMG YOU DID NOT PRESSED >:((");
		}
		GUI.EndGroup();


	}



	
}
