/*
 * Tag-located, cached singleton that keeps no health value; TakeDamage sends every call straight
 * to DudeDeathController.Instance.Die.
 */
using UnityEngine;

public class HealthController : MonoBehaviour {
	private static HealthController instance;

	public static HealthController Instance {
		get {
			if(instance == null) {
				instance = GameObject.FindWithTag("HealthController").GetComponent<HealthController>();
			}
			return instance;
		}
	}

	public void TakeDamage() {
		DudeDeathController.Instance.Die();	
	}
}
