using UnityEngine;
using System.Collections;

[System.Serializable]
public class DeadLevelE : MonoBehaviour {

	public string LoadLevel = "";
	public virtual void Start () {
		StartCoroutine(Load());
	}
	public virtual IEnumerator Load (){
		yield return (new WaitForSeconds(2));
		AsyncOperation async = Application.LoadLevelAsync(LoadLevel);
		// The fade is set while the load runs: this object goes with the old scene.
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		yield return async;
	}
}
