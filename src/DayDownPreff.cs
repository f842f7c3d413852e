/*
 * On start, stores 3 under the PlayerPrefs key "Level", replacing any earlier value.
 */
using UnityEngine;

[System.Serializable]
public class DayDownPreff : MonoBehaviour {

	public virtual void Start () {
		PlayerPrefs.SetInt("Level", 3);
	}
}
