/*
 * Each frame spins the object about its own up axis and moves it around target by OrbitDegrees.
 */
using UnityEngine;

public class RotateAndOrbit : MonoBehaviour {

	public Transform target;
	public float RotationSpeed = 100f;
	public float OrbitDegrees = 1f;
	
	// Update is called once per frame
	void Update () {
	transform.Rotate(Vector3.up, RotationSpeed * Time.deltaTime);
	transform.RotateAround(target.position, Vector3.up, OrbitDegrees);
	}
}
