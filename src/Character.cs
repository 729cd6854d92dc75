/*
 * Serializable per-character data: run and die sprite prefixes, portrait sprite name and one
 * cannon prefab for each weapon kind.
 */
using UnityEngine;

[System.Serializable]
public class Character
{
    public CharacterType CharacterType;
    public string RunSpritePrefix;
    public string DieSpritePrefix;
    public string PortraitSpriteName;
    public GameObject StandardCannonPrefab;
    public GameObject SpreadCannonPrefab;
    public GameObject PierceCannonPrefab;
}
