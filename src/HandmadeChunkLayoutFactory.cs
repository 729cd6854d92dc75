/*
 * Turns a text plan into a chunk layout with one glyph per cell. Text lines map to the z axis
 * (length) and characters within a line map to the x axis (width). Every cell of the 7-by-32 grid
 * is filled: text outside the grid is ignored, and grid cells the text does not reach become
 * empty.
 */
using UnityEngine;

public class HandmadeChunkLayoutFactory  {
	// PLAN
	// I - obstacle
	// P - pickup
	// S - spread fireball
	// L - pierce fireball
	// M - slo mo
	// C - coin
	// T - tablet
	// v - lava
	// ! - super speed
	// e - enemy
	// m - miniboss

	private const char OBSTACLE_GLYPH = 'I';
	/// <summary>
	/// Digit glyphs and '^' pass the constructor arguments shown in Cell. Glyphs are
	/// case-sensitive, so 'M' and 'm' make different cells.
	/// </summary>
	private const char OBSTACLE_1_GLYPH = '1';
	private const char OBSTACLE_2_GLYPH = '2';
	private const char OBSTACLE_3_GLYPH = '3';
	private const char OBSTACLE_4_GLYPH = '4';
	private const char OBSTACLE_0_GLYPH = '0';
	private const char OBSTACLE_RAISED_GLYPH = '^';
	private const char PICKUP_GLYPH = 'P';
	private const char STANDARD_FIREBALL_GLYPH = 'F';
	private const char SPREAD_FIREBALL_GLYPH = 'S';
	private const char PIERCE_FIREBALL_GLYPH = 'L';
	private const char SLOW_MOTION_GLYPH = 'M';
	private const char SUPER_SPEED_GLYPH = '!';
	private const char COIN_PICKUP_GLYPH = 'C';
	private const char SUPER_SIZE_GLYPH = 'B';
	private const char MAGIC_TABLET_GLYPH = 'T';
	private const char LAVA_GLYPH = 'v';
	private const char ENEMY_GLYPH = 'e';
	private const char MINIBOSS_GLYPH = 'm';

	public static ChunkLayout Create(string[] lines) {
		return BuildPlan(lines);
	}

	private static ChunkLayout BuildPlan(string[] lines) {
		ChunkLayout plan = new ChunkLayout();
		// The outer loop walks columns and the inner loop walks rows, so lines[z][x] is read
		// transposed: the first character of each line is x = 0.
		for(int chunkX=0; chunkX < GlobalChunkOptions.WIDTH; chunkX++) {
			for(int chunkZ=0; chunkZ < GlobalChunkOptions.LENGTH; chunkZ++) {
				char glyph = GetSafeChar(lines, chunkZ, chunkX);
				plan.SetCell(chunkX, chunkZ, Cell(glyph));
			}
		}
		return plan;
	}

	private static char GetSafeChar(string[] lines, int z, int x) {
		if (lines.Length > z && lines[z].Length > x) {
				return lines[z][x];
		}
		return ' ';
	}

	/// <summary>
	/// Pickup glyphs look up their definitions on the repository singleton while parsing. Any
	/// unlisted character, including space, yields an EmptyCell.
	/// </summary>
	private static ChunkCell Cell(char glyph) {
		switch(glyph) {
			case OBSTACLE_GLYPH: return new ObstacleCell();
			case OBSTACLE_1_GLYPH: return new ObstacleCell(1);
			case OBSTACLE_2_GLYPH: return new ObstacleCell(2);
			case OBSTACLE_3_GLYPH: return new ObstacleCell(3);
			case OBSTACLE_4_GLYPH: return new ObstacleCell(4);
			case OBSTACLE_0_GLYPH: return new ObstacleCell(10);
			case OBSTACLE_RAISED_GLYPH: return new ObstacleCell(2, 3);
			case LAVA_GLYPH: return new LavaCell();
			case PICKUP_GLYPH: return new PickupCell();
			case STANDARD_FIREBALL_GLYPH: return new PickupCell(PickupDefinitionRepository.Instance.StandardFireballPickup);
			case SPREAD_FIREBALL_GLYPH: return new PickupCell(PickupDefinitionRepository.Instance.SpreadFireballPickup);
			case PIERCE_FIREBALL_GLYPH: return new PickupCell(PickupDefinitionRepository.Instance.PierceFireballPickup);
			case SLOW_MOTION_GLYPH: return new PickupCell(PickupDefinitionRepository.Instance.SlowMotionPickup);
			case SUPER_SIZE_GLYPH: return new PickupCell(PickupDefinitionRepository.Instance.SuperSizePickup);
			case COIN_PICKUP_GLYPH: return new PickupCell(PickupDefinitionRepository.Instance.CoinPickup);
			case MAGIC_TABLET_GLYPH: return new PickupCell(PickupDefinitionRepository.Instance.MagicTabletPickup);
			case SUPER_SPEED_GLYPH: return new PickupCell(PickupDefinitionRepository.Instance.SuperSpeedPickup);
			case ENEMY_GLYPH: return new EnemyCell();
			case MINIBOSS_GLYPH: return new EnemyCell(3);
			default: return new EmptyCell();
		}
	}
}
