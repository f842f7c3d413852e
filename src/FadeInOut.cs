using UnityEngine;

/// <summary>
/// The screen fade. Other scripts set the static fadeDir (1 fades to black, -1 back to the scene)
/// and fadeSpeed; each frame alpha moves that way, held in 0..1, and the texture is drawn over the
/// whole screen with that alpha.
/// </summary>
[System.Serializable]
public class FadeInOut : MonoBehaviour {
	public Texture2D fadeOutTexture;
	public static int fadeDir = -1;
	public static float fadeSpeed = 0.5f;
	public float alpha = 0f;
	public int drawDepth = -1000;

	public virtual void Update () {
		alpha = Mathf.Clamp01 (alpha + fadeDir * fadeSpeed * Time.deltaTime);
	}
	public virtual void OnGUI () {
		GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeOutTexture);
	}
}
