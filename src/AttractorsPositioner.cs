using UnityEngine;

public class AttractorsPositioner : MonoBehaviour {
	public Transform[] attractors;
	// how far in front of the camera the attractors sit
	public float distance = 10f;
	
	/// <summary>
	/// screenPos is in Unity's screen space, y from the bottom; the attractors move to the world
	/// point under it.
	/// </summary>
	public void SetAttractorsPosition (Vector3 screenPos) {
		Ray ray = Camera.main.ScreenPointToRay (screenPos);
		foreach (Transform t in attractors) {
			t.position = ray.GetPoint (distance);
		}
	}
}
