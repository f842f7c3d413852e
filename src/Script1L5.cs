/*
 * When qest is called, hides KartinaStart and shows KartinaEND.
 */
using UnityEngine;
[System.Serializable]
public class Script1L5 : MonoBehaviour {
	public GameObject KartinaStart;
	public GameObject KartinaEND;

	public virtual void qest (){
		KartinaStart.SetActive (false);
		KartinaEND.SetActive (true);
	}
	public virtual void  Main (){}
}
