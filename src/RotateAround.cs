/*
 * Orbits this object around the target about world up, at rotateMaxSpeed scaled by a modifier
 * clamped to -1..1; the default of 0.5 gives half speed.
 */
using UnityEngine;

public class RotateAround : MonoBehaviour {
	public Transform target;
	private float rotationSpeedMod = 0.5f;
	public float RotationSpeedMod {
		get {
			return rotationSpeedMod;
		}
		set {
			rotationSpeedMod = Mathf.Clamp (value, -1f, 1f);
		}
	}
	public float rotateMaxSpeed;
	
	void OnEnable () {
		transform.LookAt (target.transform);
	}
	
	void Update () {
		transform.RotateAround (target.position, Vector3.up, rotateMaxSpeed * RotationSpeedMod * Time.deltaTime);
	}
}
