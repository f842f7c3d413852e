using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadDayDow : MonoBehaviour {

	public string LoadLevel = "";
	public virtual void Start () {
		StartCoroutine(Load());
	}
	public virtual IEnumerator Load (){
		// This waits 4 s before loading, and the fade is set only after the load finishes.
		yield return (new WaitForSeconds(4));
		AsyncOperation async = Application.LoadLevelAsync(LoadLevel);
		yield return async;
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
	}
}
