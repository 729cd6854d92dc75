/*
 * Counts live projectiles for a scene-wide cap and is found by tag on first use. IsCapped is true
 * once the count reaches MaxProjectiles. For example, with a maximum of 1 and one live projectile
 * it is capped, and it frees again when that projectile's OnDestroy decrements the count.
 */
using UnityEngine;

public class ProjectileRateGovernor : MonoBehaviour {
  private static ProjectileRateGovernor instance;
  private int ProjectileCount;
  public int MaxProjectiles = 1;

  public static ProjectileRateGovernor Instance {
    get {
      if (instance == null) {
        instance = GameObject.FindWithTag("ProjectileRateGovernor").GetComponent<ProjectileRateGovernor>();
      }
      return instance;
    }
  }

  public void AddProjectile() {
    ProjectileCount += 1;
  }

  public void RemoveProjectile() {
    ProjectileCount -= 1;
  }

  public bool IsCapped() {
    return ProjectileCount >= MaxProjectiles;
  }
}
