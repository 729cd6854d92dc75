/*
 * A scene-held registry of shared prefabs, found by its tag on first use and cached.
 */
using UnityEngine;

public class PrefabRepository : MonoBehaviour {
  public GameObject ChunkPrefab, ExitChunkPrefab, ExitPaddingChunkPrefab, PickupPrefab, EnemyCorpsePrefab,
  EscapingEnemyPrefab;
  private static PrefabRepository instance;
  
  public static PrefabRepository Instance {
    get {
      // Unity's overloaded == treats a destroyed component as null, so after a scene change the
      // tag lookup runs again.
      if (instance == null) {
        instance = GameObject.FindWithTag("PrefabRepository").GetComponent<PrefabRepository>();
      }
      return instance;
    }
  }
}
