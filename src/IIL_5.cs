/*
 * When Picap is called, hides ElectoFlic, QestElectric and DoorBloc and shows TargetM.
 */
using UnityEngine;
[System.Serializable]
public class IIL_5 : MonoBehaviour {
	public GameObject QestElectric;
	public GameObject DoorBloc; 
	public GameObject TargetM;
	public GameObject ElectoFlic;

	public virtual void Picap (){
		ElectoFlic.SetActive (false);
		QestElectric.SetActive (false);
		DoorBloc.SetActive (false);
		TargetM.SetActive (true);
		}
	public virtual void  Main (){}
}
