// Stand-in for NGUI, the user-interface add-on: the sprites, the anchor and the raycast that the
// scene's scripts use. It draws nothing.
using UnityEngine;

public class UISprite : MonoBehaviour {
	public string spriteName;
	public Color color = Color.white;
}

public class UIAnchor : MonoBehaviour {
}

public class UICamera : MonoBehaviour {
	/// <summary>
	/// The collider under the screen position, through the camera.
	/// </summary>
	public static bool Raycast (Vector3 inPos, out RaycastHit hit) {
		return Physics.Raycast (Camera.main.ScreenPointToRay (inPos), out hit);
	}
}
