using UnityEngine;

namespace Ralvelia {

	/// <summary>
	/// Fixed pool of MAX_ENEMIES slots, allocated once. A slot is reused by flipping alive, never
	/// by allocating a new Enemy.
	/// </summary>
	public class EnemyManager {
		// the bosses stop spawning at 60-100 enemies (Enemy.MaybeMove); the pool holds twice that
		public static int MAX_ENEMIES = 200;

		public int num_enemies;	// Enemy.Destroy / Enemy.Update take one off when an enemy is gone
		public int next_enemy;
		public Enemy[] enemy;
		public int[] sorter;	// the live enemies' indices, num_enemies of them (SortEnemies)
		public RGame game;

		public EnemyManager (RGame g) {
			game = g;
			enemy = new Enemy[MAX_ENEMIES];
			sorter = new int[MAX_ENEMIES];
			for (int i = 0; i < MAX_ENEMIES; i++) {
				enemy[i] = new Enemy(game);
			}
		}

		public void DestroyAll () {
			for (int i = 0; i < MAX_ENEMIES; i++) {
				if (enemy[i].alive) {
					enemy[i].RemoveFromCell();
					enemy[i].alive = false;
				}
			}
			num_enemies = 0;
		}

		public int CreateEnemy (Vector2 pos, float rot, EnemyType et) {
			int e = FindNextEnemy();
			enemy[e].Create(pos, e, rot, et);
			num_enemies++;
			return e;
		}

		// a generator that spawns enemies of type et (Enemy.CreateSpawner)
		public int CreateEnemySpawner (Vector2 pos, float rot, EnemyType et) {
			int e = FindNextEnemy();
			enemy[e].CreateSpawner(pos, e, rot, EnemyType.GENERATOR, et);
			num_enemies++;
			return e;
		}

		public int FindNextEnemy () {
			for (int i = 0; i < MAX_ENEMIES; i++) {
				// The scan starts one past the last slot handed out, so freed slots are reused
				// round-robin. The modulo keeps the index in 0..MAX_ENEMIES-1.
				next_enemy = (next_enemy + 1) % MAX_ENEMIES;
				if (!enemy[next_enemy].alive) {
					return next_enemy;
				}
			}
			// pool full: the slot is taken over, its enemy leaves its cell and the count
			enemy[next_enemy].RemoveFromCell();
			// CreateEnemy and CreateEnemySpawner add one straight back, so a full pool leaves
			// num_enemies unchanged.
			num_enemies--;
			return next_enemy;
		}

		// Enemy.Update moves, fires and spawns; bumps, hits by player shots (PushEnemies),
		// player contact and walls are handed to it from here
		public void Update () {
			for (int i = 0; i < MAX_ENEMIES; i++) {
				if (enemy[i].alive) {
					enemy[i].Update();
					// Update can kill an enemy or start its dying state. Either one skips pushes,
					// contact and walls for this frame.
					if (enemy[i].alive && !enemy[i].dying) {
						enemy[i].PushEnemies();
						enemy[i].CollideWithPlayers();
						// The || short-circuits, so if a border is hit, blockers are not checked
						// this frame.
						if (enemy[i].border_collide && (enemy[i].CollideWithBorders() || enemy[i].CollideWithBlockers())) {
							enemy[i].CollideReaction();
						}
					}
				}
			}
		}

		public void SortEnemies () {
			int n = 0;
			// sorter is filled in slot order. The count n is not kept, and readers take
			// num_enemies as the length.
			for (int i = 0; i < MAX_ENEMIES; i++) {
				if (enemy[i].alive) {
					sorter[n] = i;
					n++;
				}
			}
		}

		// every enemy of the level is killed (ClearedLevel)
		public bool Cleared () {
			for (int i = 0; i < MAX_ENEMIES; i++) {
				// Dying enemies already count as gone, and an empty pool is cleared.
				if (enemy[i].alive && !enemy[i].dying) {
					return false;
				}
			}
			return true;
		}

		// generators stop at half the pool, the bosses' own cap (num_enemies < 100)
		public bool CanSpawnMore () {
			// With MAX_ENEMIES at 200 this is num_enemies < 100.
			return num_enemies < MAX_ENEMIES / 2;
		}

		public int ChildrenCount (int owner) {
			int n = 0;
			for (int i = 0; i < MAX_ENEMIES; i++) {
				if (enemy[i].alive && enemy[i].owner == owner) {
					n++;
				}
			}
			return n;
		}

		public int NumSpawners () {
			int n = 0;
			for (int i = 0; i < MAX_ENEMIES; i++) {
				if (enemy[i].alive && enemy[i].spawner) {
					n++;
				}
			}
			return n;
		}

		public bool SpawnerInRange (Vector2 pos, float range) {
			for (int i = 0; i < MAX_ENEMIES; i++) {
				if (enemy[i].alive && enemy[i].spawner && (enemy[i].position - pos).SqrMagnitude() < range * range) {
					return true;
				}
			}
			return false;
		}

		// unit vector from pos to the closest enemy within range, zero if none (homing shots)
		public Vector2 FindClosestEnemyVecRange (Vector2 pos, float range) {
			Vector2 closest = Vector2.zero;
			Vector2 diff;
			float best = range * range;
			float dist;
			// This reads only the first num_enemies entries of sorter, so SortEnemies has to run
			// after spawns and deaths for the list to be current.
			for (int i = 0; i < num_enemies; i++) {
				Enemy e = enemy[sorter[i]];
				if (e.alive && !e.dying) {
					diff = e.position - pos;
					dist = diff.SqrMagnitude();
					if (dist < best) {
						best = dist;
						closest = diff;
					}
				}
			}
			// A zero vector stays zero under Normalize, which gives the "none in range" result.
			closest.Normalize();
			return closest;
		}
	}
}
