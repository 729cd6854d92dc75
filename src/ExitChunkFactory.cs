/*
 * Spawns the exit chunk prefab from the shared prefab repository at a position with no rotation,
 * then runs its exit initializer.
 */
using UnityEngine;

public class ExitChunkFactory {
	public static GameObject Create(Vector3 position) {
		GameObject exitChunk = Object.Instantiate(Prefab, position, Quaternion.identity) as GameObject;
		exitChunk.GetComponent<ExitInitializer>().Initialize();
		return exitChunk;
	}

	private static GameObject Prefab {
		get { return PrefabRepository.Instance.ExitChunkPrefab; }
	}
}
