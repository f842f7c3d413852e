/*
 * Clicking or tapping this object's collider activates the LoadMenu object.
 */
using UnityEngine;

[System.Serializable]
public class ToucjDead : MonoBehaviour {

	public GameObject LoadMenu;
	public virtual void OnMouseDown () {
		LoadMenu.SetActive(true);
	}
}
