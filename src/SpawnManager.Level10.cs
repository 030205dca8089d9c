/*
 * Lays out the level 10 boss wave: four round walls of radius 100 placed symmetrically about the
 * centre, the boss at the centre and the player at x -1050.
 */
using UnityEngine;

namespace Ralvelia
{
	public partial class SpawnManager
	{
		public void Level10()
		{
			this.SetLevelSize(1200f, 800f, 100f);
			this.AddBlockerCircle(-500f, -400f, 100f, false);
			this.AddBlockerCircle(-500f, 400f, 100f, false);
			this.AddBlockerCircle(500f, -400f, 100f, false);
			this.AddBlockerCircle(500f, 400f, 100f, false);
			// This laser circle covers the exit at (950, 0). In a boss wave a key does not open
			// it; only the boss's death does.
			this.AddBlockerLaserCircle(950f, 0f, 100f);
			this.AddEnemy(0f, 0f, 4, EnemyType.BOSS1, false);
			this.PlayerStart(-1050f, 0f, 0);
			this.AddItem(950f, 0f, ItemType.EXIT, false);
			this.AddItem(-1050f, -600f, ItemType.UPGRADE_STATION, false);
			this.AddItem(-1050f, 600f, ItemType.HEALTH, false);
			this.AddItem(-1100f, -250f, ItemType.AMMO_DRONE, false);
			this.AddItem(-1050f, -300f, ItemType.AMMO_DRONE, false);
			this.AddItem(-1000f, -250f, ItemType.AMMO_DRONE, false);
			this.AddItem(0f, -700f, ItemType.AMMO_BOMB, false);
			this.AddItem(0f, 700f, ItemType.AMMO_BOMB, false);
			this.AddItem(1050f, -600f, ItemType.HEALTH, false);
			this.AddItem(1050f, 600f, ItemType.GOLD_LARGE, false);
		}
	}
}
