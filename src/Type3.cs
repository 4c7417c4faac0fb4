/*
 * Handles one touch given as an "x,y" string whose y counts down from the top of the screen. It
 * raycasts from the main camera through that point and acts only if the nearest hit object is
 * named exactly "type3". It then turns on the type3 pair's Hayate components and turns off those
 * of every other pair. It hides pairs 2 and 4 to 9 and lights button 3 while dimming the rest.
 */
using UnityEngine;

public class Type3 : MonoBehaviour
{
	/// <summary>
	/// Every pair is switched as a unit, with the main and "b" renderer always receiving the same
	/// setting.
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
		// The text is expected as two numbers joined by a comma; fewer parts or non-numeric text
		// throw, and nothing below runs.
		string[] xyArray = xy.Split(',');
		
		// Unity's screen y grows upward, so the value is subtracted from Screen.height: with a
		// height of 800, "10,300" gives (10, 500, 0).
		Vector3 clickPoint = new Vector3 (float.Parse(xyArray[0]),Screen.height - float.Parse(xyArray[1]),0.0f);
		
		RaycastHit hit ;
		
		Ray ray = Camera.main.ScreenPointToRay(clickPoint);
		
		if (Physics.Raycast(ray,out hit))
		{
			// Only the nearest collider is checked, and the name must match exactly, including
			// case.
			if (hit.collider.gameObject.name == "type3")
			{
				
				// Pair 1 only has Hayate switched off; its renderers keep their current
				// visibility.
				type1.GetComponent<Hayate>().enabled = false;
				type1b.GetComponent<Hayate>().enabled = false;
				
				type2.GetComponent<Hayate>().enabled = false;
				type2.renderer.enabled = false;
				type2b.GetComponent<Hayate>().enabled = false;
				type2b.renderer.enabled = false;
				
				// The type3 pair gets only its Hayate components enabled; its renderers are not
				// touched, so it is visible only if it was already showing.
				type3.GetComponent<Hayate>().enabled = true;
				type3b.GetComponent<Hayate>().enabled = true;
				
				// Pairs 4 to 9 are stopped and hidden in the same way as pair 2.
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
				
				// Each button gets its own material copy: button 3 becomes opaque (150, 150, 150,
				// 255) and the others dim grey at alpha 150.
				button1.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button2.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				
				button3.renderer.material.SetColor("_Color",new Color32(150, 150, 150,255));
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
