using UnityEngine;

public class FrameRateLimiter : MonoBehaviour {

	public int FPS = 30;

	void Awake () {
		// vSync must be off, or Unity ignores targetFrameRate.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = FPS;
	}
}
