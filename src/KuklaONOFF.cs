/*
 * When run as a coroutine, swaps Kukla1 for Kukla2 after half a second and then, one second later,
 * switches LampaON off and LampaOFF on.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class KuklaONOFF : MonoBehaviour {
		public GameObject Kukla1;
		public GameObject Kukla2;
		public GameObject LampaON;
		public GameObject LampaOFF;

		/// <summary>
		/// This is an iterator, so its body runs only when it is started with StartCoroutine.
		/// </summary>
		public virtual IEnumerator  Kukla (){
				yield return new WaitForSeconds (0.5f);
				Kukla1.SetActive (false);
				Kukla2.SetActive (true);
		yield return new WaitForSeconds (1);
		LampaON.SetActive (false);
		LampaOFF.SetActive (true);
	}
	public virtual void  Main (){}
}
