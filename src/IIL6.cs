/*
 * Once the object starts, plays six text objects within an open and close animation. During Text5
 * and just after it, it swaps Max1 for Max2, shows Smert, and replaces Alma1 with Alma2. Pause's
 * collider stays off from the start until TextClose begins.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class IIL6 : MonoBehaviour {
		public GameObject Text1;
		public GameObject Text2;
		public GameObject Text3;
		public GameObject Text4;
		public GameObject Text5;
		public GameObject Text6;
		public AnimationClip TextOpen;
		public AnimationClip TextClose;
		public GameObject TextAnimationRoot;
		public GameObject Max1; 
		public GameObject Max2; 
		public GameObject Smert; 
		public GameObject Alma1; 
		public GameObject Alma2;  
		public GameObject Pause;
		public virtual void  Start (){
				StartCoroutine (Text ());
		}
		/// <summary>
		/// Example timing: Text5 appears at 37.5 s, the Max and Smert swap at 39.5 s, Alma1 hides
		/// at 43.5 s, Alma2 shows at 44 s, Text6 shows at 44.2 s, and the close runs at 59.2 s.
		/// </summary>
		public virtual IEnumerator  Text (){
				Pause.GetComponent<Collider> ().enabled = false;
				TextAnimationRoot.GetComponent<Animation> ().clip = TextOpen;
				TextAnimationRoot.GetComponent<Animation> ().Play ();
				yield return new WaitForSeconds (1);
				Text1.SetActive (true);
				yield return new WaitForSeconds (8);
				Text1.SetActive (false);
				Text2.SetActive (true);
				yield return new WaitForSeconds (8);
				Text2.SetActive (false);
				Text3.SetActive (true);
				yield return new WaitForSeconds (7);
				Text3.SetActive (false);
				Text4.SetActive (true);
				yield return new WaitForSeconds (13.5f);
				Text4.SetActive (false);
				Text5.SetActive (true);
				// Text5 stays visible through the swap and is hidden only 4 s later, together with
				// Alma1.
				yield return new WaitForSeconds (2);
				Max1.SetActive(false);
				Smert.SetActive(true);
				Max2.SetActive(true);
				yield return new WaitForSeconds (4);
				Text5.SetActive (false);
				Alma1.SetActive(false);
				yield return new WaitForSeconds (0.5f);
				Alma2.SetActive(true);
				// The 0.2 s gap shows Alma2 just before Text6.
				yield return new WaitForSeconds (0.2f);
				Text6.SetActive (true);
				yield return new WaitForSeconds (15);
				Text6.SetActive (false);
				TextAnimationRoot.GetComponent<Animation> ().clip = TextClose;
				TextAnimationRoot.GetComponent<Animation> ().Play ();
				Pause.GetComponent<Collider> ().enabled = true;
		}
		public virtual void  Main (){}
}
