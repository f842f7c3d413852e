/*
 * Once the object starts, plays TextOpen, shows TextLebel1 for five seconds, then hides it and
 * plays TextClose.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class KeyInfoL5 : MonoBehaviour {
	public GameObject TextLebel1;
	public AnimationClip TextOpen;
	public AnimationClip TextClose;
	public GameObject TextAnimationRoot;
	

	public virtual void  Start (){
		StartCoroutine (ShowLabel ());
	}
	public virtual IEnumerator  ShowLabel (){
		TextAnimationRoot.GetComponent<Animation> ().clip = TextOpen;
		TextAnimationRoot.GetComponent<Animation> ().Play ();
		// The label appears in the same frame the open clip starts, with no wait for the clip.
		TextLebel1.SetActive (true);
		yield return new WaitForSeconds (5);
		TextLebel1.SetActive (false);
		// Assigning clip before Play makes the Animation component play TextClose instead of the
		// last clip.
		TextAnimationRoot.GetComponent<Animation> ().clip = TextClose;
		TextAnimationRoot.GetComponent<Animation> ().Play ();
	}
	public virtual void  Main (){}
}
