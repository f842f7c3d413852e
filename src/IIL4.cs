/*
 * Once the object starts, plays a timed run of nine text objects inside an opening and closing
 * animation, and keeps Pause's collider off until the run ends.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class IIL4 : MonoBehaviour {
	public GameObject Text1;
	public GameObject Text2;
	public GameObject Text3;
	public GameObject Text4;
	public GameObject Text5;
	public GameObject Text6;
	public GameObject Text7;
	public GameObject Text8;
	public GameObject Text9;
	public AnimationClip TextOpen;
	public AnimationClip TextClose;
	public GameObject TextAnimationRoot;
	public GameObject Pause;
	
	
	public virtual void  Start (){
		StartCoroutine (Text ());
	}
	/// <summary>
	/// Each text is hidden in the same frame as the next one is shown, so only one is active at a
	/// time. Total time: 1 + 5 + 13.5 + 9.6 + 13.2 + 10.5 + 13.3 + 12.3 + 16.5 + 11 = 105.9 s.
	/// </summary>
	public virtual IEnumerator  Text (){
		Pause.GetComponent<Collider> ().enabled = false;
		TextAnimationRoot.GetComponent<Animation> ().clip = TextOpen;
		TextAnimationRoot.GetComponent<Animation> ().Play ();
		// The one-second wait lets TextOpen start before Text1 appears.
		yield return new WaitForSeconds (1);
		Text1.SetActive (true);
		yield return new WaitForSeconds (5);
		Text1.SetActive (false);
		Text2.SetActive (true);
		yield return new WaitForSeconds (13.5f);
		Text2.SetActive (false);
		Text3.SetActive (true);
		yield return new WaitForSeconds (9.6f);
		Text3.SetActive (false);
		Text4.SetActive (true);
		yield return new WaitForSeconds (13.2f);
		Text4.SetActive (false);
		Text5.SetActive (true);
		yield return new WaitForSeconds (10.5f);
		Text5.SetActive (false);
		Text6.SetActive (true);
		yield return new WaitForSeconds (13.3f);
		Text6.SetActive (false);
		Text7.SetActive (true);
		yield return new WaitForSeconds (12.3f);
		Text7.SetActive (false);
		Text8.SetActive (true);
		yield return new WaitForSeconds (16.5f);
		Text8.SetActive (false);
		Text9.SetActive (true);
		yield return new WaitForSeconds (11);
		Text9.SetActive (false);
		// Pause's collider is turned back on right as TextClose starts, not after it ends.
		TextAnimationRoot.GetComponent<Animation> ().clip = TextClose;
		TextAnimationRoot.GetComponent<Animation> ().Play ();
		Pause.GetComponent<Collider> ().enabled = true;
	}

	public virtual void Main (){}
}
