/*
 * Once the object starts, switches two lamps off one after the other: lamp 1 at 0.5 s and lamp 2
 * at 2 s.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class LampL5 : MonoBehaviour {
	public GameObject L1ON; 
	public GameObject L1OFF;
	public GameObject L2ON; 
	public GameObject L2OFF;


	public virtual void  Start (){
		StartCoroutine (Lamp ());
	}
	public virtual IEnumerator  Lamp (){
		yield return new WaitForSeconds (0.5f);
		L1ON.SetActive (false);
		L1OFF.SetActive (true);
		// This wait counts from lamp 1's switch, so lamp 2 changes 1.5 s after it, at 2 s in
		// total.
		yield return new WaitForSeconds (1.5f);
		L2ON.SetActive (false);
		L2OFF.SetActive (true);
	}
	public virtual void  Main (){}
}
