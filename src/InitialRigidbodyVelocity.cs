/*
 * On Start, gives the rigidbody a random velocity, with each axis picked on its own between
 * MinVelocity and MaxVelocity.
 */
using UnityEngine;

public class InitialRigidbodyVelocity : MonoBehaviour {
	public Vector3 MinVelocity;
	public Vector3 MaxVelocity;

	void Start () {
		rigidbody.velocity = new Vector3(Random.Range(MinVelocity.x, MaxVelocity.x), Random.Range(MinVelocity.y, MaxVelocity.y), Random.Range(MinVelocity.z, MaxVelocity.z));
	}
}
