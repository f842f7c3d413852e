/*
 * When StartIntro runs as a coroutine, after half a second it shows DoorClose, PhotoDell and
 * Sinema in place of Photo. StartText appears 1.5 s later, and it then starts END.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class WimLevelIntro : MonoBehaviour {
	public GameObject Photo;
	public GameObject PhotoDell;
	public GameObject Sinema;
	public GameObject StartText;
	public GameObject ENDGame;
	public GameObject DoorClose;
	public GameObject Tady;
	public GameObject Alma;
	
	public virtual IEnumerator  StartIntro (){	
		yield return new WaitForSeconds (0.5f);
		DoorClose.SetActive (true);
		Photo.SetActive (false);
		PhotoDell.SetActive (true);
		Sinema.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		StartText.SetActive (true);
		// END is started only after StartText is shown, so ENDGame appears 0.5 + 1.5 + 107 = 109 s
		// after StartIntro begins.
		StartCoroutine (END ());
	}
	public virtual IEnumerator  END (){
		yield return new WaitForSeconds (107);
		// ENDGame is shown in the same frame as Tady and Alma are hidden.
		ENDGame.SetActive (true);
		Tady.SetActive (false);
		Alma.SetActive (false);
	}
	public virtual void  Main (){}
}
