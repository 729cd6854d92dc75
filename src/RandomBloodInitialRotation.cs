/*
 * On Start, adds a random quarter-turn around Y to the current rotation.
 */
using UnityEngine;

public class RandomBloodInitialRotation : MonoBehaviour {
  void Start() {
    transform.rotation = Quaternion.Euler(transform.localEulerAngles + RandomRotation);
  }
  
  Vector3 RandomRotation {
    get {
      // The int Range gives 0 to 3, so the yaw added is 0, 90, 180 or 270 degrees.
      return new Vector3(0, Random.Range(0, 4) * 90, 0);
    }
  }
}
