/*
 * When the czygyro preference is non-zero, drives the camera's rotation from the device gyroscope.
 * Start puts two new parent objects above the camera and fixes the inner one's orientation, so
 * that Update can write the gyroscope attitude straight into the camera's local rotation.
 * Czysmierc polls the umarl preference every two seconds and clears sprawdzajzycie once it reads
 * 1. After that, Update stops rotating the camera and it keeps its last rotation.
 */
using UnityEngine;
using System.Collections;

public class GyroCam : MonoBehaviour {
	
	private bool gyroBool;
	private Gyroscope gyro;
	private Quaternion rotFix;
	private bool czygyro;
	private bool sprawdzajzycie;
	
	// Use this for initialization
	public void Start () {
		// GetInt returns 0 for a missing key, so the gyro camera stays off until this preference
		// holds any non-zero value.
		if (PlayerPrefs.GetInt ("czygyro") == 0) {
			czygyro = false;
		}
		else {
			czygyro = true;
		}
		
		if (czygyro) {
			
			sprawdzajzycie = true;
			StartCoroutine (Czysmierc ());
			// Reset here so that a 1 left over from earlier does not end the polling on its first
			// check.
			PlayerPrefs.SetInt ("umarl", 0);
			
			// The new parents start at the camera's position and the grandparent takes the
			// camera's old parent, so the camera keeps its world position while its local rotation
			// becomes relative to GyroCamParent.
			Transform oldParent = transform.parent;
			GameObject cameraParent = new GameObject("GyroCamParent");
			cameraParent.transform.position = transform.position;
			transform.parent = cameraParent.transform;
			GameObject cameraGrandParent = new GameObject("GyroCamGrandParent");
			cameraGrandParent.transform.position = transform.position;
			cameraParent.transform.parent = cameraGrandParent.transform;
			cameraGrandParent.transform.parent = oldParent;
			
			gyroBool = SystemInfo.supportsGyroscope;
			
			if (gyroBool) {
				gyro = Input.gyro;
				gyro.enabled = true;
				
				
				
				if (Screen.orientation == ScreenOrientation.LandscapeLeft) {
					cameraParent.transform.eulerAngles = new Vector3(90, 180, 0);
				}
				else if (Screen.orientation == ScreenOrientation.Portrait) {
					cameraParent.transform.eulerAngles = new Vector3(90, 180, 0);
				}
				else if (Screen.orientation == ScreenOrientation.LandscapeRight) {
					cameraParent.transform.eulerAngles = new Vector3(90, 180, 0);
				}
				else if (Screen.orientation == ScreenOrientation.PortraitUpsideDown) {
					cameraParent.transform.eulerAngles = new Vector3(90, 180, 0);
				}
				else {
					cameraParent.transform.eulerAngles = new Vector3(90, 180, 0);
				}
				
				
				
				// The quaternion (0, 0, 1, 0) is a 180-degree turn about Z, applied after the
				// attitude in Update.
				if (Screen.orientation == ScreenOrientation.LandscapeLeft) {
					rotFix = new Quaternion(0, 0, 1, 0);
				}
				else if (Screen.orientation == ScreenOrientation.Portrait) {
					rotFix = new Quaternion(0, 0, 1, 0);
				}
				else if (Screen.orientation == ScreenOrientation.LandscapeRight) {
					rotFix = new Quaternion(0, 0, 1, 0);
				}
				else if (Screen.orientation == ScreenOrientation.PortraitUpsideDown) {
					rotFix = new Quaternion(0, 0, 1, 0);
				}
				else {
					rotFix = new Quaternion(0, 0, 1, 0);
				}
			}
		}
	}
	
	IEnumerator Czysmierc() {
		
		while (sprawdzajzycie == true) {
			
			yield return new WaitForSeconds (2);
			if (PlayerPrefs.GetInt ("umarl") == 1) {
				sprawdzajzycie = false;
			}
			
		}

	}
	
	// Update is called once per frame
	public void Update () {
	
		if (czygyro) {
			// Checking gyroBool matters because gyro is only assigned when the device reports a
			// gyroscope.
			if ((sprawdzajzycie != false) && (gyroBool) && (gameObject.camera.enabled == true)) {
				
				Quaternion gyroC = new Quaternion(gyro.attitude.x, gyro.attitude.y, gyro.attitude.z, gyro.attitude.w);
				
				transform.localRotation = gyroC * rotFix;
			}
		}
	}
}
