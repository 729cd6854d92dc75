/*
 * On Start, hands the inspector speed (default 30 units per second) to the Propeller.
 */
using UnityEngine;

public class ProjectileInitializer : MonoBehaviour {
  public Propeller Propeller;
  public float ForwardSpeed = 30f;

  void Start() {
    Propeller.Initialize(ForwardSpeed);
  }
}
