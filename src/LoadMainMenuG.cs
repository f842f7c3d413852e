/*
 * Two seconds after start, loads the MainMenu scene asynchronously, and sets the FadeInOut
 * direction to 1 and speed to 0.5 during the load.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadMainMenuG : MonoBehaviour {

	public virtual void Start () {
		StartCoroutine(Load());
	}
	public virtual IEnumerator Load (){
		yield return (new WaitForSeconds(2));
		AsyncOperation async = Application.LoadLevelAsync("MainMenu");
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		yield return async;
	}
}
