/*
 * Reads a text asset, splits it into separate plans and parses each one into a chunk layout in
 * order; the overload with no parameter picks a random asset.
 */
using System.Linq;
using UnityEngine;

public class HandmadeLayoutCollectionFactory : MonoBehaviour {
	public static ChunkLayout[] Create(TextAsset asset) {
		string[] lines = TextAssetReader.Read(asset);
		string[][] plans = TextPlanSplitter.Split(lines);
		return plans.Select(textPlan => HandmadeChunkLayoutFactory.Create(textPlan)).ToArray();
	}

	public static ChunkLayout[] Create() {
		return Create(HandmadeTextAssetRepository.RandomTextPlanAsset);
	}
}
