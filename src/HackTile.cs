/// <summary>
/// Holds one board cell's grid position, wire type and facing. DIRECTION_DX and DIRECTION_DY give
/// the neighbour offset per direction, with y growing southward. RotateClockwise leaves crossovers
/// alone, toggles straights between NORTH and EAST, and cycles els through all four.
/// </summary>
public class HackTile {

	public static int[] DIRECTION_DX = new int[]{0, 1, 0, -1};
	public static int[] DIRECTION_DY = new int[]{-1, 0, 1, 0};
	public const int NORTH = 0;
	public const int EAST = 1;
	public const int SOUTH = 2;
	public const int WEST = 3;
	public const int TYPE_EL = 0;
	public const int TYPE_STRAIGHT = 1;
	public const int TYPE_CROSSOVER = 2;
	
	public int x;
	public int y;
	public int type;
	public int alignment;

	public HackTile () {
	}

	public void RotateClockwise () {
		if (type == TYPE_CROSSOVER) {
			// NOP
		} else if (type == TYPE_STRAIGHT) {
			if (alignment == NORTH) {
				alignment = EAST;
			} else {
				alignment = NORTH;
			}
		} else if (type == TYPE_EL) {
			if (alignment == WEST) {
				alignment = NORTH;
			} else {
				alignment++;
			}
		}
	}
}
