using UnityEngine;

namespace Ralvelia {

	/// <summary>
	/// A fixed pool of shots, all allocated up front, so firing never allocates; slots are reused
	/// once their shot is dead.
	/// </summary>
	public class ProjectileManager {
		// a player with drones puts out up to 12 shots every 4-6 frames, a dying mine 36 at once
		public static int MAX_PROJECTILES = 1000;

		public int num_projectiles;	// Projectile.Destroy / ImmediateDestroy take one off
		public int next_projectile;
		public Projectile[] projectile;

		// the live shots of each team, in pool order, as the drawing and Player.FireAtEnemies walk them
		public int[] player_sorter;
		public int[] enemy_sorter;
		public int num_player_projectiles;
		public int num_enemy_projectiles;
		public RGame game;

		public ProjectileManager (RGame g) {
			game = g;
			projectile = new Projectile[MAX_PROJECTILES];
			player_sorter = new int[MAX_PROJECTILES];
			enemy_sorter = new int[MAX_PROJECTILES];
			for (int i = 0; i < MAX_PROJECTILES; i++) {
				projectile[i] = new Projectile(game);
			}
		}

		/// <summary>
		/// The counts are zeroed after the loop whatever ImmediateDestroy did to them. Zeroing the
		/// two lengths also empties the sorter lists.
		/// </summary>
		public void DestroyAll () {
			for (int i = 0; i < MAX_PROJECTILES; i++) {
				projectile[i].ImmediateDestroy();
			}
			num_projectiles = 0;
			num_player_projectiles = 0;
			num_enemy_projectiles = 0;
		}

		// an enemy shot: the type alone sets it up, no player upgrades
		public int CreateProjectile (Vector2 pos, float rot, ProjectileType pt) {
			return CreatePlayerProjectile(pos, rot, pt, 0, 0, 0, null);
		}

		/// <summary>
		/// When the pool is full, FindNextProjectile destroys a shot first, which takes one off
		/// num_projectiles, so this increment keeps the count equal to the live shots.
		/// </summary>
		public int CreatePlayerProjectile (Vector2 pos, float rot, ProjectileType pt, int rapid, int homing, int power, Player p) {
			int n = FindNextProjectile();
			num_projectiles++;
			projectile[n].Create(pos, rot, n, pt, rapid, homing, power, p);
			return n;
		}

		/// <summary>
		/// Scans round-robin from the slot after the one handed out last, at most MAX_PROJECTILES
		/// probes. If none is free, the scan ends back on its start, the slot handed out last time.
		/// </summary>
		public int FindNextProjectile () {
			for (int i = 0; i < MAX_PROJECTILES; i++) {
				next_projectile = (next_projectile + 1) % MAX_PROJECTILES;
				if (!projectile[next_projectile].alive) {
					return next_projectile;
				}
			}
			// pool full: the shot in this slot gives way
			projectile[next_projectile].ImmediateDestroy();
			return next_projectile;
		}

		// player shots hit enemies in Enemy.PushEnemies; enemy shots hit players and drones here
		public void Update () {
			for (int i = 0; i < MAX_PROJECTILES; i++) {
				if (projectile[i].alive) {
					projectile[i].Update();
					// Update can end the shot, so it is checked again before it collides.
					if (projectile[i].alive) {
						projectile[i].CollideWithThings();
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds both lists from scratch. The draw passes read them without checking alive, so
		/// this has to run after shots are created or destroyed and before drawing.
		/// </summary>
		public void SortProjectiles () {
			num_player_projectiles = 0;
			num_enemy_projectiles = 0;
			for (int i = 0; i < MAX_PROJECTILES; i++) {
				if (projectile[i].alive) {
					if (projectile[i].team == TeamType.PLAYER) {
						player_sorter[num_player_projectiles] = i;
						num_player_projectiles++;
					} else {
						enemy_sorter[num_enemy_projectiles] = i;
						num_enemy_projectiles++;
					}
				}
			}
		}
	}
}
