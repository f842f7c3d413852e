/*
 * Runs the same open and close cycle as the door with pickup colliders and also drives an
 * occlusion portal. The portal opens before the open animation starts and closes only after the
 * close clip ends, so whatever is behind the door is not culled while the door is even partly
 * open. Each opendoor call picks a direction from dclosed. An auto-close fires ten seconds after
 * an open completes unless autoclose has been cleared.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DoorOpenTooOcl : MonoBehaviour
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
	//*********AUDIO OCL
	public OcclusionPortal OccluBox;
	//******** FUNCTIONS
	public void opendoor()
	{
		if (dclosed)
			StartCoroutine(Open());
		else
			StartCoroutine(Close());
	}
	//Функция проигрывает анимацию открытия двери и  ставит флаг  - дверь открыта
	public IEnumerator Open()
	{
		// The portal opens first so that nothing behind the door is culled while it swings.
		OccluBox.open=true;
		StopCoroutine("AutoCloseF");
		DoorOFFpicap1.GetComponent<Collider>().enabled=false;
		DoorOFFpicap2.GetComponent<Collider>().enabled=false;
		DoorAnimationRoot.GetComponent<AudioSource>().clip = openSound;
		DoorAnimationRoot.GetComponent<AudioSource>().PlayOneShot(openSound, openvolum);
		DoorAnimationRoot.GetComponent<Animation>().clip = DoorOpen;
		DoorAnimationRoot.GetComponent<Animation>().Play();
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
		// Cancels the pending ten-second timer so a manual close does not start a second Close.
		StopCoroutine("AutoCloseF");
		DoorOFFpicap1.GetComponent<Collider>().enabled=false;
		DoorOFFpicap2.GetComponent<Collider>().enabled=false;
		DoorAnimationRoot.GetComponent<AudioSource>().clip = closeSound;
		DoorAnimationRoot.GetComponent<AudioSource>().PlayOneShot(closeSound, closevolum);
		DoorAnimationRoot.GetComponent<Animation>().clip = DoorClose;
		DoorAnimationRoot.GetComponent<Animation>().Play();
		yield return new WaitForSeconds(DoorClose.length);
		dclosed = true;
		// The portal closes only after the clip has finished; closing it earlier would cull the
		// room while the door is still partly open.
		OccluBox.open=false;
		autoclose = false;
		DoorOFFpicap1.GetComponent<Collider>().enabled=true;
		DoorOFFpicap2.GetComponent<Collider>().enabled=true;
	}
	//Функция автозакрытия двери
	public IEnumerator AutoCloseF()
	{
		// autoclose is set true by every completed open and false by every completed close, so
		// this check passes only if no close has completed during the wait.
		yield return new WaitForSeconds(10);
		if (autoclose)
			StartCoroutine(Close());
	}
}
