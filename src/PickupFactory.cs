/*
 * Spawns a pickup from the shared pickup prefab at a position with no rotation, parents it, and
 * configures it from a definition.
 */
using UnityEngine;

public class PickupFactory {
  public static GameObject Create(Vector3 position, Transform parent, PickupDefinition pickupDefinition) {
    GameObject pickup = Object.Instantiate(PickupPrefab, position, Quaternion.identity) as GameObject;
    pickup.transform.parent = parent;
    // The prefab must carry a PickupInitializer, or this call throws.
    pickup.GetComponent<PickupInitializer>().Initialize(pickupDefinition);
    return pickup;
  }
  
  private static GameObject PickupPrefab {
    get {
      return PrefabRepository.Instance.PickupPrefab;
    }
  }
}
