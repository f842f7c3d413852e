/*
 * Ends a scene on a timer: 2 s after start it plays touchSound1, 3.5 s later it turns off the
 * player camera, and 5 s after that it loads the LoadLevel scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TheEND : MonoBehaviour {

	public string LoadLevel = "";
	public AudioClip touchSound1;
	public AudioSource Sound;
	public Camera PlayerCamera;
	public virtual void Start () {
		StartCoroutine(Load());
	}
	public virtual IEnumerator Load (){
			yield return (new WaitForSeconds(2));
			Sound.GetComponent<AudioSource>().Stop();
			// PlayClipAtPoint plays from its own temporary source, so the Stop call above does not
			// cut this clip off.
			AudioSource.PlayClipAtPoint(touchSound1, Sound.transform.position, 1.0f);    
			yield return (new WaitForSeconds(3.5f));
			PlayerCamera.GetComponent<Camera>().enabled = false;
			yield return (new WaitForSeconds(5));
			AsyncOperation async = Application.LoadLevelAsync(LoadLevel);
			yield return async;
	}
}
