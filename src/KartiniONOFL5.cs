/*
 * When Picap is called, hides Picap1 and switches the shown object from CartinaOFF to CartinaON.
 */
using UnityEngine;

[System.Serializable]
public class KartiniONOFL5 : MonoBehaviour {
	public GameObject CartinaOFF;
	public GameObject CartinaON; 
	public GameObject Picap1;
	public virtual void Picap (){
		Picap1.SetActive (false);
		CartinaOFF.SetActive (false);
		CartinaON.SetActive (true);

		
	}
	public virtual void  Main (){}
}
