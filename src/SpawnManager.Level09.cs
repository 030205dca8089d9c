/*
 * Lays out level 9 by one run of helper calls, walls first, then enemies, the player start and
 * items, each at an offset from the arena centre. The walls east of x 800 enclose a pocket for the
 * bonus exit; the other walls are mirrored through the centre.
 */
using UnityEngine;

namespace Ralvelia
{
	public partial class SpawnManager
	{
		public void Level09()
		{
			this.SetLevelSize(1200f, 800f, 50f);
			this.AddBlockerWide(0f, 0f, 300f, 50f, false);
			this.AddBlockerCircle(-300f, 0f, 50f, false);
			this.AddBlockerCircle(300f, 0f, 50f, false);
			this.AddBlockerTall(-600f, -500f, 50f, 300f, false);
			this.AddBlockerCircle(-600f, -200f, 50f, false);
			this.AddBlockerCornerUR(-700f, -750f, 50f, false);
			this.AddBlockerCornerUL(-500f, -750f, 50f, false);
			this.AddBlockerTall(600f, 500f, 50f, 300f, false);
			this.AddBlockerCircle(600f, 200f, 50f, false);
			this.AddBlockerCornerLR(500f, 750f, 50f, false);
			this.AddBlockerCornerLL(700f, 750f, 50f, false);
			this.AddBlockerCircle(-300f, -450f, 50f, false);
			this.AddBlockerCircle(300f, 450f, 50f, false);
			this.AddBlockerWide(1000f, -400f, 200f, 50f, false);
			this.AddBlockerCircle(800f, -400f, 50f, false);
			this.AddBlockerCornerUR(1150f, -300f, 50f, false);
			this.AddBlockerCornerLR(1150f, -500f, 50f, false);
			// Half width 15 and half height 175 make this door span y -800 to -450, where the wide
			// wall at (1000, -400) with half height 50 begins. With the circle at (800, -400), it
			// closes the pocket holding the bonus exit and both large gold.
			this.AddBlockerLaserTall(800f, -625f, 15f, 175f);
			// Headings count eighths of a turn, so the fighters at y -600 face 2 and those at y
			// 600 face 6, half a turn apart.
			this.AddEnemy(-300f, -600f, 2, EnemyType.FIGHTER, false);
			this.AddEnemy(300f, -600f, 2, EnemyType.FIGHTER, false);
			this.AddEnemy(-300f, 600f, 6, EnemyType.FIGHTER, false);
			this.AddEnemy(300f, 600f, 6, EnemyType.FIGHTER, false);
			this.AddEnemy(0f, -250f, 2, EnemyType.PULSAR, false);
			this.AddEnemy(0f, 250f, 6, EnemyType.PULSAR, false);
			this.AddEnemy(-300f, 300f, 0, EnemyType.MINE, false);
			this.AddEnemy(300f, -300f, 0, EnemyType.MINE, false);
			this.AddEnemy(600f, -550f, 4, EnemyType.JAMMER, false);
			this.AddEnemy(900f, 0f, 4, EnemyType.TANK, false);
			// The trailing true makes this a generator that keeps sending swarms.
			this.AddEnemy(0f, -650f, 2, EnemyType.SWARM, true);
			this.PlayerStart(-1050f, 0f, 0);
			this.AddItem(1050f, 550f, ItemType.EXIT, false);
			this.AddItem(1000f, -650f, ItemType.BONUS_EXIT, false);
			this.AddItem(-1050f, -600f, ItemType.UPGRADE_STATION, false);
			this.AddItem(0f, 600f, ItemType.AMMO_KEY, false);
			this.AddItem(-1100f, 550f, ItemType.AMMO_DRONE, false);
			this.AddItem(-1050f, 600f, ItemType.AMMO_DRONE, false);
			this.AddItem(-1000f, 550f, ItemType.AMMO_DRONE, false);
			this.AddItem(-900f, 600f, ItemType.HEALTH, false);
			this.AddItem(900f, -200f, ItemType.HEALTH, false);
			this.AddItem(0f, -400f, ItemType.GOLD_MED, false);
			this.AddItem(0f, 400f, ItemType.GOLD_MED, false);
			this.AddItem(900f, 400f, ItemType.GOLD_MED, false);
			this.AddItem(1100f, -700f, ItemType.GOLD_LARGE, false);
			this.AddItem(900f, -700f, ItemType.GOLD_LARGE, false);
		}
	}
}
