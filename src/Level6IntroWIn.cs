/*
 * Ten seconds after the object starts, plays CameraOpen on CAmeraAnimationRoot, then activates
 * ENDLevel 3.2 s later, 13.2 s in total.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Level6IntroWIn : MonoBehaviour {
	public GameObject CAmeraAnimationRoot;
	public AnimationClip CameraOpen;
	public GameObject ENDLevel;
	
	public virtual void  Start (){
		StartCoroutine (Intro ());
	}
	public virtual IEnumerator Intro (){
		yield return new WaitForSeconds (10);
		CAmeraAnimationRoot.GetComponent<Animation> ().clip = CameraOpen;
		CAmeraAnimationRoot.GetComponent<Animation> ().Play ();
		// The 3.2 s wait comes before ENDLevel is shown. Activating an object runs Start on its
		// components the first time.
		yield return new WaitForSeconds (3.2f);
		ENDLevel.SetActive (true);
	}
	public virtual void  Main (){}
}
