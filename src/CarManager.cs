/*
 * Lets the player cycle control among the cars in DynamicCarsList and toggle a handbrake on the
 * chosen one. Start stores the shared instance and, after a half-second coroutine, selects the
 * first car through OnCarSwitchClickedForward, then stores the list count in the static
 * carCountForSuccess. Each switch freezes every child tagged "Player" under the chosen car's
 * parent (controller off, kinematic, CollisionCount off), then re-enables the controller and
 * CollisionCount on the chosen car and hands it to CameraController. The handbrake buttons flip
 * Rigidbody.isKinematic and swap which of the two button objects is visible.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarManager : MonoBehaviour
{
    public static CarManager CarManagerInstance = null;
	public GameObject playerCar;
	public ParkingManager tManager;
	public GameObject HandBrakeUp;
	public GameObject HandBrakeDown;

		//camera
		public Transform [] crane_subcams;
		int caminc = 0;
	    //
        public List<GameObject> DynamicCarsList ;
		/// <summary>
		/// Starts at -1 so the first forward switch lands on index 0.
		/// </summary>
		int carCount=-1;
		public static int carCountForSuccess;

        void Start()
        {
            CarManagerInstance = this;
		caminc = 0;
		carCount = -1;
		StartCoroutine (FirstCar ());
        }

	IEnumerator FirstCar(){
		yield return new WaitForSeconds (0.5f);
		OnCarSwitchClickedForward();
		// Read after the first switch; OnCarHandBrakeUpClicked compares ParkingManager.car against
		// it.
		carCountForSuccess = DynamicCarsList.Count;
	}

        void Update()
        {
            
        }
        public void OnCarHandBrakeUpClicked()
        {
		// Once ParkingManager.car reaches the number of cars, every Player-tagged object under the
		// current car's parent is deactivated, including objects already inactive, since
		// GetComponentsInChildren is called with true.
		if (ParkingManager.car==carCountForSuccess) {
			Transform[] ts = CarManagerInstance.playerCar.transform.parent.gameObject.GetComponentsInChildren<Transform>(true);
			foreach (Transform child in ts) {
				if (child.gameObject.tag == "Player") {
					child.gameObject.SetActive (false);
				}
			}
		} 
		GameObject.Find ("SwitchCar").GetComponent<AudioSource> ().Play ();
		// Before a car has been set, a tap plays only the sound.
		if (playerCar != null) {
			playerCar.GetComponent<Rigidbody>().isKinematic=true;
			HandBrakeUp.SetActive(false);
			HandBrakeDown.SetActive(true);
		}
    }
        public void OnCarHandBrakeDownClicked()
        {
		GameObject.Find("SwitchCar").GetComponent<AudioSource>().Play();
		if (playerCar != null) {
			playerCar.GetComponent<Rigidbody>().isKinematic=false;
			HandBrakeDown.SetActive(false);
			HandBrakeUp.SetActive(true);
		}
        }
        public void OnCarSwitchClickedForward()
        {
		GameObject.Find ("SwitchCar").GetComponent<AudioSource> ().Play ();
		carCount++;
		// Wraps past the last car, e.g. with three cars the index goes 2, 3, and is reset to 0.
		if (carCount==DynamicCarsList.Count)
		{
			carCount=0;
		}
		// Any switch clears the finish flag and forces the main camera back on, matching the state
		// switchcams expects.
		ParkingManager.isFinish = false;
			CameraController.CameraControllerInstance.mainCam.SetActive (true);
		CameraController.CameraControllerInstance.topCamera.SetActive (false);
		 Transform[] ts = DynamicCarsList[carCount].transform.parent.gameObject.GetComponentsInChildren<Transform>(true);
		foreach (Transform child in ts) {
			if (child.gameObject.tag == "Player") {
				print (child.name);
				child.GetComponent<RCC_CarControllerV3> ().enabled = false;
				child.GetComponent<Rigidbody> ().isKinematic = true;
				child.GetComponent<CollisionCount> ().enabled = false;
			}
		}
		DynamicCarsList [carCount].transform.GetComponent<RCC_CarControllerV3> ().enabled = true;
		// If the chosen car is one of the tagged children, the loop left it kinematic, so the
		// brake starts engaged and OnCarHandBrakeDownClicked is what lets it move.
		HandBrakeUp.SetActive (false);
		HandBrakeDown.SetActive (true);
		playerCar = DynamicCarsList [carCount].transform.gameObject;
		playerCar.GetComponent<CollisionCount> ().enabled = true;
		GameObject.FindWithTag ("GameController").GetComponent <CameraController> ().getcurrent_cams (playerCar);
        }
        public void OnCarSwitchClickedBackward()
        {
		GameObject.Find ("SwitchCar").GetComponent<AudioSource> ().Play ();
		carCount--;
		// Wraps below zero, e.g. with three cars index 0 goes to -1 and then to 2.
		if (carCount<0)
		{
			carCount=DynamicCarsList.Count-1;
		}
		ParkingManager.isFinish = false;
		CameraController.CameraControllerInstance.mainCam.SetActive (true);
		CameraController.CameraControllerInstance.topCamera.SetActive (false);
		Transform[] ts = DynamicCarsList[carCount].transform.parent.gameObject.GetComponentsInChildren<Transform>(true);
		foreach (Transform child in ts) {
			if (child.gameObject.tag == "Player") {
				child.GetComponent<RCC_CarControllerV3> ().enabled = false;
				child.GetComponent<Rigidbody> ().isKinematic = true;
				child.GetComponent<CollisionCount> ().enabled = false;
			}
		}
		DynamicCarsList [carCount].transform.GetComponent<RCC_CarControllerV3> ().enabled = true;
		HandBrakeUp.SetActive (false);
		HandBrakeDown.SetActive (true);
		playerCar = DynamicCarsList [carCount].transform.gameObject;
		playerCar.GetComponent<CollisionCount> ().enabled = true;
		GameObject.FindWithTag ("GameController").GetComponent <CameraController> ().getcurrent_cams (playerCar);
        }
    }
