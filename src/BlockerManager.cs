using UnityEngine;

namespace Ralvelia {

	// the level's blockers, laid one after the other by SpawnManager's AddBlocker* and AddTrigger;
	// the collision code and the doors look at the first num_blockers of them, the drawing at all of them
	public class BlockerManager {
		// the fullest level (Level45) lays 186
		public static int MAX_BLOCKERS = 256;

		public int num_blockers;
		public Blocker[] blocker;
		public RGame game;

		public BlockerManager (RGame g) {
			game = g;
			blocker = new Blocker[MAX_BLOCKERS];
			for (int i = 0; i < MAX_BLOCKERS; i++) {
				blocker[i] = new Blocker(game);
			}
		}

		// the next free slot, for SpawnManager to fill
		public Blocker NextBlocker () {
			// Slots are handed out in laying order; DestroyAll sets the count back to 0, so the
			// next level reuses them from the first slot.
			Blocker b = blocker[num_blockers];
			num_blockers++;
			return b;
		}

		public void DestroyAll () {
			// Every slot, not only the first num_blockers, since the drawing looks at all of them.
			for (int i = 0; i < MAX_BLOCKERS; i++) {
				blocker[i].alive = false;
			}
			num_blockers = 0;
		}
	}
}
