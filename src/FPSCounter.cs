using UnityEngine;

/// <summary>
/// Shows a smoothed frame rate, recomputed every updateInterval seconds.
/// </summary>
public class FPSCounter : MonoBehaviour {
	public float updateInterval = 0.1f;
	private float accum = 0; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval

	void Start() {
		Destroy(gameObject);
	}

	void Update()
	{
		timeleft -= Time.deltaTime;
		// timeScale / deltaTime is this frame's rate: 1 / 0.02 gives 50. These are summed and
		// averaged over the interval.
		accum += Time.timeScale/Time.deltaTime;
		++frames;

		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 ) {
			// display two fractional digits (f2 format)
			float fps = accum/frames;
			string format = System.String.Format("{0:F2} FPS",fps);
			guiText.text = format;

			// Under 10 shows red, 10 up to 30 shows yellow, and 30 or more shows green.
			if(fps < 10)
				guiText.material.color = Color.red;
			else if(fps < 30)
				guiText.material.color = Color.yellow;
			else
				guiText.material.color = Color.green;
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
