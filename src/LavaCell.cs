/*
 * Chunk cell type for lava, made from the 'v' plan glyph, that adds no members.
 */
using UnityEngine;

public class LavaCell : ChunkCell{}
