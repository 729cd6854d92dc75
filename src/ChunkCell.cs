/*
 * Declares an empty ChunkCell class with no members.
 */
using UnityEngine;

public class ChunkCell
{
}
