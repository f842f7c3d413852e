/*
 * Shows four text objects in turn, each replacing the one before: Text1 for 14 s, Text2 for 14,
 * Text3 for 11 and Text4 for 22. After that it sets a slow fade with direction 1 and speed 0.1,
 * waits 6 s, and loads LoadLevel3 synchronously, 67 s after start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TextIntroPlay : MonoBehaviour {

	public GameObject Text1;
	public GameObject Text2;
	public GameObject Text3;
	public GameObject Text4;
	public virtual void Start () {
		Text1.SetActive(true);
		StartCoroutine(next());
	}
	public virtual IEnumerator next (){
		yield return (new WaitForSeconds(14));
		Text1.SetActive(false);
		Text2.SetActive(true);
		yield return (new WaitForSeconds(14));
		Text2.SetActive(false);
		Text3.SetActive(true);
		yield return (new WaitForSeconds(11));
		Text3.SetActive(false);
		Text4.SetActive(true);
		yield return (new WaitForSeconds(22));
		Text4.SetActive(false);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.1f;
		yield return (new WaitForSeconds(6));
		nextload();
	}
	public virtual void nextload (){
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadLevel3");
	}
}
