/*
 * Cycles the scene's visual effects in response to UI presses: bokeh shapes, dust, bloom or lens
 * flares, light flicker and camera motion. Each effect keeps a private index naming the state the
 * next press applies. Each press updates both the scene components and that effect's icon, which
 * is dimmed to 0.2 alpha when the effect is off. Start steps every cycle once, so the initial
 * index values decide the launch state.
 */
using UnityEngine;

public class CameraHandler : MonoBehaviour {
	// cam stuff
	private int bokehIndex = 0;
	/// <summary>
	/// flareIndex, lightIndex and cameraIndex hold the case the next Switch call applies, not the
	/// one shown; Start consumes one step, so light and camera launch in their case 2 state.
	/// </summary>
	private int flareIndex = 1;
	private int lightIndex = 2;
	private int cameraIndex = 2;
	
	public Renderer bokeh;
	public UISprite bokehUISprite;
	public Texture[] bokehShape;
	public Texture[] bokehSprite;
	public GameObject dust;
	public UISprite dustUISprite;
	public BloomAndLensFlares bloomAndLensFlares;
	public Bloom bloom;
	public Texture flareHalf;
	public Texture flareFull;
	public UISprite flareUISprite;
	public Vector2 flickerRangeHalf;
	public Vector2 flickerRangeFull;
	public Texture lightOff;
	public Texture lightHalf;
	public Texture lightFull;
	public UISprite lightUISprite;
	public LightFlicker lightFlicker;

	public RotateAround moveAround;
	public Parallax moveGyro;
	public Texture moveAroundSprite;
	public Texture moveGyroSprite;
	public UISprite moveUISprite;

	private void Start () {
		// bokeh setup
		EnableBokeh ();
		SetBokeh (bokehIndex);

		// dust setup
		dustUISprite.color = new Color (1f, 1f, 1f, 0.2f);
		
		// flare setup
		SwitchFlare ();
		
		// light setup
		SwitchLight ();
		
		// camera setup
		SwitchCamera ();
	}
	
	void SetBokeh (int bokehIndex) {
		bokeh.material.SetTexture ("_MainTex", bokehShape [bokehIndex]);
		bokehUISprite.spriteName = bokehSprite[bokehIndex].name;
	}
	
	void DisableBokeh () {
		bokeh.gameObject.SetActive (false);
		bokehUISprite.color = new Color (1f, 1f, 1f, 0.2f);
	}
	
	void EnableBokeh () {
		bokeh.gameObject.SetActive (true);
		bokehUISprite.color = Color.white;
	}
	
	public void BokehClicked () {
		Debug.Log ("BokehClicked");
		bokehIndex++;
		// Returning from -1, index 0 reactivates the object before SetBokeh applies shape 0, so
		// presses go shape 0, 1, 2, off, shape 0; both texture arrays need at least three entries.
		if (bokehIndex == 0) {
			EnableBokeh ();
		}
		if (bokehIndex > 2) {
			DisableBokeh ();
			bokehIndex = -1;
		} else {
			SetBokeh (bokehIndex);
		}
	}

	void SwitchDust (bool isEnable) {
		dust.SetActive (isEnable);
		if (isEnable) {
			dustUISprite.color = Color.white;
		} else {
			dustUISprite.color = new Color (1f, 1f, 1f, 0.2f);
		}
	}

	public void DustClicked () {
		Debug.Log ("DustClicked");
		SwitchDust (!dust.activeSelf);
	}
	
	/// <summary>
	/// Case 1 turns both effects off and shows the dimmed half icon, case 2 enables plain bloom
	/// with the icon opaque, and case 3 switches to full lens flares, then the cycle returns to
	/// case 1.
	/// </summary>
	void SwitchFlare () {
		switch (flareIndex) {
		case 1:
			flareUISprite.spriteName = flareHalf.name;
			flareUISprite.color = new Color (1f, 1f, 1f, 0.2f);
			bloomAndLensFlares.enabled = false;
			bloom.enabled = false;
			flareIndex++;
			break;
		case 2:
			flareUISprite.color = new Color (1f, 1f, 1f, 1f);
			bloomAndLensFlares.enabled = false;
			bloom.enabled = true;
			flareIndex++;
			break;
		case 3:
			flareUISprite.spriteName = flareFull.name;
			bloomAndLensFlares.enabled = true;
			bloom.enabled = false;
			flareIndex = 1;
			break;
		}
	}
	
	public void FlareClicked () {
		Debug.Log ("FlareClicked");
		SwitchFlare ();
	}
	
	/// <summary>
	/// Starting from Start, the cycle runs half-range flicker, then full range, then off with
	/// intensity 0 and a dimmed icon, then half again.
	/// </summary>
	void SwitchLight () {
		switch (lightIndex) {
		case 1:
			lightFlicker.enabled = false;
			lightFlicker.light.intensity = 0;
			lightUISprite.spriteName = lightOff.name;
			lightUISprite.color = new Color (1f, 1f, 1f, 0.2f);
			lightIndex++;
			break;
		case 2:
			lightFlicker.flickerRange = flickerRangeHalf;
			lightFlicker.enabled = true;
			lightUISprite.spriteName = lightHalf.name;
			lightUISprite.color = new Color (1f, 1f, 1f, 1f);
			lightIndex++;
			break;
		case 3:
			lightFlicker.flickerRange = flickerRangeFull;
			lightUISprite.spriteName = lightFull.name;
			lightIndex = 1;
			break;
		}
	}
	
	public void LightClicked () {
		Debug.Log ("LightClicked");
		SwitchLight ();
	}
	
	void SwitchCamera () {
		// Starting from Start, the cycle runs orbit on, then gyro with orbit off, then both off
		// with the dimmed orbit icon, then orbit again.
		switch (cameraIndex) {
		case 1:
			moveGyro.enabled = false;
			moveUISprite.spriteName = moveAroundSprite.name;
			moveUISprite.color = new Color (1f, 1f, 1f, 0.2f);
			cameraIndex++;
			break;
		case 2:
			moveAround.enabled = true;
			moveUISprite.color = new Color (1f, 1f, 1f, 1f);
			cameraIndex++;
			break;
		case 3:
			moveUISprite.spriteName = moveGyroSprite.name;
			// has to be cause rotate around stops the mobile device rotation
			moveAround.enabled = false;
			moveGyro.enabled = true;
			cameraIndex = 1;
			break;
		}
	}
	
	public void MoveClicked () {
		Debug.Log ("MoveClicked");
		SwitchCamera ();
	}
}
