using UnityEngine;

namespace Ralvelia
{
	// The helpers that Level01 to Level50 build a wave with. Positions are offsets from RGame.ARENA_CENTER, y growing
	// downwards (SetLevelSize); sizes are half extents or radii. The calls leave out sizes of 50 (AddBlockerCircle(x, y),
	// AddBlockerWide(x, y, w), AddBlockerCornerUL(x, y)...) and false flags.
	// The trailing flag of the walls (trap) marks the ones a trigger takes away (Blocker.TriggerTrap).
	public partial class SpawnManager
	{
		/// <summary>
		/// No scaling is applied: (300, -600) gives ARENA_CENTER + (300, -600).
		/// </summary>
		Vector2 LevelPosition(float x, float y){
			return RGame.ARENA_CENTER+Vector2.right*x+Vector2.up*y;
		}

		void AddBox(BlockerType t, float x, float y, float w, float h, bool horizontal, bool trap){
			game.blocker_manager.NextBlocker().CreateBox(t, LevelPosition(x, y), w, h, horizontal, trap);
		}

		void AddCircle(BlockerType t, float x, float y, float size, bool trap){
			game.blocker_manager.NextBlocker().CreateCircle(t, LevelPosition(x, y), size, trap);
		}

		/// <summary>
		/// Corner codes passed to CreateCorner are 0 LR, 1 LL, 2 UL and 3 UR. The level files call
		/// only the named helpers, so renumbering these remaps every corner.
		/// </summary>
		void AddCorner(float x, float y, float size, int corner, bool trap){
			game.blocker_manager.NextBlocker().CreateCorner(LevelPosition(x, y), size, corner, trap);
		}

		public void AddBlockerCircle(float x, float y, float size = 50f, bool trap = false){
			AddCircle(BlockerType.CIRCLE, x, y, size, trap);
		}

		/// <summary>
		/// Breakable, laser, fake, invisible and trigger blockers always pass trap false.
		/// </summary>
		public void AddBlockerBreakable(float x, float y, float size = 50f){
			AddCircle(BlockerType.BREAKABLE, x, y, size, false);
		}

		/// <summary>
		/// Tall passes horizontal false and Wide passes true; otherwise both make the same BOX.
		/// </summary>
		public void AddBlockerTall(float x, float y, float w, float h, bool trap = false){
			AddBox(BlockerType.BOX, x, y, w, h, false, trap);
		}

		public void AddBlockerWide(float x, float y, float w, float h = 50f, bool trap = false){
			AddBox(BlockerType.BOX, x, y, w, h, true, trap);
		}

		// (x, y) is the centre of the arc; the solid part lies towards the named corner
		public void AddBlockerCornerLR(float x, float y, float size = 50f, bool trap = false){
			AddCorner(x, y, size, 0, trap);
		}

		public void AddBlockerCornerLL(float x, float y, float size = 50f, bool trap = false){
			AddCorner(x, y, size, 1, trap);
		}

		public void AddBlockerCornerUL(float x, float y, float size = 50f, bool trap = false){
			AddCorner(x, y, size, 2, trap);
		}

		public void AddBlockerCornerUR(float x, float y, float size = 50f, bool trap = false){
			AddCorner(x, y, size, 3, trap);
		}

		// laser doors: a key opens them (but not in a boss wave), so do the boss's death and the level 2 shop
		public void AddBlockerLaserTall(float x, float y, float w, float h){
			AddBox(BlockerType.LASER_BOX, x, y, w, h, false, false);
		}

		public void AddBlockerLaserWide(float x, float y, float w, float h){
			AddBox(BlockerType.LASER_BOX, x, y, w, h, true, false);
		}

		public void AddBlockerLaserCircle(float x, float y, float size){
			AddCircle(BlockerType.LASER_CIRCLE, x, y, size, false);
		}

		// fake walls stop enemies and their shots; players, friendlies and player shots go through (EntityBase.CanCollide)
		public void AddBlockerFakeTall(float x, float y, float w = 50f, float h = 50f){
			AddBox(BlockerType.FAKE_BOX, x, y, w, h, false, false);
		}

		public void AddBlockerFakeWide(float x, float y, float w, float h){
			AddBox(BlockerType.FAKE_BOX, x, y, w, h, true, false);
		}

		// invisible walls stop only skaters and the second boss
		public void AddBlockerInvisTall(float x, float y, float w, float h){
			AddBox(BlockerType.INVIS_BOX, x, y, w, h, false, false);
		}

		public void AddBlockerInvisWide(float x, float y, float w, float h){
			AddBox(BlockerType.INVIS_BOX, x, y, w, h, true, false);
		}

		// a box a player sets off by standing in it
		public void AddTrigger(float x, float y, float w, float h){
			AddBox(BlockerType.TRIGGER, x, y, w, h, false, false);
		}

		// r: the heading in eighths of a turn, as PlayerStart's; spawner: a generator that keeps sending out enemies of type t
		public void AddEnemy(float x, float y, int r, EnemyType t, bool spawner = false){
			// r multiplies RGame.QUARTERPI into the angle handed on: r 2 gives 2 × QUARTERPI and r
			// 6 gives 6 × QUARTERPI.
			if(spawner)
				game.enemy_manager.CreateEnemySpawner(LevelPosition(x, y), RGame.QUARTERPI*r, t);
			else
				game.enemy_manager.CreateEnemy(LevelPosition(x, y), RGame.QUARTERPI*r, t);
		}

		// alternate: the item's second use, as Item reads it (the other hint of the wave, RGame.ShowHint)
		public void AddItem(float x, float y, ItemType t, bool alternate = false){
			int i = game.item_manager.CreateItem(LevelPosition(x, y), t);
			// alternate is written on every call, false when not given. Only GOLD_SMALL is
			// recorded. Once spawn_pos_count reaches spawn_pos.Length, further small golds still
			// spawn but are left out, and the count is not reset here.
			game.item_manager.item[i].alternate = alternate;
			// the demo levels (49, 50) mark with small gold the ten points RGame.SpawnNextEnemy sends generators to
			if(t == ItemType.GOLD_SMALL && spawn_pos_count < game.spawn_pos.Length)
				game.spawn_pos[spawn_pos_count++] = LevelPosition(x, y);
		}
	}
}
