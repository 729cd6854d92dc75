/*
 * Holds inspector-assigned pickup definitions on a scene object tagged
 * "PickupDefinitionRepository". It offers lookup by effect name, a uniformly random pick, and
 * named shortcuts for each effect. Instance finds the tagged object on first access and caches it,
 * so that object must exist in the scene by then. Each shortcut string must match exactly one
 * definition's PickupEffectName.
 */
using UnityEngine;
using System.Linq;

public class PickupDefinitionRepository : MonoBehaviour {
	private static PickupDefinitionRepository instance;
    public PickupDefinition[] PickupDefinitions;
		
  public static PickupDefinitionRepository Instance {                                              
    get {                                                                                        
      if (instance == null) {                                                                  
        instance = GameObject.FindWithTag("PickupDefinitionRepository").GetComponent<PickupDefinitionRepository>();
      }                                                                                        
      return instance;                                                                         
    }                                                                                            
  }  
  
  public PickupDefinition Find(string name) {
 	// LINQ Single throws InvalidOperationException when no definition has the name or when two or
 	// more share it.
 	return PickupDefinitions.Single((pickupDefinition) => {
      return pickupDefinition.PickupEffectName == name;
    });
  }
  
  public PickupDefinition Random {
    get {
      return PickupDefinitions[RandomPickupIndex];
    }
  }
  
  public PickupDefinition StandardFireballPickup {
    get {
      return Find("StandardPickupEffect");
    }
  }
  
  public PickupDefinition SpreadFireballPickup {
    get {
      return Find("SpreadPickupEffect");
    }
  }
  
  public PickupDefinition PierceFireballPickup {
    get {
      return Find("PiercePickupEffect");
    }
  }
  
  public PickupDefinition SlowMotionPickup {
    get {
      return Find("SlowMotionPickupEffect");
    }
  }
  
  public PickupDefinition SuperSizePickup {
    get {
      return Find("SuperSizePickupEffect");
    }
  }
  
  public PickupDefinition CoinPickup {
    get {
      return Find("MoneyPickupEffect");
    }
  }
  
  public PickupDefinition MagicTabletPickup {
    get {
      return Find("MagicTabletPickupEffect");
    }
  }
  
  public PickupDefinition SuperSpeedPickup {
    get {
      return Find("SuperSpeedPickupEffect");
    }
  }
  
  private int RandomPickupIndex {
    get {
      // The int overload of Range excludes its maximum, so the index runs from 0 to Length - 1.
      // For example, 8 definitions give indices 0 through 7. An empty array yields 0 and the
      // indexing throws.
      return UnityEngine.Random.Range(0, PickupDefinitions.Length);
    }
  }
}
