/*
 * Three seconds after the object starts, destroys both Elis and this object, with Elis's Animator
 * enabled first so it plays until then.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class AlmaWelkL5 : MonoBehaviour {
		public GameObject Elis;
	public virtual void  Start (){
			Elis.GetComponent<Animator> ().enabled =true;
			StartCoroutine (DellElis ());						
	}
	/// <summary>
	/// Destroy is deferred to the end of the frame, so both calls run before this component goes
	/// away.
	/// </summary>
	public virtual IEnumerator  DellElis (){
		yield return new WaitForSeconds (3);
			Destroy (Elis);
			Destroy (gameObject);
	}
	public virtual void  Main (){}
}
