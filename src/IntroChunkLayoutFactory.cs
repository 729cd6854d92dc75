/*
 * Builds an empty chunk layout that is flagged to show the theme name.
 */
using UnityEngine;

public class IntroChunkLayoutFactory  {
	public static ChunkLayout Create() {
		ChunkLayout chunkLayout = new ChunkLayout();
		chunkLayout.ShowThemeName = true;
		return chunkLayout;
	}
}
