using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadDayDow : MonoBehaviour {

	public string LoadLevel = "";
	public virtual void Start () {
		StartCoroutine(Load());
	}
	public virtual IEnumerator Load (){
		// This waits 4 s before loading, and the fade is set while the load runs.
		yield return (new WaitForSeconds(4));
		AsyncOperation async = Application.LoadLevelAsync(LoadLevel);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		yield return async;
	}
}
