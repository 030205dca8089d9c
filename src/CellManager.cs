using UnityEngine;

namespace Ralvelia {

	// one square of the grid: the entities standing in it, and its floor tile (drawn at pos, lit by fade)
	public class Cell {
		public Vector2 pos;
		public float fade;
		public EntityType[] object_types;
		public int[] object_nums;
		public int num_objs;

		public Cell (Vector2 p) {
			pos = p;
			object_types = new EntityType[CellManager.MAX_OBJECTS];
			object_nums = new int[CellManager.MAX_OBJECTS];
		}
	}

	// the grid laid over the whole arena space (0..ARENA_MAX_WIDTH, 0..ARENA_MAX_HEIGHT): enemies and projectiles
	// are kept in the cell they stand in, so Enemy.PushEnemies only looks at the 3x3 cells around its own
	public class CellManager {
		// 100: the floor tile (sprite 113, 64 px, drawn at 0.775) is 50 wide, so the tiles stand apart; a boss wave
		// draws every tile of the arena (DrawGrid, ZoomedOut), and Level40's 3200x2600 then takes 832 quads of the layer's 2752;
		// and two enemies of size 36 that touch are never more than one cell apart
		public static float CELL_SIZE = 100f;
		// one row and one column of spare cells on each side, so that cell + cell_offset[i] stays in the array
		public static int CELL_COLUMNS = (int)(RGame.ARENA_MAX_WIDTH / CELL_SIZE) + 3;
		public static int CELL_ROWS = (int)(RGame.ARENA_MAX_HEIGHT / CELL_SIZE) + 3;
		public static int MAX_OBJECTS = 128;
		// the tiles are centred on multiples of CELL_SIZE and a position belongs to the tile up and left of it (rounded down):
		// adding half a cell (Player and Friendly flashing the floor) finds the tile nearest the point
		public static Vector2 CELL_OFFSET = new Vector2(CELL_SIZE * 0.5f, CELL_SIZE * 0.5f);

		public Cell[] cells;
		public int num_cells;
		public int[] cell_offset;	// the 3x3 block around a cell, as index steps
		public RGame game;

		public CellManager (RGame g) {
			game = g;
			num_cells = CELL_COLUMNS * CELL_ROWS;
			cells = new Cell[num_cells];
			for (int r = 0; r < CELL_ROWS; r++) {
				for (int c = 0; c < CELL_COLUMNS; c++) {
					// Column c, row r holds the tile at ((c - 1), (r - 1)) * CELL_SIZE: the spare
					// row and column at index 0 sit at -100.
					cells[r * CELL_COLUMNS + c] = new Cell(new Vector2((c - 1) * CELL_SIZE, (r - 1) * CELL_SIZE));
				}
			}
			cell_offset = new int[9];
			for (int i = 0; i < 9; i++) {
				// i = 0..8 runs over rows -1..1 and columns -1..1: i = 0 gives -CELL_COLUMNS - 1,
				// i = 4 gives 0, i = 8 gives CELL_COLUMNS + 1.
				cell_offset[i] = (i / 3 - 1) * CELL_COLUMNS + (i % 3 - 1);
			}
		}

		public int GetCellFromPosition (Vector2 p) {
			// The +1 skips the spare column; the cast truncates towards zero, so x = -50 lands in
			// the same column as x = 50.
			int c = (int)(p.x / CELL_SIZE) + 1;
			int r = (int)(p.y / CELL_SIZE) + 1;
			// Clamped to the inner cells, so even a position outside the arena has a full 3x3
			// block inside the array.
			if (c < 1) c = 1;
			if (c > CELL_COLUMNS - 2) c = CELL_COLUMNS - 2;
			if (r < 1) r = 1;
			if (r > CELL_ROWS - 2) r = CELL_ROWS - 2;
			return r * CELL_COLUMNS + c;
		}

		public void AddEntity (int c, int num, EntityType et) {
			Cell cell = cells[c];
			// A cell already holding 128 drops the entity without notice; neighbours then never
			// see it, and RemoveEntity finds nothing.
			if (cell.num_objs < MAX_OBJECTS) {
				cell.object_types[cell.num_objs] = et;
				cell.object_nums[cell.num_objs] = num;
				cell.num_objs++;
			}
		}

		public void RemoveEntity (int c, int num, EntityType et) {
			Cell cell = cells[c];
			for (int k = 0; k < cell.num_objs; k++) {
				if (cell.object_nums[k] == num && cell.object_types[k] == et) {
					// Fills the gap with the last entry, so the order is not kept; only the first
					// match goes, and an absent entity changes nothing.
					cell.num_objs--;
					cell.object_types[k] = cell.object_types[cell.num_objs];
					cell.object_nums[k] = cell.object_nums[cell.num_objs];
					return;
				}
			}
		}

		// lights a floor tile; DrawGrid fades it back
		public void FlashCells (int c, float f) {
			// Keeps the brighter of the two lights.
			if (cells[c].fade < f) {
				cells[c].fade = f;
			}
		}

		// a new wave: every cell empty and dark
		public void ResetCells () {
			for (int i = 0; i < num_cells; i++) {
				// Only the counts are cleared; entries past num_objs are never read.
				cells[i].num_objs = 0;
				cells[i].fade = 0f;
			}
		}
	}
}
