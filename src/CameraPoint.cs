/*
 * Moves theCam part of the way toward theTarget each time a touch ray hits the object named
 * "CameraPoint".
 */
using UnityEngine;

public class CameraPoint : MonoBehaviour {
	//set demo target
	public Transform theTarget;
	public Camera theCam;
	private void SendTouchXYOneTime(string xy){
		
		string[] myStringArray = xy.Split(','); 
		Vector3 pos = new Vector3(float.Parse(myStringArray[0]),Screen.height - float.Parse(myStringArray[1]),0);
		RaycastHit hitInfo;
		Ray theRay = Camera.main.ScreenPointToRay(pos);
		
		if (Physics.Raycast(theRay,out hitInfo)){
			if((hitInfo.collider.gameObject.name)==("CameraPoint")){
				// Moves only a fraction of the gap per touch: with a deltaTime of 0.02 the factor
				// is 0.01, so the camera covers 1% of the remaining distance.
				theCam.transform.position = Vector3.Lerp(theCam.transform.position, theTarget.position, Time.deltaTime*.5f);
			}
		}
	}
}
