/*
 * Stops each listed particle system, then returns this object to the shared object pool for reuse.
 */
using UnityEngine;

public class GameObjectRepooler : MonoBehaviour {
	public ParticleSystem[] ParticleSystems;

	public void Remove() {
		foreach(ParticleSystem system in ParticleSystems) {
			system.Stop();
		}

		ObjectPool.Instance.Enqueue(gameObject);
	}
}
