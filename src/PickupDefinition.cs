/*
 * Serializable pairing of a pickup's material with the name of its pickup effect.
 */
using UnityEngine;

[System.Serializable]
public class PickupDefinition
{
    public Material Material;
    public string PickupEffectName;
}
