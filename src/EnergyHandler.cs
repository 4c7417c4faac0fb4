/*
 * Switches between mutually exclusive energy flow objects and toggles the two particle groups that
 * ColorsHandler turns on and off. The flow and UISpriteFlow arrays are indexed by Flow values cast
 * to int, so their order must match that enum. Pressing the active flow's button changes nothing,
 * except for Flow4, where repeated presses cycle the sphere mesh.
 */
using UnityEngine;

public class EnergyHandler : MonoBehaviour {
	public GameObject[] flow;
	private int flow4index = 1;
	public GameObject[] flowParticlesA;
	public GameObject[] flowParticlesB;
	public UISprite[] UISpriteFlow;
	public MeshFilter sphere;
	public Mesh[] sphereMesh;
	public Texture[] flow4Sprite;
	
	void Start () {
		ActivateFlow (Flow.Flow1);
	}
	
	/// <summary>
	/// Turns every flow off and dims every icon first, so only the chosen flow and its icon end up
	/// active and bright.
	/// </summary>
	void ActivateFlow (Flow f) {
		foreach (GameObject g in flow) {
			g.SetActive (false);
		}
		foreach (UISprite u in UISpriteFlow) {
			u.color = new Color (1f, 1f, 1f, 0.2f);
		}
		flow[(int)f].SetActive (true);
		UISpriteFlow[(int)f].color = Color.white;
	}
	
	void SwitchFlow4 () {
		// flow4index starts at 1, so repeat presses show mesh 1, then 2, then 0; sphereMesh and
		// flow4Sprite each need three entries.
		sphere.mesh = sphereMesh [flow4index];
		UISpriteFlow[(int)Flow.Flow4].spriteName = flow4Sprite [flow4index].name;
		flow4index++;
		if (flow4index > 2) {
			flow4index = 0;
		}
	}
	
	public void DisableParticlesA () {
		foreach (GameObject g in flowParticlesA) {
			g.SetActive (false);
		}
	}
	
	public void EnableParticlesA () {
		foreach (GameObject g in flowParticlesA) {
			g.SetActive (true);
		}
	}
	
	public void DisableParticlesB () {
		foreach (GameObject g in flowParticlesB) {
			g.SetActive (false);
		}
	}
	
	public void EnableParticlesB () {
		foreach (GameObject g in flowParticlesB) {
			g.SetActive (true);
		}
	}
	
	public void Flow1Clicked () {
		Debug.Log ("Flow1Clicked");
		if (!flow [(int)Flow.Flow1].activeSelf) {
			ActivateFlow (Flow.Flow1);
		}
	}
	
	public void Flow2Clicked () {
		Debug.Log ("Flow2Clicked");
		if (!flow [(int)Flow.Flow2].activeSelf) {
			ActivateFlow (Flow.Flow2);
		}
	}
	
	public void Flow3Clicked () {
		Debug.Log ("Flow3Clicked");
		if (!flow [(int)Flow.Flow3].activeSelf) {
			ActivateFlow (Flow.Flow3);
		}
	}
	
	public void Flow4Clicked () {
		Debug.Log ("Flow4Clicked");
		if (!flow [(int)Flow.Flow4].activeSelf) {
			ActivateFlow (Flow.Flow4);
		} else {
			SwitchFlow4 ();
		}
	}
	
	public void Flow5Clicked () {
		Debug.Log ("Flow5Clicked");
		if (!flow [(int)Flow.Flow5].activeSelf) {
			ActivateFlow (Flow.Flow5);
		}
	}
	
	public void Flow6Clicked () {
		Debug.Log ("Flow6Clicked");
		if (!flow [(int)Flow.Flow6].activeSelf) {
			ActivateFlow (Flow.Flow6);
		}
	}
	
	public void Flow7Clicked () {
		Debug.Log ("Flow7Clicked");
		if (!flow [(int)Flow.Flow7].activeSelf) {
			ActivateFlow (Flow.Flow7);
		}
	}
}
