/*
 * Power hides the GUI anchor's object outright, while Menu toggles it between shown and hidden.
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour {
	
	public UIAnchor anchorGUI;
	
	public void PowerClicked () {
		Debug.Log ("PowerClicked");
		anchorGUI.gameObject.SetActive (false);
	}
	
	public void MenuClicked () {
		Debug.Log ("MenuClicked");
		anchorGUI.gameObject.SetActive (!anchorGUI.gameObject.activeSelf);
	}
}
