/*
 * Moves the object forward every frame at ForwardSpeed units per second, with the speed set
 * through Initialize.
 */
using UnityEngine;

public class Propeller : MonoBehaviour {
  [HideInInspector]
  public float ForwardSpeed;  

  public void Initialize(float forwardSpeed) {
    ForwardSpeed = forwardSpeed;
  }
  
  void Update() {
    var localPosition = transform.localPosition;
    // transform.forward is in world space while localPosition is relative to the parent, so the
    // motion follows forward only under an unrotated, unscaled parent.
    transform.localPosition = localPosition + transform.forward * ForwardSpeed * Time.deltaTime;
  }
}
