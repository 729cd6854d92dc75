/*
 * Holds the Home scene's prefabs. Instance is found by the exact path Global/HomePrefabRepository
 * on first access and then cached, so renaming either object breaks the lookup.
 */
using UnityEngine;

public class HomePrefabRepository : MonoBehaviour {
	public GameObject OverworldIconPrefab;
	public GameObject UnlockedCharacterSelectorPrefab;
	public GameObject PointsLockedCharacterSelectorPrefab;
	public GameObject PurchaseLockedCharacterSelectorPrefab;
	public GameObject StoreItemPrefab;
	public GameObject StoreStatusBarPrefab;

	private static HomePrefabRepository instance;

	public static HomePrefabRepository Instance {
		get {
			if(instance == null) {
				instance = GameObject.Find("Global/HomePrefabRepository").GetComponent<HomePrefabRepository>();
			}
			return instance;
		}
	}
}
