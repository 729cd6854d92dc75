/*
 * On Start, builds the game scene by instantiating the UI root, dolly and global prefabs at the
 * origin, then initializes the global object.
 */
using UnityEngine;

public class GameInitializer : MonoBehaviour {
	public GameObject UIRootPrefab;
	public GameObject DollyPrefab;
	public GameObject GlobalPrefab;

	void Start () {
		Instantiate(UIRootPrefab);
		Instantiate(DollyPrefab);
		GameObject global = Instantiate(GlobalPrefab);
		global.GetComponent<GameGlobalInitializer>().Initialize();
	}

	/// <summary>
	/// This helper hides Object.Instantiate and fixes the position to the origin with identity
	/// rotation.
	/// </summary>
	private GameObject Instantiate(GameObject prefab) {
		return Object.Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
	}
}
