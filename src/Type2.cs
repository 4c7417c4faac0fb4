/*
 * Handles one touch given as an "x,y" string whose y counts down from the top of the screen. It
 * raycasts from the main camera through that point and acts only if the nearest hit object is
 * named exactly "type2". It then turns on the type2 pair's Hayate components and makes that pair
 * visible, and turns off Hayate on every other pair. It hides pairs 4 to 9 and highlights button 2
 * while dimming the other eight buttons.
 */
using UnityEngine;

public class Type2 : MonoBehaviour
{
	/// <summary>
	/// The renderer pairs are switched two at a time, main and "b" member together.
	/// </summary>
	public ParticleSystemRenderer type1;
	
	public ParticleSystemRenderer type1b;
	
	public ParticleSystemRenderer type2;
	
	public ParticleSystemRenderer type2b;
	
	public ParticleSystemRenderer type3;
	
	public ParticleSystemRenderer type3b;
	
	public ParticleSystemRenderer type4;
	
	public ParticleSystemRenderer type4b;
	
	public ParticleSystemRenderer type5;
	
	public ParticleSystemRenderer type5b;
	
	public ParticleSystemRenderer type6;
	
	public ParticleSystemRenderer type6b;
	
	public ParticleSystemRenderer type7;
	
	public ParticleSystemRenderer type7b;
	
	public ParticleSystemRenderer type8;
	
	public ParticleSystemRenderer type8b;
	
	public ParticleSystemRenderer type9;
	
	public ParticleSystemRenderer type9b;
	
	public GameObject button1;
	
	public GameObject button2;
	
	public GameObject button3;
	
	public GameObject button4;
	
	public GameObject button5;
	
	public GameObject button6;
	
	public GameObject button7;
	
	public GameObject button8;
	
	public GameObject button9;
	
	private void SendTouchXYOneTime(string xy)
	{
		// The input must contain two comma-separated numbers; otherwise an exception is thrown
		// before any raycast is made.
		string[] xyArray = xy.Split(',');
		
		// The y value is flipped into Unity's bottom-origin screen space: with Screen.height 720,
		// "50,700" becomes (50, 20, 0).
		Vector3 clickPoint = new Vector3 (float.Parse(xyArray[0]),Screen.height - float.Parse(xyArray[1]),0.0f);
		
		RaycastHit hit ;
		
		Ray ray = Camera.main.ScreenPointToRay(clickPoint);
		
		if (Physics.Raycast(ray,out hit))
		{
			
			// A hit on any other object, or no hit at all, leaves every renderer and button
			// unchanged.
			if (hit.collider.gameObject.name == "type2")
			{
				
				// The type1 and type3 pairs only lose their Hayate components; their renderers are
				// left as they are.
				type1.GetComponent<Hayate>().enabled = false;
				type1b.GetComponent<Hayate>().enabled = false;
				// Pair 2's renderers are switched on explicitly, so the pair shows again even if
				// an earlier selection hid it.
				type2.GetComponent<Hayate>().enabled = true;
				type2.renderer.enabled = true;
				type2b.GetComponent<Hayate>().enabled = true;
				type2b.renderer.enabled = true;
				
				type3.GetComponent<Hayate>().enabled = false;
				type3b.GetComponent<Hayate>().enabled = false;
				
				// Pairs 4 to 9 are both stopped and hidden.
				type4.GetComponent<Hayate>().enabled = false;
				type4.renderer.enabled = false;
				type4b.GetComponent<Hayate>().enabled = false;
				type4b.renderer.enabled = false;
				
				type5.GetComponent<Hayate>().enabled = false;
				type5.renderer.enabled = false;
				type5b.GetComponent<Hayate>().enabled = false;
				type5b.renderer.enabled = false;
				
				
				type6.GetComponent<Hayate>().enabled = false;
				type6.renderer.enabled = false;
				type6b.GetComponent<Hayate>().enabled = false;
				type6b.renderer.enabled = false;
				
				type7.GetComponent<Hayate>().enabled = false;
				type7.renderer.enabled = false;
				type7b.GetComponent<Hayate>().enabled = false;
				type7b.renderer.enabled = false;
				
				type8.GetComponent<Hayate>().enabled = false;
				type8.renderer.enabled = false;
				type8b.GetComponent<Hayate>().enabled = false;
				type8b.renderer.enabled = false;
				
				type9.GetComponent<Hayate>().enabled = false;
				type9.renderer.enabled = false;
				type9b.GetComponent<Hayate>().enabled = false;
				type9b.renderer.enabled = false;
				
				// Each button's own material copy is tinted: button 2 gets opaque (150, 150, 150,
				// 255) and the rest get grey (118, 118, 118) at alpha 150.
				button1.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button2.renderer.material.SetColor("_Color",new Color32(150, 150, 150,255));
				
				button3.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button4.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button5.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button6.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button7.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button8.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button9.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				
				
			}
			
			
			
		}
		
	}
	
}
