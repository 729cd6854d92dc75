/*
 * Counts this projectile in the shared governor from Start until it is destroyed. Each one also
 * writes its own MaxProjectiles limit into the governor.
 */
using UnityEngine;

public class ProjectileLifespanRecorder : MonoBehaviour {
  public int MaxProjectiles = 1;

  void Start() {
    var projectileRateGovernor = ProjectileRateGovernor.Instance;
    projectileRateGovernor.MaxProjectiles = MaxProjectiles;
    projectileRateGovernor.AddProjectile();
  }

  void OnDestroy() {
    ProjectileRateGovernor.Instance.RemoveProjectile();
  }
}
