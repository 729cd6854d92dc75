/*
 * Per-rules probabilities for procedural generation. The Range attributes bound the inspector
 * sliders; for example, the pickup chance caps at 0.005.
 */
using System;
using UnityEngine;

[Serializable]
public class ProceduralGeneratorSettings {
  [Range(0.00f, 1.00f)]
  public float PrebuiltLayoutChance = 0.25f;
  [Range(0.00f, 0.06f)]
  public float EnemySpawnChance = 0.03f;
  [Range(0.00f, 0.04f)]
  public float ObstacleSpawnChance = 0.02f;
  [Range(0.00f, 0.005f)]
  public float PickupSpawnChance = 0.0025f;
}
