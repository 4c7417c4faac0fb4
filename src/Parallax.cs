/*
 * Shifts this object from its start position by the device's tilt, eases it there each physics
 * step, and keeps it facing target.
 */
using UnityEngine;

public class Parallax : MonoBehaviour {

	public Transform target;
	private Vector3 targetPos = Vector3.zero;
	private Vector3 originalPos= Vector3.zero;
	
	public float sensitivity = 1;
	public float smoothSpeed = 0.01f;
	
	private float xTilt;
	private float yTilt;
	
	void Start(){
		originalPos = this.gameObject.transform.position;
	}
	
	void FixedUpdate(){
		xTilt = Input.acceleration.x;
		yTilt = -Input.acceleration.y;
		
		// With sensitivity 1 and an acceleration of (0.3, -0.5), the goal is originalPos plus
		// (0.3, 0.5); Z never changes.
		targetPos = new Vector3(originalPos.x + xTilt*sensitivity,originalPos.y + yTilt*sensitivity,originalPos.z);
		this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, targetPos, smoothSpeed);
		
		//Look at Target
		transform.LookAt(target.transform);
	}
	
}
