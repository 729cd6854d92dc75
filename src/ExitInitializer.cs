/*
 * The exit chunk factory calls Initialize right after spawning, and the method does no work.
 */
using UnityEngine;

public class ExitInitializer : MonoBehaviour {
	public void Initialize() {}
}
