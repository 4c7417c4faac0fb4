/*
 * Makes pair 7 the active one when a touch lands on it. The "x,y" string is turned into a screen
 * point and raycast from the main camera, and a nearest hit named "type7" turns on Hayate and the
 * renderer for type7 and type7b. The same hit turns off Hayate on all other pairs and highlights
 * button7 by giving it an opaque color. Nothing here undoes the change.
 */
using UnityEngine;

public class Type7 : MonoBehaviour 

{
    /// <summary>
    /// The Hayate lookups below need every one of these renderers assigned, and each must have that
    /// component, or a NullReferenceException stops the branch with only part of it applied.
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
    public GameObject button1,button2,button3,button4,button5,button6,button7,button8,button9;

    void SendTouchXYOneTime(string xy)
    {
        string[] position = xy.Split( new char[ 1 ] { ',' } );
        // The string must hold two numbers separated by a comma, or indexing and float.Parse
        // throw. The y value is mirrored to Unity's bottom-left origin: at a height of 1920,
        // "400,1000" becomes (400, 920, 0).
        Vector3 touchPosition = new Vector3( float.Parse( position[ 0 ] ), Screen.height - float.Parse( position[ 1 ] ), 0 );
	    
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(touchPosition);
	    
        // Only the first collider hit is tested, so anything in front of "type7" prevents
        // selection, and a ray that hits nothing leaves everything as it was.
        if(Physics.Raycast(ray, out hit))
	    {
		    if(hit.collider.gameObject.name == "type7")
		    {
				// Pairs 1 and 3 have only Hayate disabled, and their renderers stay as they were.
				type1.GetComponent<Hayate>().enabled = false;
				type1b.GetComponent<Hayate>().enabled = false;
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
				type7.GetComponent<Hayate>().enabled = true;
				type7.renderer.enabled = true;
				type7b.GetComponent<Hayate>().enabled = true;
				type7b.renderer.enabled = true;
				type8.GetComponent<Hayate>().enabled = false;
				type8.renderer.enabled = false;
				type8b.GetComponent<Hayate>().enabled = false;
				type8b.renderer.enabled = false;
				type9.GetComponent<Hayate>().enabled = false;
				type9.renderer.enabled = false;
				type9b.GetComponent<Hayate>().enabled = false;
				type9b.renderer.enabled = false;
				// Other buttons get alpha 150 grey, making them semi-transparent, while button7
				// gets 150,150,150 at alpha 255, making it fully opaque.
				button1.renderer.material.SetColor("_Color",new Color32(118,118,118,150));
				button2.renderer.material.SetColor("_Color",new Color32(118,118,118,150));
				button3.renderer.material.SetColor("_Color",new Color32(118,118,118,150));
				button4.renderer.material.SetColor("_Color",new Color32(118,118,118,150));
				button5.renderer.material.SetColor("_Color",new Color32(118,118,118,150));
				button6.renderer.material.SetColor("_Color",new Color32(118,118,118,150));
				button7.renderer.material.SetColor("_Color",new Color32(150,150,150,255));
				button8.renderer.material.SetColor("_Color",new Color32(118,118,118,150));
				button9.renderer.material.SetColor("_Color",new Color32(118,118,118,150));
				
		    }
	    
	    }
	}
}
