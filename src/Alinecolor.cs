/*
 * Tracks touches on the object named "1line" and steps a shared visual stage with each one. The
 * incoming "x,y" string is parsed and raycast from the main camera, and each hit increments Hits.
 * Nested checks then repaint the tint and emission colours of the assigned renderers, and start or
 * stop the particle systems. Stages 1 to 5 each have their own colour set, stage 6 swaps in the
 * Offf texture and stops the particles, and the seventh hit wraps back to stage 1.
 */
using UnityEngine;

	public class Alinecolor : MonoBehaviour {

	public ParticleSystem one; 
	public ParticleSystem two; 
	public ParticleSystem third;
	public ParticleSystem four;
	public ParticleSystem five;
	public ParticleSystem sixth;
	public TrailRenderer pc;
	public TrailRenderer pc2;
	public GameObject light2;
	public GameObject sparkles;
	public GameObject sparkles5;
	public GameObject Aline;
	public GameObject fifth;
	public TrailRenderer six;
	public GameObject seven;
	public GameObject eight;
	public GameObject nine;
	public Texture Onn;
	public Texture Offf;

	
	/// <summary>
	/// Current stage; 0 until the first hit, then kept between 1 and 6 because reaching 7 resets it
	/// to 1 inside the same call.
	/// </summary>
	public int Hits = 0;

	/// <summary>
	/// Expects at least two comma-separated numbers, such as "120,340"; a missing part or a
	/// non-numeric part makes the split or float.Parse throw.
	/// </summary>
	private void SendTouchXYOneTime(string xy){
	string[] myStringArray = xy.Split(','); 
	// Subtracts the touch Y from Screen.height because the incoming Y is counted from the top,
	// while Unity screen space starts at the bottom; on an 800-pixel-high screen, Y 340 becomes
	// 460.
	Vector3 pos = new Vector3(float.Parse(myStringArray[0]),Screen.height - float.Parse(myStringArray[1]),0);
	RaycastHit hitInfo;
	Ray theRay = Camera.main.ScreenPointToRay(pos);
	
	// Only the first collider along the ray counts, so another object in front of "1line" blocks
	// the hit.
	if (Physics.Raycast(theRay,out hitInfo)){
	if((hitInfo.collider.gameObject.name)==("1line")){
	Hits++;
	// Each stage's block sits inside the previous one, so a higher Hits value runs every lower
	// block first and the last writes win; with Hits 3 the stage 1 and 2 colours are set and then
	// overwritten by stage 3's green (60, 255, 50).
	if (Hits>= 1)
	{
			// The Onn texture and the particle Play calls are reapplied on every hit from stage 1
			// on, and only stage 6 replaces or stops them.
			Aline.renderer.material.SetTexture("_MainTex", Onn);	
Aline.renderer.material.SetColor("_EmisColor",new Color32 (255, 0, 0, 0)); 
			pc.renderer.material.SetColor("_TintColor", new Color32 (255, 100, 100, 255));
			pc2.renderer.material.SetColor("_TintColor", new Color32 (255, 200, 200, 255));
			six.renderer.material.SetColor("_TintColor", new Color32 (255, 100, 100, 255));
			light2.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 65));
			sparkles5.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 235));
			fifth.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 65));
			seven.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 100));
			eight.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 65));
			nine.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 65));
			sparkles.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 235));
			// seven, eight and nine are GameObjects, so they are started through their
			// particleSystem component, while the first six are used directly.
			one.particleSystem.Play();
			two.particleSystem.Play();
			third.particleSystem.Play();
			four.particleSystem.Play();
			five.particleSystem.Play();
			sixth.particleSystem.Play();
			seven.particleSystem.Play();
			eight.particleSystem.Play();
			nine.particleSystem.Play();

			// Stage 2 repaints the same renderers in blue (25, 160, 255), keeping the alpha each
			// one had in stage 1.
			if (Hits>= 2)
			{
				pc.renderer.material.SetColor("_TintColor", new Color32 (25, 160, 255, 255));
				pc2.renderer.material.SetColor("_TintColor", new Color32 (25, 160, 255, 255));
				light2.renderer.material.SetColor("_TintColor", new Color32 (25, 160, 255, 65));
				sparkles.renderer.material.SetColor("_TintColor", new Color32 (25, 160, 255, 235));
				sparkles5.renderer.material.SetColor("_TintColor", new Color32 (25, 160, 255, 235));
				Aline.renderer.material.SetColor("_EmisColor",new Color32 (0, 180, 255, 0)); 
				fifth.renderer.material.SetColor("_TintColor", new Color32 (25, 160, 255, 255));
				six.renderer.material.SetColor("_TintColor", new Color32 (25, 160, 255, 255));
				seven.renderer.material.SetColor("_TintColor", new Color32 (25, 160, 255, 100));
				eight.renderer.material.SetColor("_TintColor", new Color32 (25, 160, 255, 65));
				nine.renderer.material.SetColor("_TintColor", new Color32 (25, 160, 255, 65));

				// Stage 3 uses green, with slightly different shades for the trail and light
				// groups.
				if (Hits>= 3)
				{
					pc.renderer.material.SetColor("_TintColor", new Color32 (60, 255, 50, 225));
					pc2.renderer.material.SetColor("_TintColor", new Color32 (60, 255, 50, 255));
					light2.renderer.material.SetColor("_TintColor", new Color32 (50, 255, 40, 65));
					sparkles.renderer.material.SetColor("_TintColor", new Color32 (60, 255, 50, 235));
					sparkles5.renderer.material.SetColor("_TintColor", new Color32 (60, 255, 50, 235));
					Aline.renderer.material.SetColor("_EmisColor",new Color32 (50, 255, 0, 0)); 
					fifth.renderer.material.SetColor("_TintColor", new Color32 (50, 255, 40, 65));
					six.renderer.material.SetColor("_TintColor", new Color32 (60, 255, 50, 225));
					seven.renderer.material.SetColor("_TintColor", new Color32 (50, 255, 40, 100));
					eight.renderer.material.SetColor("_TintColor", new Color32 (50, 255, 40, 65));
					nine.renderer.material.SetColor("_TintColor", new Color32 (50, 255, 40, 65));

					// Stage 4 uses (80, 80, 255) for the tints, with a separate (80, 0, 210)
					// emission on Aline.
					if (Hits>= 4)
					{
						pc.renderer.material.SetColor("_TintColor", new Color32 (80, 80, 255, 255));
						pc2.renderer.material.SetColor("_TintColor", new Color32 (80, 80, 255, 255));
						light2.renderer.material.SetColor("_TintColor", new Color32 (80, 80, 255, 65));
						sparkles.renderer.material.SetColor("_TintColor", new Color32 (80, 80, 255, 235));
						sparkles5.renderer.material.SetColor("_TintColor", new Color32 (80, 80, 255, 235));
						Aline.renderer.material.SetColor("_EmisColor",new Color32 (80, 0, 210, 0)); 
						fifth.renderer.material.SetColor("_TintColor", new Color32 (80, 80, 255, 65));
						six.renderer.material.SetColor("_TintColor", new Color32 (80, 80, 255, 255));
						seven.renderer.material.SetColor("_TintColor", new Color32 (80, 80, 255, 100));
						eight.renderer.material.SetColor("_TintColor", new Color32 (80, 80, 255, 65));
						nine.renderer.material.SetColor("_TintColor", new Color32 (80, 80, 255, 65));

						// Stage 5 uses orange (255, 120, 50) for the tints, with (255, 125, 0)
						// emission on Aline.
						if (Hits>= 5)
						{
							pc.renderer.material.SetColor("_TintColor", new Color32 (255, 120, 50, 255));
							pc2.renderer.material.SetColor("_TintColor", new Color32 (255, 120, 50, 255));
							light2.renderer.material.SetColor("_TintColor", new Color32 (255, 120, 50, 65));
							sparkles.renderer.material.SetColor("_TintColor", new Color32 (255, 120, 50, 235));
							sparkles5.renderer.material.SetColor("_TintColor", new Color32 (255, 120, 50, 235));
							Aline.renderer.material.SetColor("_EmisColor",new Color32 (255, 125, 0, 0)); 
							fifth.renderer.material.SetColor("_TintColor", new Color32 (255, 120, 50, 65));
							six.renderer.material.SetColor("_TintColor", new Color32 (255, 120, 50, 255));
							seven.renderer.material.SetColor("_TintColor", new Color32 (255, 120, 50, 100));
							eight.renderer.material.SetColor("_TintColor", new Color32 (255, 120, 50, 65));
							nine.renderer.material.SetColor("_TintColor", new Color32 (255, 120, 50, 65));

							// Stage 6 turns the effect off by swapping in Offf, setting a white
							// emission and stopping all nine particle systems. The tint colours
							// keep their stage 5 values.
							if (Hits>= 6)
							{
								Aline.renderer.material.SetTexture("_MainTex", Offf);
								Aline.renderer.material.SetColor("_EmisColor",new Color32 (255, 255, 255, 0)); 
								one.particleSystem.Stop();
								two.particleSystem.Stop();
								third.particleSystem.Stop();
								four.particleSystem.Stop();
								five.particleSystem.Stop();
								sixth.particleSystem.Stop();
								seven.particleSystem.Stop();
								eight.particleSystem.Stop();
								nine.particleSystem.Stop();

								
								if (Hits>= 7)
								{
									
									// Resets to 1 rather than 0, so this seventh touch itself
									// shows stage 1 and the next touch moves on to stage 2.
									Hits = 1;
									Aline.renderer.material.SetTexture("_MainTex", Onn);
									pc.renderer.material.SetColor("_TintColor", new Color32 (255, 100, 100, 255));
									pc2.renderer.material.SetColor("_TintColor", new Color32 (255, 200, 200, 255));
									light2.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 65));
									sparkles.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 235));
									sparkles5.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 235));
									Aline.renderer.material.SetColor("_EmisColor",new Color32 (255, 0, 0, 0)); 
									fifth.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 65));
									six.renderer.material.SetColor("_TintColor", new Color32 (255, 100, 100, 255));
									seven.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 100));
									eight.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 65));
									nine.renderer.material.SetColor("_TintColor", new Color32 (255, 50, 50, 65));
									one.particleSystem.Play();
									two.particleSystem.Play();
									third.particleSystem.Play();
									four.particleSystem.Play();
									five.particleSystem.Play();
									sixth.particleSystem.Play();
									seven.particleSystem.Play();
									eight.particleSystem.Play();
									nine.particleSystem.Play();

									
	}}}}}}}}}
	
	}		}
