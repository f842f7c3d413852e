/*
 * Activates the Nadpis and Touch objects together, 2.6 seconds after this component starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PauseDeadL : MonoBehaviour {

	public GameObject Nadpis;
	public GameObject Touch;
	public virtual void Start () {
		StartCoroutine(ShowCaption());
	}
	public virtual IEnumerator ShowCaption (){
		yield return (new WaitForSeconds(2.6f));
		Nadpis.SetActive (true);
		Touch.SetActive (true);
	}
}
