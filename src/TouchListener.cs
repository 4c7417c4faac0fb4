/*
 * Turns touch strings into screen positions. It moves attractors while a touch continues, sends
 * ButtonClicked to the UI collider hit on a tap, and nudges the orbit speed on swipes.
 */
using UnityEngine;

public class TouchListener : MonoBehaviour {
	public AttractorsPositioner ap;
	public RotateAround ra;
	// called by FingerInputThreaded android plugin
	void SendTouched (string xy) {
		string[] xypos = xy.Split (new char[]{','});
		// Input is "x,y"; y is measured from the bottom, so y 100 on an 800-pixel-high screen
		// becomes 700.
		Vector3 pos = new Vector3 (float.Parse (xypos [0]), Screen.height - float.Parse (xypos [1]), 0);
		ScreenTouched (pos);
	}

	// called by FingerInputThreaded android plugin
	void SendTouching (string xy) {
		string[] xypos = xy.Split (new char[]{','});
		Vector3 pos = new Vector3 (float.Parse (xypos [0]), Screen.height - float.Parse (xypos [1]), 0);
		ScreenTouching (pos);
	}

	// called by FingerInputThreaded android plugin
	void SendSwipe (string swipe) {
		if (swipe == "RIGHT") {
			// Steps of 0.25 clamped by the setter: from 0.5, two RIGHT swipes reach 1 and further
			// swipes stay there.
			ra.RotationSpeedMod += 0.25f;
		} else if (swipe == "LEFT") {
			ra.RotationSpeedMod -= 0.25f;
		}
	}

	void ScreenTouching (Vector3 pos) {
		ap.SetAttractorsPosition (pos);
	}

	void ScreenTouched (Vector3 pos) {
		RaycastHit hit;
		if (UICamera.Raycast (pos, out hit)) {
			hit.collider.SendMessage ("ButtonClicked", SendMessageOptions.DontRequireReceiver);
		}
	}
}
