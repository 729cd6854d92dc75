/*
 * Wraps one freshly randomized chunk layout in a single-element collection.
 */
using UnityEngine;

public class RandomLayoutCollectionFactory {
  public static ChunkLayout[] Create() {
    return new ChunkLayout[] { RandomChunkLayoutFactory.Create() };
  }
}
