/*
 * Plays a timed intro. On start it hides the VR camera and the pause object and turns off the
 * three cameras the player uses. The intro coroutine then waits 17.5 s, sets the fade direction to
 * 1, and after another 0.2 s swaps the intro objects for the gameplay ones and turns the cameras
 * back on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StartLevel6 : MonoBehaviour {

	public GameObject CamIntro;
	public Camera PlayerCamera;
	public Camera PlayerCameraWeapon;
	public Camera NGUICamera;
	public GameObject Max;
	public GameObject TargetM1;
	public GameObject Pause;
	public GameObject Glava;
	public GameObject CameraVR;
	public virtual void Start () {
		CameraVR.SetActive(false);
		Pause.SetActive (false);
		PlayerCamera.GetComponent<Camera>().enabled = false;
		NGUICamera.GetComponent<Camera>().enabled = false;
		PlayerCameraWeapon.GetComponent<Camera>().enabled = false;
		StartCoroutine(intro());
	}
	public virtual IEnumerator intro (){
		yield return (new WaitForSeconds(17.5f));
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.9f;
		yield return (new WaitForSeconds(0.2f));
		Max.SetActive (false);
		CamIntro.SetActive (false);
		Pause.SetActive (true);
		CameraVR.SetActive(true);
		TargetM1.SetActive (true);
		// Turning the fade back to -1 here follows the swap, which happens 17.7 s after start;
		// Glava then appears at 19.7 s.
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.5f;
		PlayerCamera.GetComponent<Camera>().enabled = true;
		NGUICamera.GetComponent<Camera>().enabled = true;
		PlayerCameraWeapon.GetComponent<Camera>().enabled = true;
		yield return (new WaitForSeconds(2));
		Glava.SetActive (true);
	}
}
