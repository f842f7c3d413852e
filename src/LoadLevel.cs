/*
 * Two seconds after start, loads the scene named by pb asynchronously, and sets the static
 * FadeInOut direction to 1 and speed to 0.5 while it loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadLevel : MonoBehaviour {

	public string pb = "";
	public virtual void Start () {
		StartCoroutine(Load());
	}
	public virtual IEnumerator Load (){
		yield return (new WaitForSeconds(2));
		AsyncOperation async = Application.LoadLevelAsync(pb);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		yield return async;
	}
}
