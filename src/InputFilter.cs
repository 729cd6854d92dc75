/*
 * Eases the accelerometer reading toward each new sample, scales it by Sensitivity and clamps x to
 * ±XClamp, then exposes the result as Input.
 */
using UnityEngine;

public class InputFilter : MonoBehaviour
{
    public Vector3 Input;
	public AccelerometerAdapter AccelerometerAdapter;
	public float Filter = 20.0f;
	public float Sensitivity = 4.0f;
	public float XClamp = 3.0f;

	private Vector3 accel;

	void Start ()
	{
		accel = AccelerometerAdapter.Input;
	}
	
	void Update ()
	{
		// Lerp clamps its factor to 1, so with Filter 20 any frame longer than 0.05 s jumps
		// straight to the new reading.
		accel = Vector3.Lerp(accel, AccelerometerAdapter.Input, Filter*Time.deltaTime);
		Vector3 adjustedAccel = accel * Sensitivity;
		adjustedAccel.x = Mathf.Clamp(adjustedAccel.x, -XClamp, XClamp);
		Input = adjustedAccel;
	}
}
