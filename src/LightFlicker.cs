using UnityEngine;

public class LightFlicker : MonoBehaviour {
	public Vector2 flickerRange;
	
	/// <summary>
	/// Each frame the light takes a new intensity from flickerRange.x to flickerRange.y.
	/// </summary>
	void Update () {
		light.intensity = Random.Range (flickerRange.x, flickerRange.y);
	}
}
