/*
 * Once the object starts, it shows SaveBatt, sets the static FadeInOut fade values, then after one
 * second destroys the player objects and loads the "LoadLevel7" scene.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class ENDLevel6Z : MonoBehaviour {
		public GameObject Player;
		public GameObject PlayerNGUI; 
		public GameObject SaveBatt;
	public virtual void Start (){
		StartCoroutine (Win ());				
	}
	public virtual IEnumerator Win (){
		SaveBatt.SetActive (true);
		// These are static fields on FadeInOut, so the values hold for every reader of that class
		// until something sets them again.
		FadeInOut.fadeDir =1; 
		FadeInOut.fadeSpeed = 0.6f; 
		yield return new WaitForSeconds (1);
		// Player and PlayerNGUI are destroyed before the scene load so neither is carried into the
		// next scene.
		Destroy (Player);
		Destroy (PlayerNGUI);
		Application.LoadLevel ("LoadLevel7");

	}
	public virtual void  Main (){}
}
