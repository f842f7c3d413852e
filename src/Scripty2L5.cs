/*
 * When started as a coroutine, qest hides CubeQest and DoorClose at once. Half a second later it
 * replaces KartinaEND with KartinaGorit.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Scripty2L5 : MonoBehaviour {
		public GameObject DoorClose;
		public GameObject CubeQest; 
		public GameObject KartinaEND;
		public GameObject KartinaGorit;
	/// <summary>
	/// Called as a plain method, this only creates the iterator and none of the steps run.
	/// </summary>
	public virtual IEnumerator qest (){
				CubeQest.SetActive (false);
				DoorClose.SetActive (false);
				yield return new WaitForSeconds (0.5f);
				KartinaEND.SetActive (false);
				KartinaGorit.SetActive (true);

	}
	public virtual void  Main (){}
}
