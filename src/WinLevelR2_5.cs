/*
 * On start, finds the objects tagged "Player" and "NGUI", sets the static FadeInOut values, then
 * after three seconds destroys both and loads the "LoadLevel6" scene.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class WinLevelR2_5 : MonoBehaviour {
	public GameObject Player;
	public GameObject NGUI;
	public virtual void Start (){
		// If no object carries the tag, FindWithTag returns null and reading .gameObject throws,
		// so Dead is never started.
		Player = GameObject.FindWithTag ("Player").gameObject;
		NGUI = GameObject.FindWithTag ("NGUI").gameObject;
		StartCoroutine (Dead ());				
	}
	public virtual IEnumerator Dead (){
		// The fade speed here is 0.5, against 0.6 in ENDLevel6Z, with a three-second wait before
		// the scene changes.
		FadeInOut.fadeDir =1;
		FadeInOut.fadeSpeed = 0.5f;
		yield return new WaitForSeconds (3);
		Destroy (Player);
		Destroy (NGUI); 
		Application.LoadLevel ("LoadLevel6");
	}
	public virtual void  Main (){}
}
