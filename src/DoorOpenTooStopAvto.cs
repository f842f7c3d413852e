/*
 * A minimal door: each opendoor call plays the open or close clip and its sound on
 * DoorAnimationRoot, chosen by dclosed, with no timer, colliders or occlusion portal.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DoorOpenTooStopAvto : MonoBehaviour
{
	//*****ANIMATION
	public GameObject DoorAnimationRoot;
	public AnimationClip DoorOpen; // open
	public AnimationClip DoorClose; // close
	//***** OTHER VARIABLES
	public bool dclosed = true; // закрыта ли дверь
	//*****SOUND VARIABLES
	public AudioClip openSound; // звук двери для открытия
	public AudioClip closeSound; // звук двери для закртытия
	//***** OTHER VARIABLES
	public float openvolum; // громкость открытия
	public float closevolum; // громкости закрытия
	//******** FUNCTIONS
	public void opendoor()
	{
		// dclosed is set only after a clip completes, so the direction follows the last finished
		// motion.
		if (dclosed)
			StartCoroutine(Open());
		else
			StartCoroutine(Close());
	}
	//Функция проигрывает анимацию открытия двери и  ставит флаг  - дверь открыта
	public IEnumerator Open()
	{
		DoorAnimationRoot.GetComponent<AudioSource>().clip = openSound;
		// openvolum scales the one-shot volume; 0.5 plays the open sound at half the AudioSource's
		// volume.
		DoorAnimationRoot.GetComponent<AudioSource>().PlayOneShot(openSound, openvolum);
		DoorAnimationRoot.GetComponent<Animation>().clip = DoorOpen;
		DoorAnimationRoot.GetComponent<Animation>().Play();
		// Waiting for the clip's length delays the dclosed update until the door reaches its end
		// position.
		yield return new WaitForSeconds(DoorOpen.length);
		dclosed = false;
	}
	//Функция проигрывает анимацию закрытия двери и ставит флаг - дверь закрыта
	public IEnumerator Close()
	{
		DoorAnimationRoot.GetComponent<AudioSource>().clip = closeSound;
		DoorAnimationRoot.GetComponent<AudioSource>().PlayOneShot(closeSound, closevolum);
		DoorAnimationRoot.GetComponent<Animation>().clip = DoorClose;
		DoorAnimationRoot.GetComponent<Animation>().Play();
		yield return new WaitForSeconds(DoorClose.length);
		dclosed = true;
	}
}
