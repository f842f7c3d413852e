/*
 * On start, loads the scene named by LoadLevel asynchronously with no delay, and sets the static
 * FadeInOut direction to 1 and speed to 0.5 while it loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadDeltaTime : MonoBehaviour {

	public string LoadLevel = "";
	public virtual void Start () {
		StartCoroutine(Load());
	}
	public virtual IEnumerator Load (){
		AsyncOperation async = Application.LoadLevelAsync(LoadLevel);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		yield return async;
	}
}
