using UnityEngine;

public class PauseMenu : MonoBehaviour {

	public GUISkin guiSkin;
	private bool paused;

	int buttonWidth = 200;
	int buttonHeight = 50;
	int groupWidth = 200;
	int groupHeight = 170;
	
	void Start () {
		// timeScale is global and may still be 0 from a paused scene.
		Time.timeScale = 1;
	}
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
			paused = togglePause();
	}
	
	void OnGUI() {
		
		// if the game is paused, display the menu
		if (paused == true)  {
			
			// use our code skin
			GUI.skin = guiSkin;
			
			// draw the group
			GUI.BeginGroup(new Rect(Screen.width/2-groupWidth/2,Screen.height/2-groupHeight/2,groupWidth,groupHeight));
			
			// make the main menu button
			if (GUI.Button(new Rect(0,0,buttonWidth,buttonHeight),"Main Menu")) {
				// Unfreeze before leaving, since timeScale outlives the scene.
				Time.timeScale = 1;
				Application.LoadLevel("OMGTEST");
				}

			// make the restart game button
			if (GUI.Button(new Rect(0,buttonHeight+10,buttonWidth,buttonHeight),"Restart Game")) {
				Application.LoadLevel("TestBed");
				}

			// make the exit game button
			if (GUI.Button(new Rect(0,buttonHeight*2+20,buttonWidth,buttonHeight),"Exit Game")) {
				Application.Quit();
				}

			GUI.EndGroup();
			
			}
	}
	
	/// <summary>
	/// Pause state follows timeScale, not the paused flag. Only the "Player"-tagged controller is
	/// disabled, and that object must exist.
	/// </summary>
	bool togglePause() {
		
		// if the game is paused, display the menu
		if (Time.timeScale == 0) {
			GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>().enabled = true;
			Time.timeScale = 1;
			return false;
			}
		
		// otherwise freeze the game
		else {
			GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>().enabled = false;
			Time.timeScale = 0;
			return true;
			}
		}

}
