/*
 * Keeps three chunks ahead of the player. Each frame it retires the rearmost chunk once the Dude
 * has moved far enough past it, then spawns chunks in front until three exist. The list runs
 * oldest first, so index 0 is farthest back and the last entry is farthest forward.
 */
using System.Collections.Generic;
using UnityEngine;

public class HorizonRegenerator : MonoBehaviour {
	public ChunkSequencer ChunkSequencer;
	public Vector3 OffsetBetweenChunks;
	public Vector3 InitialSpawnPoint;
	public float CullDistance = 50f;

	private List<GameObject> chunks = new List<GameObject>();
	private Transform DudeTransformInstance;

	/// <summary>
	/// Update stays off until Initialize runs, so no chunks spawn before the sequencer is ready.
	/// </summary>
	void Awake() {
		enabled = false;
	}

	public void Initialize() {
		enabled = true;
		ChunkSequencer.Initialize();
		CullAndSpawn();
	}

	void Update() {
		CullAndSpawn();
	}

	/// <summary>
	/// At most one chunk is culled per call, so a large jump clears the backlog over several
	/// frames.
	/// </summary>
	private void CullAndSpawn() {
		CullChunks();
		while(ChunksInPlay < 3) {
			SpawnNextChunk();
		}
	}

	private void CullChunks() {
		if(FarthestBackChunkShouldBeCulled) {
			RemoveFarthestBackChunk();
		}
	}

	private void RemoveFarthestBackChunk() {
		GameObject chunk = FarthestBackChunk;
		chunks.RemoveAt(0);
		ChunkRemover chunkRemover = chunk.GetComponent<ChunkRemover>();
		if(chunkRemover) {
			chunkRemover.Remove();
		}
	}

	private bool FarthestBackChunkShouldBeCulled {
		get {
			GameObject chunk = FarthestBackChunk;
			if(chunk != null) {
				// With the Dude at z 120 and the rear chunk at z 60, the gap of 60 exceeds 50, so
				// the chunk is culled.
				return DudeTransform.position.z - FarthestBackChunk.transform.position.z > CullDistance;
			}
			return false;
		}
	}

	private int ChunksInPlay { get { return chunks.Count; } }

	private void SpawnNextChunk() {
		GameObject chunk = ChunkSequencer.Create(NextChunkPosition);
		chunks.Add(chunk);
	}

	private GameObject FarthestBackChunk {
		get {
			if(chunks.Count > 0) {
				return chunks[0];
			}
			return null;
		}
	}

	private GameObject FarthestForwardChunk {
		get {
			if(chunks.Count > 0) {
				return chunks[chunks.Count - 1];
			}
			return null;
		}
	}

	/// <summary>
	/// The first chunk goes to InitialSpawnPoint, and each later one sits OffsetBetweenChunks
	/// beyond the current front chunk.
	/// </summary>
	private Vector3 NextChunkPosition {
		get {
			GameObject farthestforwardChunk = FarthestForwardChunk;
			if(farthestforwardChunk != null) {
				return farthestforwardChunk.transform.position + OffsetBetweenChunks;
			} 
			return InitialSpawnPoint;
		}
	}

	private Transform DudeTransform {
		get {
			if(DudeTransformInstance == null) {
				DudeTransformInstance = GameObject.FindWithTag("Dude").transform;
			}
			return DudeTransformInstance;
		}
	}
}
