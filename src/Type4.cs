/*
 * Handles one touch given as an "x,y" string whose y counts down from the top of the screen. When
 * the nearest raycast hit is named exactly "type4", it enables and shows the type4 pair and turns
 * Hayate off on every other pair. It hides pairs 2 and 5 to 9 and highlights button 4. Each such
 * hit also advances Hits, which picks the mesh on point and the matching texture on button 4.
 * Repeated hits cycle through sphere, star and heart.
 */
using UnityEngine;

public class Type4 : MonoBehaviour
{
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
	/// Its MeshFilter mesh is replaced on each type4 selection.
	/// </summary>
	public GameObject point;
	
	public Mesh Heart;
	
	public Mesh Sphare;
	
	public Mesh Star;
	
	/// <summary>
	/// Hits is public, so its starting value comes from the Inspector. After any hit starting from
	/// 0 or more, it holds 1, 2 or 3.
	/// </summary>
	public int Hits;
	
	public GameObject button1;
	
	public GameObject button2;
	
	public GameObject button3;
	
	public GameObject button4;
	
	public GameObject button5;
	
	public GameObject button6;
	
	public GameObject button7;
	
	public GameObject button8;
	
	public GameObject button9;
	
	
	/// <summary>
	/// These textures are paired with the meshes: square with Sphare, star with Star, heart with
	/// Heart.
	/// </summary>
	public Texture square;
	public Texture star;
	public Texture heart;
	
	private void SendTouchXYOneTime(string xy)
	{
		// The text needs two comma-separated numbers; otherwise an exception is thrown and Hits is
		// not advanced.
		string[] xyArray = xy.Split(',');
		
		// The y value is flipped for Unity's bottom-origin screen space: with Screen.height 1000,
		// "400,250" gives (400, 750, 0).
		Vector3 clickPoint = new Vector3 (float.Parse(xyArray[0]),Screen.height - float.Parse(xyArray[1]),0.0f);
		
		RaycastHit hit ;
		
		Ray ray = Camera.main.ScreenPointToRay(clickPoint);
		
		if (Physics.Raycast(ray,out hit))
		{
			if (hit.collider.gameObject.name == "type4")
			{
				
				// Pairs 1 and 3 only lose Hayate; their renderers are left unchanged.
				type1.GetComponent<Hayate>().enabled = false;
				type1b.GetComponent<Hayate>().enabled = false;
				
				type2.GetComponent<Hayate>().enabled = false;
				type2.renderer.enabled = false;
				type2b.GetComponent<Hayate>().enabled = false;
				type2b.renderer.enabled = false;
				
				type3.GetComponent<Hayate>().enabled = false;
				type3b.GetComponent<Hayate>().enabled = false;
				
				// Pair 4 is enabled and made visible explicitly, so it reappears after another
				// selection hid it.
				type4.GetComponent<Hayate>().enabled = true;
				type4.renderer.enabled = true;
				type4b.GetComponent<Hayate>().enabled = true;
				type4b.renderer.enabled = true;
				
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
				
				// Button 4 becomes opaque (150, 150, 150, 255) and the others dim grey at alpha
				// 150, each on its own material copy.
				button1.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button2.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button3.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				
				button4.renderer.material.SetColor("_Color",new Color32(150, 150, 150,255));
				button5.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button6.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button7.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button8.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				button9.renderer.material.SetColor("_Color",new Color32(118, 118, 118,150));
				
				
				// The counter advances on every type4 hit, including the hit that first selects
				// it.
				Hits++;
				// The nested checks run in order and each deeper one overwrites the mesh and
				// texture, so the deepest level reached wins. Hits 1 gives Sphare and square, 2
				// gives Star and star, and 3 gives Heart and heart. A value of 0 or less after the
				// increment changes nothing.
				if (Hits >= 1)
				{
					point.GetComponent<MeshFilter>().mesh = Sphare;
					// The texture goes onto the same per-button material that was just tinted, so
					// the colour and the texture both apply.
					button4.renderer.material.SetTexture("_MainTex", square);
					if (Hits >= 2)
					{
						point.GetComponent<MeshFilter>().mesh = Star;
						button4.renderer.material.SetTexture("_MainTex", star);
						if (Hits >= 3)
						{
							point.GetComponent<MeshFilter>().mesh = Heart;
							button4.renderer.material.SetTexture("_MainTex", heart);
							if (Hits >= 4)
							{
								// Reaching 4 wraps back to 1 and the sphere, so taps cycle sphere,
								// star, heart, sphere. A starting value of 3 or more also lands
								// here on its first hit.
								Hits = 1;
								point.GetComponent<MeshFilter>().mesh = Sphare;
								button4.renderer.material.SetTexture("_MainTex", square);
							}
						}
					}
				}		
			}
			
		}
		
	}
	
}
