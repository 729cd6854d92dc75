/*
 * Builds one chunk layout by giving each of the WIDTH × LENGTH cells a random kind. The chances
 * come from the current GameRules. Each cell draws its own fresh random values, so neighbouring
 * cells are independent.
 */
using UnityEngine;

public class RandomChunkLayoutFactory {
  public static ChunkLayout Create() {
    var layout = new ChunkLayout();
    
    for (int col = 0; col < GlobalChunkOptions.WIDTH; col++) {
      for (int row = 0; row < GlobalChunkOptions.LENGTH; row++) {
        layout.SetCell(col, row, RandomCell);
      }
    }
    
    return layout;
  }
  
  private static ChunkCell RandomCell {
    get {
      // The checks run in order, each with a new roll, so a later kind is tried only when the
      // earlier ones fail. With the defaults of 0.03, 0.02 and 0.0025, the odds are enemy 3%,
      // obstacle 0.97 × 0.02 ≈ 1.94%, pickup ≈ 0.24%, and empty about 94.8%.
      if (ShouldSpawnEnemy()) {
        return new EnemyCell();
      } else if (ShouldSpawnObstacle()) {
        return new ObstacleCell();
      } else if (ShouldSpawnPickup()) {
        return new PickupCell();
      } else {
        return new EmptyCell();
      }
    }
  }
  
  private static ProceduralGeneratorSettings ProceduralGeneratorSettings {
    get {
      return GameOptions.GameRules.ProceduralGeneratorSettings;
    }
  }
  
  private static bool ShouldSpawnEnemy() {
    // Strict < means a chance of 0 never spawns.
    return Random.value < ProceduralGeneratorSettings.EnemySpawnChance;
  }
  
  private static bool ShouldSpawnObstacle() {
    return Random.value < ProceduralGeneratorSettings.ObstacleSpawnChance;
  }
  
  private static bool ShouldSpawnPickup() {
    return Random.value < ProceduralGeneratorSettings.PickupSpawnChance;
  }
}
