/*
 * Fades in the scene by drawing myGUITexture over the whole screen. Its alpha starts at 1 and
 * drops by fadeSpeed × deltaTime on each OnGUI call, clamped at 0.
 */
using UnityEngine;

public class fadescript : MonoBehaviour {
    public Texture2D myGUITexture;
    private float alpha = 1.0f;
    private float fadeDir = -1;
    private float fadeSpeed = 0.1f;
    private int drawDepth = -5000;
  

    void OnGUI() {
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), myGUITexture);
        GUI.depth = drawDepth;
    }
}
