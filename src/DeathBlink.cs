/*
 * Flashes the material between white and black every 0.05 seconds for as long as the object
 * exists.
 */
using UnityEngine;

using System.Collections;

public class DeathBlink : MonoBehaviour
{
	public MeshRenderer MeshRenderer;

	bool Blinked;
	float BlinkRate = .05f;

	void Start()
	{
		Blinked = false;
		StartCoroutine(WaitThenBlink());
	}

	IEnumerator WaitThenBlink()
	{
		yield return new WaitForSeconds(BlinkRate);
		Blink();
		// Each run starts the next run only after its own wait and Blink, so one chain is active
		// at a time.
		StartCoroutine(WaitThenBlink());
	}

	void Blink()
	{
		// Blinked starts false, so the first blink sets the colour to white.
		if (Blinked)
		{
			EnemyMaterial.color = Color.black;
		}
		else
		{
			EnemyMaterial.color = Color.white;
		}
		Blinked = !Blinked;
	}

	Material EnemyMaterial
	{
		get { return MeshRenderer.renderer.material; }
	}
}
