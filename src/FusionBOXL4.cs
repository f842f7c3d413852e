/*
 * Drives three panels that all share one open clip, one close clip and one pair of sounds, toggled
 * by opendoor1, opendoor2 and opendoor3 according to the dclosed flags. Each open or close
 * coroutine turns off its DoorOFFpicap collider, plays the sound and clip, and waits the clip's
 * length. It then flips its flag, swaps the DoorClose and DoorCloseDv1 objects and turns the
 * collider back on. Both Open2 and Close2 end by closing door 1 at once and door 3 half a second
 * later if they are open. AIStart is activated once doors 1 and 3 are both open.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FusionBOXL4 : MonoBehaviour {
		public GameObject F1AnimationRoot;
		public GameObject F2AnimationRoot;
		public GameObject F3AnimationRoot;
		public AnimationClip F1Open;
		public AnimationClip F1Close;
		/// <summary>
		/// True means closed. Each flag changes only after its clip has finished, and the toggles
		/// pick their direction from these flags.
		/// </summary>
		public bool dclosed1=true;
		public bool dclosed2=true;
		public bool dclosed3=true;
		public AudioClip openSound;
		public AudioClip closeSound;
		public float openvolum;
		public float closevolum;
		public GameObject DoorClose1;
		public GameObject DoorClose2;
		public GameObject DoorOFFpicap1;
		public GameObject DoorOFFpicap2;
		public GameObject DoorOFFpicap3;
		public GameObject DoorCloseDv1;
		public GameObject AIStart;
		/// <summary>
		/// Chooses the direction from dclosed1: a closed door is opened and an open one is closed.
		/// </summary>
		public virtual void opendoor1 (){
				if (dclosed1==true)
						StartCoroutine (Open1 ());
				else
						StartCoroutine (Close1 ());
		}

		public virtual IEnumerator  Open1 (){
				// The collider stays off for the whole clip and is turned back on only after
				// dclosed1 has been updated.
				DoorOFFpicap1.GetComponent<Collider> ().enabled = false;
				F1AnimationRoot.GetComponent<AudioSource> ().clip = openSound;
				F1AnimationRoot.GetComponent<AudioSource> ().PlayOneShot (openSound, openvolum);
				F1AnimationRoot.GetComponent<Animation> ().clip = F1Open;
				F1AnimationRoot.GetComponent<Animation> ().Play ();		
				// WaitForSeconds counts scaled time, so a Time.timeScale of zero holds the door in
				// mid-move.
				yield return new WaitForSeconds (F1Open.length);
				dclosed1 = false;
				DoorClose1.SetActive (false);
				DoorCloseDv1.SetActive (true);
				DoorOFFpicap1.GetComponent<Collider> ().enabled = true;
				AIStartO ();
		}
		public virtual IEnumerator  Close1 (){
				DoorOFFpicap1.GetComponent<Collider> ().enabled = false;
				F1AnimationRoot.GetComponent<AudioSource> ().clip = closeSound;
				F1AnimationRoot.GetComponent<AudioSource> ().PlayOneShot (closeSound, closevolum);
				F1AnimationRoot.GetComponent<Animation> ().clip = F1Close;
				F1AnimationRoot.GetComponent<Animation> ().Play ();		
				yield return new WaitForSeconds (F1Close.length);
				dclosed1 = true;
				DoorClose1.SetActive (true);				
				DoorOFFpicap1.GetComponent<Collider> ().enabled = true;
		}
		public virtual void opendoor2 (){
				if (dclosed2==true)
						StartCoroutine (Open2 ());
				else
						StartCoroutine (Close2 ());
		}

		public virtual IEnumerator  Open2 (){
				DoorOFFpicap2.GetComponent<Collider> ().enabled = false;
				F2AnimationRoot.GetComponent<AudioSource> ().clip = openSound;
				F2AnimationRoot.GetComponent<AudioSource> ().PlayOneShot (openSound, openvolum);
				// Door 2 plays the shared F1Open clip on its own root and waits that clip's
				// length.
				F2AnimationRoot.GetComponent<Animation> ().clip = F1Open;
				F2AnimationRoot.GetComponent<Animation> ().Play ();		
				yield return new WaitForSeconds (F1Open.length);
				dclosed2 = false;
				// This restores both DoorClose objects and hides DoorCloseDv1. Close2 ends with
				// the same steps, so either toggle of door 2 leaves this state.
				DoorClose1.SetActive (true);
				DoorClose2.SetActive (true);	
				DoorCloseDv1.SetActive (false);
				DoorOFFpicap2.GetComponent<Collider> ().enabled = true;
				// Example: with doors 1 and 3 open, Close1 starts as soon as this clip ends and
				// Close3 starts 0.5 s later.
				if (dclosed1 == false)
						StartCoroutine (Close1 ());
				yield return new WaitForSeconds (0.5f);
				if (dclosed3 == false)
						StartCoroutine (Close3 ());		

		}
		public virtual IEnumerator  Close2 (){
				DoorOFFpicap2.GetComponent<Collider> ().enabled = false;
				F2AnimationRoot.GetComponent<AudioSource> ().clip = closeSound;
				F2AnimationRoot.GetComponent<AudioSource> ().PlayOneShot (closeSound, closevolum);
				F2AnimationRoot.GetComponent<Animation> ().clip = F1Close;
				F2AnimationRoot.GetComponent<Animation> ().Play ();		
				yield return new WaitForSeconds (F1Close.length);
				dclosed2 = true;
				DoorClose1.SetActive (true);
				DoorClose2.SetActive (true);	
				DoorCloseDv1.SetActive (false);
				DoorOFFpicap2.GetComponent<Collider> ().enabled = true;
				if (dclosed1 == false)
						StartCoroutine (Close1 ());
				yield return new WaitForSeconds (0.5f);
				if (dclosed3 == false)
						StartCoroutine (Close3 ());		
		}
		public virtual void opendoor3 (){
				if (dclosed3==true)
						StartCoroutine (Open3 ());
				else
						StartCoroutine (Close3 ());
		}

		public virtual IEnumerator  Open3 (){
				DoorOFFpicap3.GetComponent<Collider> ().enabled = false;
				F3AnimationRoot.GetComponent<AudioSource> ().clip = openSound;
				F3AnimationRoot.GetComponent<AudioSource> ().PlayOneShot (openSound, openvolum);
				F3AnimationRoot.GetComponent<Animation> ().clip = F1Open;
				F3AnimationRoot.GetComponent<Animation> ().Play ();		
				yield return new WaitForSeconds (F1Open.length);
				dclosed3 = false;
				DoorClose2.SetActive (false);	
				DoorCloseDv1.SetActive (true);
				DoorOFFpicap3.GetComponent<Collider> ().enabled = true;
				// AIStartO is called after both Open1 and Open3, so the order in which doors 1 and
				// 3 are opened does not matter.
				AIStartO ();
		}
		public virtual IEnumerator  Close3 (){
				DoorOFFpicap3.GetComponent<Collider> ().enabled = false;
				F3AnimationRoot.GetComponent<AudioSource> ().clip = closeSound;
				F3AnimationRoot.GetComponent<AudioSource> ().PlayOneShot (closeSound, closevolum);
				F3AnimationRoot.GetComponent<Animation> ().clip = F1Close;
				F3AnimationRoot.GetComponent<Animation> ().Play ();		
				yield return new WaitForSeconds (F1Close.length);
				dclosed3 = true;
				// Close3 leaves DoorCloseDv1 as it is, and neither close routine calls AIStartO.
				DoorClose2.SetActive (true);	
				DoorOFFpicap3.GetComponent<Collider> ().enabled = true;
				
		}
		/// <summary>
		/// Example: after Open1, dclosed1 is false but dclosed3 is still true, so nothing happens.
		/// After Open3 both are false and AIStart is activated.
		/// </summary>
		public virtual void AIStartO (){
				if (dclosed1 == false && dclosed3 == false)
						AIStart.SetActive (true);
				
		}
	public virtual void Main (){}
}
