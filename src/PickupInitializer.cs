/*
 * Dresses a spawned pickup from its definition by swapping its material and attaching the effect
 * component named by PickupEffectName.
 */
using UnityEngine;

public class PickupInitializer : MonoBehaviour {
  public MaterialChanger MaterialChanger;
  public GameObject PickupEffectContainer;

  public void Initialize(PickupDefinition pickupDefinition) {
    MaterialChanger.ChangeMaterial(pickupDefinition.Material);
    // The string overload resolves the component type by class name, so PickupEffectName must
    // equal a class name such as PiercePickupEffect.
    PickupEffectContainer.AddComponent(pickupDefinition.PickupEffectName);
  }
}
