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
		
		targetPos = new Vector3(originalPos.x + xTilt*sensitivity,originalPos.y + yTilt*sensitivity,originalPos.z);
		// This lerps from originalPos each step, so offsets never build up: with sensitivity 1,
		// smoothSpeed 0.01 and a tilt of 0.5, the camera moves 0.005 units.
		this.gameObject.transform.position = Vector3.Lerp(originalPos, targetPos, smoothSpeed);
		
		//Look at Target
		transform.LookAt(target.transform);
	}
	
}
