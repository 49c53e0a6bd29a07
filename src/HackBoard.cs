/*
 * The hack mini-game's 8 by 8 board of wire tiles, indexed [x, y] with y = 0 the top row. Power
 * enters tile (0, 0) from the west and the board is solved when the wire leaves tile (7, 7) to the
 * east. GenerateRandomBoard carves a wire route between the two, fills the other tiles at random
 * and then turns every tile at random, so the player has to turn the route back.
 */
using System.Collections.Generic;
using UnityEngine;

public class HackBoard {

	protected const int SIZE = 8;
	// By difficulty, the chance that a step of the carved route tries east and south, towards the
	// exit, before the other directions: at 1 the route takes the shortest way (15 tiles), and the
	// lower it is, the longer the route winds.
	protected static float[] DIRECT_STEP_CHANCES = new float[]{1f, 0.7f, 0.4f, 0.2f};
	// By difficulty, how many tiles off the route become crossovers, which never turn.
	protected static int[] DECOY_CROSSOVER_COUNTS = new int[]{1, 2, 3, 4};

	protected HackTile[,] tiles = new HackTile[SIZE, SIZE];

	public HackBoard (HackMiniGame parent) {
		for (int x = 0; x < SIZE; x++) {
			for (int y = 0; y < SIZE; y++) {
				tiles[x, y] = new HackTile();
				tiles[x, y].x = x;
				tiles[x, y].y = y;
			}
		}
	}

	public void GenerateRandomBoard (int difficulty) {
		List<HackTile> route = new List<HackTile>();
		CarveRoute(0, 0, DIRECT_STEP_CHANCES[difficulty], new bool[SIZE, SIZE], route);

		// Lay the route's tiles so the wire runs from the west of (0, 0) to the east of (7, 7).
		for (int i = 0; i < route.Count; i++) {
			int entry = HackTile.WEST;
			if (i > 0) {
				entry = GetSideTowards(route[i], route[i - 1]);
			}
			int exit = HackTile.EAST;
			if (i < route.Count - 1) {
				exit = GetSideTowards(route[i], route[i + 1]);
			}
			LayTile(route[i], entry, exit);
		}

		// Fill the other tiles at random, a few of them crossovers.
		List<HackTile> otherTiles = new List<HackTile>();
		foreach (HackTile tile in tiles) {
			if (!route.Contains(tile)) {
				// Their alignment is drawn with everyone else's below.
				tile.type = Random.Range(HackTile.TYPE_EL, HackTile.TYPE_STRAIGHT + 1);
				tile.alignment = HackTile.NORTH;
				otherTiles.Add(tile);
			}
		}
		for (int i = 0; i < DECOY_CROSSOVER_COUNTS[difficulty] && otherTiles.Count > 0; i++) {
			int index = Random.Range(0, otherTiles.Count);
			otherTiles[index].type = HackTile.TYPE_CROSSOVER;
			otherTiles.RemoveAt(index);
		}

		// Turn every tile at random; the route's first tile is never a crossover, so a scramble
		// leaves the board unsolved at least half the time.
		do {
			foreach (HackTile tile in tiles) {
				int turns = Random.Range(0, 4);
				for (int i = 0; i < turns; i++) {
					tile.RotateClockwise();
				}
			}
		} while (IsSolved());
	}

	// Depth-first search from (x, y) that leaves in the route list the tiles from (0, 0) to (7, 7).
	protected bool CarveRoute (int x, int y, float directStepChance, bool[,] visited, List<HackTile> route) {
		visited[x, y] = true;
		route.Add(tiles[x, y]);
		if (x == SIZE - 1 && y == SIZE - 1) {
			return true;
		}

		List<int> directions = new List<int>();
		for (int direction = HackTile.NORTH; direction <= HackTile.WEST; direction++) {
			directions.Insert(Random.Range(0, directions.Count + 1), direction);
		}
		if (Random.Range(0f, 1f) < directStepChance) {
			directions.Remove(HackTile.EAST);
			directions.Remove(HackTile.SOUTH);
			directions.Insert(0, HackTile.EAST);
			directions.Insert(Random.Range(0, 2), HackTile.SOUTH);
		}

		foreach (int direction in directions) {
			int nextX = x + HackTile.DIRECTION_DX[direction];
			int nextY = y + HackTile.DIRECTION_DY[direction];
			if (IsOnBoard(nextX, nextY) && !visited[nextX, nextY]) {
				if (CarveRoute(nextX, nextY, directStepChance, visited, route)) {
					return true;
				}
			}
		}
		route.RemoveAt(route.Count - 1);
		return false;
	}

	protected int GetSideTowards (HackTile from, HackTile to) {
		for (int direction = HackTile.NORTH; direction <= HackTile.WEST; direction++) {
			if (from.x + HackTile.DIRECTION_DX[direction] == to.x && from.y + HackTile.DIRECTION_DY[direction] == to.y) {
				return direction;
			}
		}
		return -1;
	}

	// Makes the tile join the two sides: a straight for opposite sides, otherwise an el.
	protected void LayTile (HackTile tile, int sideA, int sideB) {
		if ((sideA + 2) % 4 == sideB) {
			tile.type = HackTile.TYPE_STRAIGHT;
			tile.alignment = sideA % 2 == 0 ? HackTile.NORTH : HackTile.EAST;
		} else {
			tile.type = HackTile.TYPE_EL;
			tile.alignment = (sideA + 1) % 4 == sideB ? sideA : sideB;
		}
	}

	protected bool IsOnBoard (int x, int y) {
		return x >= 0 && x < SIZE && y >= 0 && y < SIZE;
	}

	public HackTile GetTile (int x, int y) {
		return tiles[x, y];
	}

	public HackTile[,] GetTiles () {
		return tiles;
	}

	public void RotateTile (int x, int y) {
		tiles[x, y].RotateClockwise();
	}

	public List<HackTile> GetCurrentConnectedPathList () {
		List<HackTile> pathList = new List<HackTile>();
		FollowWire(pathList);
		return pathList;
	}

	public bool IsSolved () {
		return FollowWire(new List<HackTile>());
	}

	// Follows the wire from the west of (0, 0), adding each tile it runs through to the list, and
	// tells whether it leaves (7, 7) to the east.
	protected bool FollowWire (List<HackTile> pathList) {
		int x = 0;
		int y = 0;
		int entry = HackTile.WEST;
		// The links are symmetric, so a wire that starts at the edge never loops; it runs through a
		// crossover at most twice and through any other tile at most once.
		for (int step = 0; step < 2 * SIZE * SIZE; step++) {
			HackTile tile = tiles[x, y];
			int exit = GetExit(tile, entry);
			if (exit == -1) {
				return false;
			}
			pathList.Add(tile);
			x += HackTile.DIRECTION_DX[exit];
			y += HackTile.DIRECTION_DY[exit];
			if (!IsOnBoard(x, y)) {
				return tile.x == SIZE - 1 && tile.y == SIZE - 1 && exit == HackTile.EAST;
			}
			entry = (exit + 2) % 4;
		}
		return false;
	}

	// The side the wire leaves the tile by when it comes in by the given side, or -1 if it can't.
	protected int GetExit (HackTile tile, int entry) {
		if (tile.type == HackTile.TYPE_CROSSOVER) {
			return (entry + 2) % 4;
		}
		if (tile.type == HackTile.TYPE_STRAIGHT) {
			// NORTH joins north and south, EAST joins east and west.
			if (entry % 2 == tile.alignment % 2) {
				return (entry + 2) % 4;
			}
			return -1;
		}
		// An el with alignment a joins sides a and a + 1.
		if (entry == tile.alignment) {
			return (entry + 1) % 4;
		}
		if (entry == (tile.alignment + 1) % 4) {
			return tile.alignment;
		}
		return -1;
	}
}
