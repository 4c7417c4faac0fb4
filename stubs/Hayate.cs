// Stand-in for the Hayate turbulence add-on, of which the scene's scripts only switch `enabled`. It
// moves no particles.
using UnityEngine;

public class Hayate : MonoBehaviour {
}
