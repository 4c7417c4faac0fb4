/*
 * Shows frame time and frames per second at the top left, using a smoothed frame duration.
 */
using UnityEngine;

public class FPSDisplay : MonoBehaviour {
	private float deltaTime;
	
	void Update () {
		// Exponential smoothing at 10 percent: from 0.020, a 0.030 frame gives 0.021.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}
	
	void OnGUI () {
		int w = Screen.width, h = Screen.height;
		
		GUIStyle style = new GUIStyle();
		
		// Uses 3 percent of screen height; for example, 1080 gives 32 pixels.
		Rect rect = new Rect(0, h * 3 / 100, w, h * 3 / 100);
		style.alignment = TextAnchor.UpperLeft;
		style.fontSize = h * 3 / 100;
		style.normal.textColor = Color.white;
		float msec = deltaTime * 1000.0f;
		float fps = 1.0f / deltaTime;
		string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
		GUI.Label(rect, text, style);
	}
}
