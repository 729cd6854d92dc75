/*
 * On Start, applies one uniformly chosen entry from Materials; an empty array makes the indexing
 * throw.
 */
using UnityEngine;

public class RandomMaterial : MonoBehaviour {
  public Material[] Materials;
  public MaterialChanger MaterialChanger;

  void Start() {
    MaterialChanger.ChangeMaterial(NextMaterial);
  }
  
  Material NextMaterial {
    get {
      return Materials[Random.Range(0, Materials.Length)];
    }
  }
}
