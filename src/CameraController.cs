/*
 * Shares one instance through a static field and switches between a top-down camera object and the
 * main camera, whose SmoothFollow is pointed at one of four anchors found under the current player
 * car. getcurrent_cams has to run before switchcams, because it fills crane_subcams slots 0 to 3
 * and moves straight to the front anchor. switchcams then steps caminc through 1 to 4, moving
 * through the top, back, follow and front anchors in that order.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
	public GameObject playerCar;
	public GameObject topCamera;
	public GameObject mainCam;
	public static CameraController CameraControllerInstance;
	public Transform[] crane_subcams;
	/// <summary>
	/// Position in the switchcams cycle; 0 only before the first switch, so the first press gives
	/// the top anchor.
	/// </summary>
	int caminc = 0;

	void Start ()
	{
		caminc = 0;
		CameraControllerInstance = this;
	}

	void Update ()
	{
	
	}

	public void getcurrent_cams (GameObject setplayer)
	{
		playerCar = setplayer;
		// The array is written by index, not resized, so it must already hold at least four
		// elements; the child names must match exactly or Find returns null.
		crane_subcams [1] = playerCar.transform.Find ("FrontCamera (1)").transform;
		GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow> ().CameraSwitch (crane_subcams [1], 0.3f, 0.25f);
		crane_subcams [0] = playerCar.transform.Find ("FollowCamera (1)").transform;
		crane_subcams [2] = playerCar.transform.Find ("TopCamera (1)").transform;
		crane_subcams [3] = playerCar.transform.Find ("BackCamera (1)").transform;
	}

	public void topCameraFun ()
	{
		GameObject.Find ("SwitchCar").GetComponent<AudioSource> ().Play ();
		topCamera.SetActive (true);
		mainCam.SetActive (false);
	}

	public void switchcams ()
	{
		GameObject.Find ("SwitchCar").GetComponent<AudioSource> ().Play ();
		topCamera.SetActive (false);
		mainCam.SetActive (true);
		// Only false if a parent of mainCam is inactive, in which case no anchor change happens.
		if (mainCam.activeInHierarchy) {
			caminc++;
			// Wraps after the fourth view, e.g. caminc 4 becomes 5, is reset to 1, and selects the
			// top anchor again.
			if (caminc == 5) {
				caminc = 1;
			}
			if (caminc == 1) {
				GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow> ().CameraSwitch (crane_subcams [2], 9f, 7f);
			}
			if (caminc == 2) {
				GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow> ().CameraSwitch (crane_subcams [3], 8f, 5f);
			}
			if (caminc == 3) {
				GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow> ().CameraSwitch (crane_subcams [0], 3f, 1f);
			}
			if (caminc == 4) {
				GameObject.FindWithTag ("MainCamera").GetComponent <SmoothFollow> ().CameraSwitch (crane_subcams [1], 0.3f, 0.25f);
			}
				
		}
	}
}
