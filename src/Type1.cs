/*
 * Handles one touch given as an "x,y" string whose y counts down from the top of the screen. It
 * casts a ray from the main camera through that point, and acts only when the nearest collider hit
 * is named exactly "type1". It then turns on the Hayate components of the type1 pair and turns off
 * those of every other pair. It hides the renderers of pairs 2 and 4 to 9 and recolours the nine
 * buttons so that button 1 alone looks selected.
 */
using UnityEngine;

public class Type1 : MonoBehaviour
{
	/// <summary>
	/// Each numbered effect has a main renderer and a "b" renderer, and the branch below always
	/// switches both members of a pair together.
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
	
	/// <summary>
	/// Button 1 is the one lit when the type1 pair is selected; the others are dimmed in the same
	/// step.
	/// </summary>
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
		// The string must hold two numbers separated by a comma. A missing part throws
		// IndexOutOfRangeException, a non-numeric part makes float.Parse throw, and any parts
		// after the second are ignored.
		string[] xyArray = xy.Split(',');
		
		// Unity screen points count y from the bottom, so the incoming y is flipped: with
		// Screen.height 1080, "200,100" becomes (200, 980, 0).
		Vector3 clickPoint = new Vector3 (float.Parse(xyArray[0]),Screen.height - float.Parse(xyArray[1]),0.0f);
		
		RaycastHit hit ;
		
		Ray ray = Camera.main.ScreenPointToRay(clickPoint);
		
		if (Physics.Raycast(ray,out hit))
		{
			
			// Only the closest collider along the ray is compared, so any object in front of the
			// type1 button stops the switch from running.
			if (hit.collider.gameObject.name == "type1")
			{
				
				// The renderers of the type1 and type3 pairs are never set in this branch; they
				// keep whatever visibility they already had.
				type1.GetComponent<Hayate>().enabled = true;
				
				type1b.GetComponent<Hayate>().enabled = true;
				
				
				type2.GetComponent<Hayate>().enabled = false;
				type2.renderer.enabled = false;
				type2b.GetComponent<Hayate>().enabled = false;
				type2b.renderer.enabled = false;
				
				type3.GetComponent<Hayate>().enabled = false;
				type3b.GetComponent<Hayate>().enabled = false;
				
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
				
				// Reading material gives each button its own material copy. The selected button
				// gets opaque (150, 150, 150, 255) and the rest get a darker grey at alpha 150 of
				// 255.
				button1.renderer.material.SetColor("_Color",new Color32(150, 150, 150,255));
				button2.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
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
