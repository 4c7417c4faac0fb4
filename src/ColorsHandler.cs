/*
 * Applies color palettes to the two energy lines and the fog, and turns each line's particles on
 * or off. Seven parallel five-entry arrays hold the palettes, ordered red, blue, green, purple,
 * fire by their field names, so one index picks a matching set across trails, lights, sparkles, UI
 * sprites, point light, bokeh and dust. Awake fills the arrays and Start applies the initial
 * indices, relying on Unity running Awake before Start. Line presses cycle five colors plus an off
 * state handled through EnergyHandler, while the fog press cycles only the five colors.
 */
using UnityEngine;

public class ColorsHandler : MonoBehaviour {
	// color change handler
	public Material trailMatA;
	public Material trailMatB;
	public Material lightMatA;
	public Material lightMatB;
	public Material sparklesMatA;
	public Material sparklesMatB;
	public UISprite line1UISprite;
	public UISprite line2UISprite;
	public UISprite fogUISprite;
	public Light pointLight;
	public Renderer bokehParticles;
	public Renderer dustParticles;
	
	/// <summary>
	/// Fog palette index; it wraps from 4 back to 0 and has no off state.
	/// </summary>
	private int fogIndex = 0;
	
	// sprites
	public Texture lineOffSprite;
	public Texture lineOnSprite1;
	public Texture lineOnSprite2;
	
	// energy lines colors
	private Color32[] trailColors = new Color32[5];
	private Color32 trailRed = new Color32(255, 100, 100, 255);
	private Color32 trailBlue = new Color32(25, 160, 255, 255);
	private Color32 trailGreen = new Color32(60, 255, 50, 225);
	private Color32 trailPurple = new Color32(80, 80, 255, 255);
	private Color32 trailFire = new Color32(255, 120, 50, 255);
	
	private Color32[] lightColors = new Color32[5];
	private Color32 lightMatRed = new Color32(255, 50, 50, 65);
	private Color32 lightMatBlue = new Color32(25, 160, 255, 65);
	private Color32 lightMatGreen = new Color32(50, 255, 40, 65);
	private Color32 lightMatPurple = new Color32(80, 80, 255, 65);
	private Color32 lightMatFire = new Color32(255, 120, 50, 65);
	
	private Color32[] sparklesMatColors = new Color32[5];
	private Color32 sparklesMatRed = new Color32(255, 50, 50, 235);
	private Color32 sparklesMatBlue = new Color32(25, 160, 255, 235);
	private Color32 sparklesMatGreen = new Color32(60, 255, 50, 235);
	private Color32 sparklesMatPurple = new Color32(80, 80, 255, 235);
	private Color32 sparklesMatFire = new Color32(255, 120, 50, 235);

	/// <summary>
	/// Also tints the fog icon in SetFogColor.
	/// </summary>
	private Color32[] spriteColors = new Color32[5];
	private Color32 spriteRed = new Color32(255, 0, 0, 255);
	private Color32 spriteBlue = new Color32(0, 180, 255, 255);
	private Color32 spriteGreen = new Color32(50, 255, 0, 255);
	private Color32 spritePurple = new Color32(80, 0, 210, 255);
	private Color32 spriteFire = new Color32(255, 125, 0, 255);
	
	// fog colors
	private Color32[] pointLightColors = new Color32[5];
	private Color32 pointLightRed = new Color32(180, 0, 0, 255);
	private Color32 pointLightBlue = new Color32(0, 20, 180, 255);
	private Color32 pointLightGreen = new Color32(0, 90, 20, 255);
	private Color32 pointLightPurple = new Color32(115, 20, 185, 255);
	private Color32 pointLightFire = new Color32(140, 60, 0, 255);
	
	private Color32[] bokehColors = new Color32[5];
	private Color32 bokehRed = new Color32(200, 0, 0, 255);
	private Color32 bokehBlue = new Color32(20, 105, 205, 255);
	private Color32 bokehGreen = new Color32(0, 90, 35, 255);
	private Color32 bokehPurple = new Color32(180, 80, 255, 255);
	private Color32 bokehFire = new Color32(155, 85, 20, 255);
	
	private Color32[] dustColors = new Color32[5];
	private Color32 dustRed = new Color32(255, 50, 50, 65);
	private Color32 dustBlue = new Color32(25, 160, 255, 65);
	private Color32 dustGreen = new Color32(50, 255, 40, 65);
	private Color32 dustPurple = new Color32(80, 80, 255, 65);
	private Color32 dustFire = new Color32(255, 120, 50, 65);
	
	// line handlers
	private int line1index = 0;
	private int line2index = 1;

	void AssignColorArrays () {
		// The order of these assignments sets the color sequence every press walks through.
		trailColors[0] = trailRed;
		trailColors[1] = trailBlue;
		trailColors[2] = trailGreen;
		trailColors[3] = trailPurple;
		trailColors[4] = trailFire;
		
		lightColors[0] = lightMatRed;
		lightColors[1] = lightMatBlue;
		lightColors[2] = lightMatGreen;
		lightColors[3] = lightMatPurple;
		lightColors[4] = lightMatFire;
		
		sparklesMatColors[0] = sparklesMatRed;
		sparklesMatColors[1] = sparklesMatBlue;
		sparklesMatColors[2] = sparklesMatGreen;
		sparklesMatColors[3] = sparklesMatPurple;
		sparklesMatColors[4] = sparklesMatFire;
		
		spriteColors[0] = spriteRed;
		spriteColors[1] = spriteBlue;
		spriteColors[2] = spriteGreen;
		spriteColors[3] = spritePurple;
		spriteColors[4] = spriteFire;
		
		pointLightColors[0] = pointLightRed;
		pointLightColors[1] = pointLightBlue;
		pointLightColors[2] = pointLightGreen;
		pointLightColors[3] = pointLightPurple;
		pointLightColors[4] = pointLightFire;
		
		bokehColors[0] = bokehRed;
		bokehColors[1] = bokehBlue;
		bokehColors[2] = bokehGreen;
		bokehColors[3] = bokehPurple;
		bokehColors[4] = bokehFire;
		
		dustColors[0] = dustRed;
		dustColors[1] = dustBlue;
		dustColors[2] = dustGreen;
		dustColors[3] = dustPurple;
		dustColors[4] = dustFire;
	}

	void Awake () {
		AssignColorArrays ();
	}
	
	void Start () {
		// Runs after Awake, so the palettes are already filled.
		SetFlowColorA (line1index);
		SetFlowColorB (line2index);
		SetFogColor (fogIndex);
	}
	
	/// <summary>
	/// colorIndex must be 0 to 4; the click handlers never pass -1 or 5 here because those values
	/// go through the enable or disable branch instead.
	/// </summary>
	void SetFlowColorA (int colorIndex) {
		trailMatA.SetColor ("_TintColor", trailColors[colorIndex]);
		lightMatA.SetColor ("_TintColor", lightColors[colorIndex]);
		sparklesMatA.SetColor ("_TintColor", sparklesMatColors[colorIndex]);
		line1UISprite.color = spriteColors[colorIndex];
	}
	
	void SetFlowColorB (int colorIndex) {
		trailMatB.SetColor ("_TintColor", trailColors[colorIndex]);
		lightMatB.SetColor ("_TintColor", lightColors[colorIndex]);
		sparklesMatB.SetColor ("_TintColor", sparklesMatColors[colorIndex]);
		line2UISprite.color = spriteColors[colorIndex];
	}
	
	void SetFogColor (int colorIndex) {
		pointLight.color = pointLightColors[colorIndex];
		// Renderer.material gives each renderer its own material instance, so only these particle
		// renderers are tinted.
		bokehParticles.material.SetColor ("_TintColor", bokehColors[colorIndex]);
		dustParticles.material.SetColor ("_TintColor", dustColors[colorIndex]);
		fogUISprite.color = spriteColors[colorIndex];
	}
	
	/// <summary>
	/// The off icon is plain white; its palette color returns only because SetFlowColorA runs right
	/// after EnableFlowA.
	/// </summary>
	void DisableFlowA () {
		// Needs an EnergyHandler on the same GameObject.
		GetComponent<EnergyHandler>().DisableParticlesA ();
		line1UISprite.color = Color.white;
		line1UISprite.spriteName = lineOffSprite.name;
	}
	
	void EnableFlowA () {
		GetComponent<EnergyHandler>().EnableParticlesA ();
		line1UISprite.spriteName = lineOnSprite1.name;
	}
	
	void DisableFlowB () {
		GetComponent<EnergyHandler>().DisableParticlesB ();
		line2UISprite.color = Color.white;
		line2UISprite.spriteName = lineOffSprite.name;
	}
	
	void EnableFlowB () {
		GetComponent<EnergyHandler>().EnableParticlesB ();
		line2UISprite.spriteName = lineOnSprite2.name;
	}
	
	public void FogClicked () {
		Debug.Log ("FogClicked");
		fogIndex++;
		if (fogIndex > 4) {
			fogIndex = 0;
		}
		SetFogColor (fogIndex);
	}
	
	public void Line1Clicked () {
		Debug.Log ("Line1Clicked");
		// Trace: 4 becomes 5, which disables flow A and stores -1; the next press gives 0, so
		// EnableFlowA runs and the else branch recolors the line with palette 0. Line2Clicked
		// follows the same six-state cycle.
		line1index++;
		if (line1index == 0) {
			EnableFlowA ();
		}
		if (line1index > 4) {
			DisableFlowA ();
			line1index = -1;
		} else {
			SetFlowColorA (line1index);	
		}
	}
	
	public void Line2Clicked () {
		Debug.Log ("Line2Clicked");
		line2index++;
		if (line2index == 0) {
			EnableFlowB ();
		}
		if (line2index > 4) {
			DisableFlowB ();
			line2index = -1;
		} else {
			SetFlowColorB (line2index);	
		}
	}
}
