/*
 * Chooses per call between a handmade layout collection and a single random one.
 */
using UnityEngine;

public class ProceduralLayoutCollectionFactory {
  public static ChunkLayout[] Create() {
    if (ShouldGenerateHandmadeLayoutCollection) {
      return HandmadeLayoutCollectionFactory.Create();
    } else {
      return RandomLayoutCollectionFactory.Create();
    }
  }
  
  private static bool ShouldGenerateHandmadeLayoutCollection {
    get {
      // Random.value spans 0 to 1 inclusive, so with the default 0.25 roughly a quarter of calls
      // pick handmade.
      return Random.value <= GameOptions.GameRules.ProceduralGeneratorSettings.PrebuiltLayoutChance;
    }
  }
}
