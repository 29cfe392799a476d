using UnityEngine;

/// <summary>
/// Holds the static flag for which player is in control, flips it with a matching music change, and
/// eases the camera's roll toward 0 or 180 degrees.
/// </summary>
public class CameraRotation : MonoBehaviour {

	public static CameraRotation currentRotation;
	public float speed = 1f;
	private Vector3 player2Rotation = new Vector3 (0,0,180);
	private Vector3 player1Rotation = new Vector3 (0,0,0);
	public static bool WhichCam = true;
	void Awake(){
		// A static value outlives scene loads, so it is reset here to start each level with the
		// first player.
		WhichCam = true;
		currentRotation = this;
	}
	
	public void CameraRot() {
		WhichCam = !WhichCam;
		if (GameObject.FindGameObjectWithTag ("Player")) {
			if (WhichCam) {
				GetComponent<CameraController> ().ChangeAudio (0);
			} else {
				GetComponent<CameraController> ().ChangeAudio (1);
			}
		}
	}
	void Update()
	{
		if (WhichCam == false) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler (player2Rotation), speed * Time.deltaTime);
		}
		if (WhichCam == true) {
			transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler (player1Rotation), speed * Time.deltaTime);
		}
	}
}
