/*
 * Spawns the exit padding chunk prefab with no rotation and, unlike the exit chunk, runs no
 * initialization step.
 */
using UnityEngine;

public class ExitPaddingChunkFactory {
	public static GameObject Create(Vector3 position) {
		return Object.Instantiate(Prefab, position, Quaternion.identity) as GameObject;
	}

	private static GameObject Prefab {
		get { return PrefabRepository.Instance.ExitPaddingChunkPrefab; }
	}
}
