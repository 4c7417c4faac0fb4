/*
 * Spins the object about the down axis at speed degrees per second while isEnabled is set.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
public bool isEnabled;
public float speed = 10.0f;

void Update() 
{    
	
    if (isEnabled)
    {
	transform.Rotate(Vector3.down * Time.deltaTime * speed);
    }
}

public void SetRotation(bool opt) 
{    
	
    isEnabled = opt;
}
}
