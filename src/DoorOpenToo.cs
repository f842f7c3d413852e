/*
 * Opens or closes a door on each opendoor call, choosing the direction from dclosed. Open and
 * Close play a clip and a sound on DoorAnimationRoot, switch off both pickup colliders for the
 * clip's length, and update dclosed only when the clip ends. After an open completes, AutoCloseF
 * waits ten seconds and then calls Close if autoclose is still true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DoorOpenToo : MonoBehaviour
{
	//*****ANIMATION
	public GameObject DoorAnimationRoot;
	public GameObject DoorOFFpicap1;
	public GameObject DoorOFFpicap2;
	public AnimationClip DoorOpen; // open
	public AnimationClip DoorClose; // close
	//***** OTHER VARIABLES
	public bool dclosed = true; // закрыта ли дверь
	public bool autoclose = true; // автозакрывание
	//*****SOUND VARIABLES
	public AudioClip openSound; // звук двери для открытия
	public AudioClip closeSound; // звук двери для закртытия
	//***** OTHER VARIABLES
	public float openvolum; // громкость открытия
	public float closevolum; // громкости закрытия
	//******** FUNCTIONS
	public void opendoor()
	{
		// dclosed changes only after a clip has finished, so the direction follows the last
		// completed motion.
		if (dclosed)
			StartCoroutine(Open());
		else
			StartCoroutine(Close());
	}
	//Функция проигрывает анимацию открытия двери и  ставит флаг  - дверь открыта
	public IEnumerator Open()
	{
		// Stopping by name reaches AutoCloseF because it is only ever started by name below; this
		// drops a pending auto-close before a new motion.
		StopCoroutine("AutoCloseF");
		DoorOFFpicap1.GetComponent<Collider>().enabled=false;
		DoorOFFpicap2.GetComponent<Collider>().enabled=false;
		DoorAnimationRoot.GetComponent<AudioSource>().clip = openSound;
		DoorAnimationRoot.GetComponent<AudioSource>().PlayOneShot(openSound, openvolum);
		DoorAnimationRoot.GetComponent<Animation>().clip = DoorOpen;
		DoorAnimationRoot.GetComponent<Animation>().Play();
		// The colliders stay off for exactly the clip's length; a 1.5 s clip keeps them disabled
		// for 1.5 s, and the auto-close countdown starts only after that.
		yield return new WaitForSeconds(DoorOpen.length);
		dclosed = false;
		autoclose = true;
		DoorOFFpicap1.GetComponent<Collider>().enabled=true;
		DoorOFFpicap2.GetComponent<Collider>().enabled=true;
		StartCoroutine("AutoCloseF");
	}
	//Функция проигрывает анимацию закрытия двери и ставит флаг - дверь закрыта
	public IEnumerator Close()
	{
		StopCoroutine("AutoCloseF");
		DoorOFFpicap1.GetComponent<Collider>().enabled=false;
		DoorOFFpicap2.GetComponent<Collider>().enabled=false;
		DoorAnimationRoot.GetComponent<AudioSource>().clip = closeSound;
		DoorAnimationRoot.GetComponent<AudioSource>().PlayOneShot(closeSound, closevolum);
		DoorAnimationRoot.GetComponent<Animation>().clip = DoorClose;
		DoorAnimationRoot.GetComponent<Animation>().Play();
		yield return new WaitForSeconds(DoorClose.length);
		dclosed = true;
		autoclose = false;
		DoorOFFpicap1.GetComponent<Collider>().enabled=true;
		DoorOFFpicap2.GetComponent<Collider>().enabled=true;
	}
	//Функция автозакрытия двери
	public IEnumerator AutoCloseF()
	{
		// The ten seconds count from the end of the open clip, so with a 2 s clip the door starts
		// closing about 12 s after the request.
		yield return new WaitForSeconds(10);
		if (autoclose)
			StartCoroutine(Close());
	}
}
