// Stand-in for Unity's image effects (Standard Assets): the camera's bloom effects, of which the
// scene's scripts only switch `enabled`. They draw nothing.
using UnityEngine;

public class Bloom : MonoBehaviour {
}

public class BloomAndLensFlares : MonoBehaviour {
}
