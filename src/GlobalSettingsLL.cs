/*
 * Holds Inspector references only: a player camera and the Ultra and High objects.
 */
using UnityEngine;

[System.Serializable]
public class GlobalSettingsLL : MonoBehaviour {

	public Camera PlayerCamera;
	public GameObject Ultra;
	public GameObject High;
}
