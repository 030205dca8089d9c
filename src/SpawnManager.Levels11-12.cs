/*
 * Builds two fixed level layouts for the partial SpawnManager, each as a public method that makes
 * a straight series of calls on members of this class: SetLevelSize first, then blocker shapes,
 * enemies, PlayerStart and items. Neither method reads input, loops or branches, so each run of a
 * method issues the same calls with the same literal arguments in the same order. Every coordinate
 * passed is a multiple of 50, the value both methods give as the third argument of SetLevelSize.
 */
using UnityEngine;

namespace Ralvelia
{

	public partial class SpawnManager
	{
		/// <summary>
		/// Places every blocker, enemy, item and the player start for this layout as literal calls;
		/// it returns nothing and keeps no state of its own beyond what the called members do.
		/// </summary>
		public void Level11 ()
		{
			// Every x passed below lies between -1350 and 1350 and every y between -800 and 750,
			// so all positions fall within plus or minus 1400 and 800, the first two arguments
			// here.
			SetLevelSize (1400, 800, 50);
			AddBlockerCircle (-1150, 250, 50, false);
			AddBlockerCircle (-1150, -50, 50, false);
			// Its y of 100 sits midway between the circles at (-1150, 250) and (-1150, -50), each
			// 150 away, which equals its fourth argument; the other AddBlockerTall calls beside
			// circles keep the same match, as in Level12.
			AddBlockerTall (-1150, 100, 50, 150, false);
			// Starts 150 left of the circle at (-1150, -50), matching its third argument of 150.
			AddBlockerWide (-1300, -50, 150, 50, false);

			AddBlockerTall (150, -800, 50, 50, false);
			AddBlockerCornerUR (50, -750, 50, false);

			AddBlockerCornerLL (-1050, 750, 50, false);
			AddBlockerTall (-1150, 700, 50, 150, false);

			AddBlockerCircle (-1050, -150, 50, false);
			AddBlockerCircle (-1150, 550, 50, false);
			AddBlockerCircle (-250, -450, 50, false);

			AddBlockerCircle (-850, -350, 50, false);
			AddBlockerWide (-700, -350, 150, 50, false);

			// Lies between the circles at (50, 250) and (50, -50), each 150 from its y of 100,
			// while its fourth argument is 100, 50 less than that gap; it passes 15 as its third
			// argument where AddBlockerTall calls pass 50.
			AddBlockerLaserTall (50, 100, 15, 100);

			AddBlockerCircle (-550, -350, 50, false);
			AddBlockerCircle (-250, -250, 50, false);
			AddBlockerCircle (-350, -150, 50, false);
			AddBlockerCircle (-250, -50, 50, false);
			// Centred between the circles at (-250, -50) and (50, -50), each 150 away, matching
			// the third argument.
			AddBlockerWide (-100, -50, 150, 50, false);
			AddBlockerCircle (50, -50, 50, false);

			AddBlockerWide (-100, 250, 150, 50, false);
			AddBlockerCircle (-250, 250, 50, false);

			AddBlockerCircle (-350, 350, 50, false);
			AddBlockerCircle (-450, 450, 50, false);
			AddBlockerCircle (-550, 550, 50, false);
			AddBlockerTall (-550, 700, 50, 150, false);

			AddBlockerCircle (50, 250, 50, false);
			AddBlockerCircle (-350, -550, 50, false);
			AddBlockerCircle (-250, -650, 50, false);
			AddBlockerTall (-250, -750, 50, 100, false);

			AddBlockerCircle (-950, -450, 50, false);
			AddBlockerCircle (-1150, -650, 50, false);
			AddBlockerCircle (-950, -250, 50, false);
			AddBlockerCircle (-150, -350, 50, false);
			AddBlockerCircle (250, 50, 50, false);
			AddBlockerCircle (-850, -550, 50, false);
			AddBlockerCircle (-650, -550, 50, false);
			// The circles at (-850, -550) and (-650, -550) are each 100 from x = -750, the third
			// argument.
			AddBlockerWide (-750, -550, 100, 50, false);
			AddBlockerTall (-1150, -750, 50, 100, false);

			AddBlockerCircle (-850, 650, 50, false);
			AddBlockerTall (-850, 750, 50, 100, false);			

			AddBlockerCircle (-950, 350, 50, false);
			AddBlockerCircle (-1050, 450, 50, false);
			AddBlockerCircle (-750, 250, 50, false);
			AddBlockerCircle (-850, 150, 50, false);
			AddBlockerCircle (150, -150, 50, false);
			AddBlockerCircle (250, -250, 50, false);
			AddBlockerCircle (350, 150, 50, false);
			AddBlockerCircle (450, 250, 50, false);


			AddBlockerTall (150, 700, 50, 150, false);
			AddBlockerCircle (150, 550, 50, false);

			AddBlockerCircle (150, 150, 50, false);			
			AddBlockerCircle (150, -750, 50, false);

			AddBlockerCircle (50, -450, 50, false);
			AddBlockerTall (50, -550, 50, 100, false);
			AddBlockerCircle (50, -650, 50, false);
			AddBlockerCircle (550, 350, 50, false);
			AddBlockerCircle (650, 450, 50, false);
			AddBlockerCircle (750, 550, 50, false);
			AddBlockerWide (900, 550, 150, 50, false);
			AddBlockerCircle (1050, 550, 50, false);
			AddBlockerCircle (1150, 450, 50, false);
			AddBlockerCircle (1150, 250, 50, false);
			AddBlockerWide (1300, 250, 150, 50, false);


			AddBlockerCircle (350, -350, 50, false);
			AddBlockerCircle (450, -450, 50, false);
			AddBlockerCircle (750, -550, 50, false);
			AddBlockerCircle (650, -450, 50, false);
			AddBlockerCircle (950, -150, 50, false);
			AddBlockerCircle (850, -50, 50, false);
			AddBlockerCircle (950, 50, 50, false);
			AddBlockerCircle (1050, 150, 50, false);
			AddBlockerWide (550, -450, 100, 50, false);
			AddBlockerWide (1000, -450, 150, 50, false);
			AddBlockerCircle (850, -450, 50, false);

			AddBlockerCornerUL (250, -750, 50, false);
			AddBlockerCircle (1150, -450, 50, false);
			AddBlockerCircle (1150, -650, 50, false);
			AddBlockerCircle (1250, -550, 50, false);
			AddBlockerCircle (450, -650, 50, false);
			AddBlockerTall (450, -750, 50, 100, false);

			// Same pattern as the first laser at x = 50: the circles at (50, -50) and (50, -450)
			// are each 200 from y = -250, and the fourth argument is 150.
			AddBlockerLaserTall (50, -250, 15, 150);

			AddBlockerCircle (-650, 350, 50, false);
			AddBlockerCircle (1250, 550, 50, false);
			AddBlockerTall (450, 750, 50, 100, false);
			AddBlockerCircle (450, 650, 50, false);
			AddBlockerCircle (1150, 50, 50, false);

			// Each call in this group but the last sits on y = 750 or -750, or x = 1350 or -1350,
			// which is 50 inside the 800 and 1400 passed to SetLevelSize.
			AddBlockerCornerLL(-750, 750, 50, false);
			AddBlockerCornerLL(-450, 750, 50, false);
			AddBlockerCornerLL(250, 750, 50, false);
			AddBlockerCornerLL(550, 750, 50, false);
			AddBlockerCornerLL(-1350, -150, 50, false);
			AddBlockerCornerUL(-1350, 50, 50, false);

			AddBlockerCornerLR(-1250, 750, 50, false);
			AddBlockerCornerLR(-950, 750, 50, false);
			AddBlockerCornerLR(-650, 750, 50, false);
			// In C# a leading zero does not make an octal literal, so 050 is the integer 50.
			AddBlockerCornerLR(050, 750, 50, false);
			AddBlockerCornerLR(350, 750, 50, false);
			AddBlockerCornerLR(1350, 150, 50, false);

			AddBlockerCornerUR(1350, 350, 50, false);
			AddBlockerCornerUR(350, -750, 50, false);

			AddBlockerCornerUL(550, -750, 50, false);
			AddBlockerCornerUL(-150, -750, 50, false);
			AddBlockerCornerUR(-350, -750, 50, false);
			AddBlockerCornerUL(-1050, -750, 50, false);
			AddBlockerCornerUR(-1250, -750, 50, false);
			// The one corner in this group not on an edge row or column; 050 is again the decimal
			// integer 50.
			AddBlockerCornerUR(-1250, 050, 50, false);

			// Mines are often placed in diagonal pairs 100 apart on both axes, such as (-950,
			// -550) with (-1050, -650).
			AddEnemy (-1300, -600, 6, EnemyType.LEAPER);
			AddEnemy (-100, 100, 6, EnemyType.LEAPER);
			AddEnemy (-950, -550, 6, EnemyType.MINE);
			AddEnemy (-1050, -650, 6, EnemyType.MINE);
			AddEnemy (-350, -450, 6, EnemyType.MINE);
			AddEnemy (-450, -350, 6, EnemyType.MINE);
			AddEnemy (-850, 250, 6, EnemyType.MINE);
			AddEnemy (-550, 250, 6, EnemyType.MINE);
			AddEnemy (-450, 150, 6, EnemyType.MINE);
			AddEnemy (-350, 50, 6, EnemyType.MINE);
			AddEnemy (300, -700, 6, EnemyType.LEAPER);
			AddEnemy (1150, -550, 6, EnemyType.LEAPER);
			AddEnemy (1250, -50, 6, EnemyType.MINE);
			AddEnemy (1350, -150, 6, EnemyType.MINE);
			AddEnemy (950, 250, 6, EnemyType.MINE);
			AddEnemy (850, 350, 6, EnemyType.MINE);
			AddEnemy (-50, 350, 6, EnemyType.MINE);
			AddEnemy (50, 450, 6, EnemyType.MINE);
			// These two and the leaper at (-400, 600) are the only enemies in this level given 0
			// as the third argument; all the others get 6.
			AddEnemy (600, 700, 0, EnemyType.LEAPER);
			AddEnemy (-400, 700, 0, EnemyType.LEAPER);
			AddEnemy (750, 450, 6, EnemyType.MINE);
			AddEnemy (850, -650, 6, EnemyType.MINE);
			AddEnemy (950, -750, 6, EnemyType.MINE);
			AddEnemy (-100, -500, 6, EnemyType.LEAPER);
			AddEnemy (1150, 550, 6, EnemyType.LEAPER);
			// Only these three enemy calls pass the trailing true; the rest omit it and take
			// whatever the AddEnemy signature supplies when it is left out.
			AddEnemy (1150, -350, 6, EnemyType.WARPER,true);
			AddEnemy (-100, -200, 6, EnemyType.WARPER,true);
			AddEnemy (-400, 600, 0, EnemyType.LEAPER, true);
			AddEnemy (550, -350, 6, EnemyType.MINE);
			AddEnemy (750, -150, 6, EnemyType.MINE);
			AddEnemy (650, -250, 6, EnemyType.MINE);

			// Placed at x = -1350, the leftmost column used, near the upgrade station and ammo
			// drones added next.
			PlayerStart (-1350, 650, 0);

			// The station and drones sit between x = -1350 and -1300 and y = 100 and 400, one
			// short step from the player start.
			AddItem (-1300, 100, ItemType.UPGRADE_STATION);
			AddItem (-1350, 300, ItemType.AMMO_DRONE);
			AddItem (-1300, 350, ItemType.AMMO_DRONE);
			AddItem (-1350, 400, ItemType.AMMO_DRONE);

			// AMMO_KEY is added twice in this level, here and at (0, 700).
			AddItem (-1300, -200, ItemType.AMMO_KEY);
			AddItem (-850, -450, ItemType.HEALTH);
			AddItem (-1300, -700, ItemType.GOLD_MED);
			AddItem (-1000, 700, ItemType.GOLD_MED);
			AddItem (-700, 700, ItemType.GOLD_MED);
			// These five item calls are the only ones in Level11 that pass the trailing true.
			AddItem (-350, -750, ItemType.HEALTH,true);
			AddItem (300, 600, ItemType.HEALTH,true);
			AddItem (1050, 50, ItemType.HEALTH,true);
			AddItem (-1300, 250, ItemType.AMMO_DRONE,true);
			AddItem (-1350, 200, ItemType.AMMO_DRONE,true);
			// The only EXIT item in this level.
			AddItem (-100, -700, ItemType.EXIT);
			AddItem (250, 150, ItemType.GOLD_MED);
			AddItem (-250, -150, ItemType.GOLD_MED);
			AddItem (-950, -350, ItemType.GOLD_MED);
			AddItem (150, 250, ItemType.GOLD_MED);
			AddItem (-700, 600, ItemType.GOLD_MED);
			AddItem (-1000, 600, ItemType.GOLD_MED);
			AddItem (0, 700, ItemType.AMMO_KEY);
			AddItem (350, 250, ItemType.GOLD_MED);
			AddItem (-250, -350, ItemType.GOLD_MED);
			AddItem (-250, -550, ItemType.GOLD_MED);
			AddItem (150, -650, ItemType.GOLD_MED);
			AddItem (1300, 100, ItemType.GOLD_LARGE);
			AddItem (300, 700, ItemType.HEALTH);
			AddItem (950, -50, ItemType.HEALTH);
			AddItem (750, -450, ItemType.GOLD_MED);
			AddItem (-750, 150, ItemType.GOLD_MED);
		}

		/// <summary>
		/// Builds the second layout with the same sequence of calls as Level11, adding breakable
		/// blockers and an AMMO_BOMB.
		/// </summary>
		public void Level12 ()
		{
			// Every x and y below lies between -950 and 950, inside plus or minus 1000.
			SetLevelSize (1000, 1000, 50);

			// Ten breakable blockers, each given a single size of 50 and no trailing bool, unlike
			// the other blocker calls.
			AddBlockerBreakable (-650, -50, 50);
			AddBlockerBreakable (-550, 450, 50);
			AddBlockerBreakable (-450, 350, 50);
			AddBlockerBreakable (150, 450, 50);
			AddBlockerBreakable (750, -550, 50);
			AddBlockerBreakable (250, -150, 50);
			AddBlockerBreakable (350, -250, 50);
			AddBlockerBreakable (-450, -250, 50);
			AddBlockerBreakable (-350, -350, 50);
			AddBlockerBreakable (-450, -450, 50);
			AddBlockerCircle (-150, 150, 50, false);
			// Centred between the circles at (-150, 150) and (-150, -150), each 150 away, equal to
			// its fourth argument.
			AddBlockerTall (-150, 0, 50, 150, false);
			AddBlockerCircle (-150, -150, 50, false);

			// The circle at (450, 150) and the corner at (-150, 150) are both 300 from x = 150,
			// the third argument.
			AddBlockerWide (150, 150, 300, 50, false);
			AddBlockerCircle (550, 250, 50, false);
			AddBlockerCircle (650, 350, 50, false);
			// The circles at (650, 350) and (650, 850) are each 250 from y = 600, the fourth
			// argument.
			AddBlockerTall (650, 600, 50, 250, false);
			AddBlockerCircle (650, 850, 50, false);

			AddBlockerCircle (450, 150, 50, false);
			AddBlockerTall (450, 0, 50, 150, false);
			AddBlockerCircle (150, -50, 50, false);

			AddBlockerCircle (450, -150, 50, false);
			AddBlockerCircle (-50, -250, 50, false);

			AddBlockerCircle (-150, -350, 50, false);
			AddBlockerTall (-150, -500, 50, 150, false);

			AddBlockerCircle (550, -250, 50, false);
			AddBlockerCircle (650, -350, 50, false);


			AddBlockerCircle (850, -350, 50, false);
			AddBlockerWide (750, -350, 100, 50, false);
			AddBlockerCircle (-150, -650, 50, false);
			AddBlockerWide (0, -650, 150, 50, false);
			AddBlockerCircle (150, -650, 50, false);
			AddBlockerCircle (250, -750, 50, false);
			AddBlockerCircle (650, -650, 50, false);
			AddBlockerCircle (750, -750, 50, false);
			AddBlockerCircle (850, 50, 50, false);
			AddBlockerTall (750, -900, 50, 150, false);
			AddBlockerCircle (550, -550, 50, false);

			AddBlockerCircle (-250, -750, 50, false);
			AddBlockerCircle (-350, -850, 50, false);
			AddBlockerWide (-550, -850, 200, 50, false);
			AddBlockerCircle (-750, -850, 50, false);
			AddBlockerCircle (-850, -750, 50, false);
			// The circles at (-750, -150) and (-750, -650) are each 250 from y = -400, the fourth
			// argument.
			AddBlockerTall (-750, -400, 50, 250, false);
			AddBlockerCircle (-750, -650, 50, false);
			AddBlockerCircle (-750, -150, 50, false);
			AddBlockerCircle (-750, 50, 50, false);
			AddBlockerCircle (-850, 150, 50, false);
			AddBlockerWide (-950, 150, 100, 50, false);
			AddBlockerCircle (-250, 250, 50, false);
			AddBlockerCircle (-350, 150, 50, false);
			AddBlockerCircle (-650, 150, 50, false);
			AddBlockerWide (-500, 150, 150, 50, false);
			AddBlockerWide (950, 50, 100, 50, false);
			AddBlockerCircle (850, 250, 50, false);
			// The circles at (850, 50) and (850, -350) are each 200 from y = -150, with 150 as the
			// fourth argument, the same spacing as the second laser in Level11.
			AddBlockerLaserTall (850, -150, 15, 150);
			AddBlockerCircle (-250, 550, 50, false);
			AddBlockerWide (-100, 550, 150, 50, false);
			AddBlockerCircle (50, 550, 50, false);
			AddBlockerCircle (150, 650, 50, false);
			AddBlockerCircle (50, 750, 50, false);
			AddBlockerWide (-200, 750, 250, 50, false);
			AddBlockerCircle (-450, 750, 50, false);
			AddBlockerCircle (-550, 850, 50, false);
			AddBlockerTall (-550, 950, 50, 100, false);
			AddBlockerCircle (250, 750, 50, false);
			AddBlockerCircle (450, 750, 50, false);
			AddBlockerWide (350, 750, 100, 50, false);

			AddBlockerCircle (-550, 650, 50, false);
			AddBlockerCircle (-650, 550, 50, false);
			AddBlockerCircle (-850, 550, 50, false);
			AddBlockerWide (-750, 550, 100, 50, false);
			AddBlockerCircle (50, -150, 50, false);

			AddBlockerCornerUL (850, -950, 50, false);
			AddBlockerCornerUR (650, -950, 50, false);
			AddBlockerCornerLR (950, -50, 50, false);
			AddBlockerCornerUR (950, 150, 50, false);
			AddBlockerCornerLL (-450, 950, 50, false);
			AddBlockerCornerUL (-950, 250, 50, false);
			AddBlockerCornerLL (-950, 50, 50, false);
			AddBlockerCornerLL (-50, 50, 50, false);
			AddBlockerCornerLR (350, 50, 50, false);
			AddBlockerCornerUL (-50, -550, 50, false);


			// Enemies here take 0, 2 or 6 as the third argument, with mines always given 0.
			AddEnemy (450, -350, 0, EnemyType.MINE);
			AddEnemy (350, -450, 0, EnemyType.MINE);
			// The three calls passing the trailing true are this circler, the circler at (-450,
			// -350) and the leaper at (900, -600).
			AddEnemy (850, 350, 2, EnemyType.CIRCLER, true);
			AddEnemy (750, 150, 0, EnemyType.MINE);
			AddEnemy (450, -850, 0, EnemyType.MINE);
			AddEnemy (350, -950, 0, EnemyType.MINE);
			AddEnemy (-950, -850, 0, EnemyType.MINE);
			AddEnemy (-850, -950, 0, EnemyType.MINE);
			AddEnemy (-50, -950, 0, EnemyType.MINE);
			AddEnemy (-150, -850, 0, EnemyType.MINE);
			AddEnemy (550, -50, 0, EnemyType.MINE);
			AddEnemy (650, 50, 0, EnemyType.MINE);
			AddEnemy (-150, -250, 2, EnemyType.LEAPER);

			AddEnemy (-650, -550, 0, EnemyType.MINE);
			AddEnemy (550, 850, 0, EnemyType.MINE);
			AddEnemy (650, 950, 0, EnemyType.MINE);
			AddEnemy (450, 950, 0, EnemyType.MINE);
			AddEnemy (250, -550, 0, EnemyType.MINE);
			AddEnemy (-550, -650, 0, EnemyType.MINE);
			AddEnemy (-450, -750, 0, EnemyType.MINE);

			// Bulk enemies at (-300, 850) and (-300, 950) stand 100 apart, directly above one
			// another.
			AddEnemy (-900, 0, 0, EnemyType.BULK);
			AddEnemy (-250, -550, 6, EnemyType.BULK);
			AddEnemy (-300, 850, 2, EnemyType.BULK);
			AddEnemy (-300, 950, 2, EnemyType.BULK);
			AddEnemy (-350, 450, 2, EnemyType.BULK);
			AddEnemy (-350, 250, 2, EnemyType.BULK);
			AddEnemy (-50, 650, 6, EnemyType.LEAPER);
			AddEnemy (350, 450, 2, EnemyType.LEAPER);
			AddEnemy (850, 850, 2, EnemyType.LEAPER);

			AddEnemy (900, -700, 2, EnemyType.LEAPER);
			AddEnemy (300, 0, 0, EnemyType.LEAPER);
			// Breakable blockers stand 100 away on three sides of this position: (-450, -250),
			// (-350, -350) and (-450, -450).
			AddEnemy (-450, -350, 2, EnemyType.CIRCLER, true);
			AddEnemy (900, -600, 2, EnemyType.LEAPER, true);

			// Top-left area, beside the upgrade station at (-700, 900) and the cluster of ammo
			// drones.
			PlayerStart (-950, 850, 0);

			AddItem (-700, 900, ItemType.UPGRADE_STATION);
			AddItem (-750, -750, ItemType.EXIT);
			AddItem (-650, 750, ItemType.AMMO_DRONE);
			// Seven AMMO_DRONE items fall between x = -850 and -650 and y = 650 and 750; three of
			// them pass the trailing true.
			AddItem (-800, 700, ItemType.AMMO_DRONE,true);
			AddItem (-750, 650, ItemType.AMMO_DRONE);
			AddItem (-650, 650, ItemType.AMMO_DRONE);
			AddItem (-700, 700, ItemType.AMMO_DRONE);
			AddItem (-400, 900, ItemType.AMMO_KEY);
			AddItem (950, 150, ItemType.HEALTH);

			AddItem (-850, 650, ItemType.AMMO_DRONE, true);
			// The only AMMO_BOMB item in either method, placed at the origin.
			AddItem (0, 0, ItemType.AMMO_BOMB);
			AddItem (-750, 750, ItemType.AMMO_DRONE, true);

			AddItem (-850, -650, ItemType.GOLD_MED);
			AddItem (-250, 150, ItemType.GOLD_LARGE);
			AddItem (-750, 150, ItemType.GOLD_MED);
			AddItem (50, 650, ItemType.GOLD_LARGE);
			AddItem (850, -950, ItemType.GOLD_MED);
			AddItem (950, -950, ItemType.GOLD_MED);
			AddItem (350, -750, ItemType.HEALTH);
			AddItem (150, 750, ItemType.HEALTH);
			// These three HEALTH items are the only non-drone items in Level12 that pass the
			// trailing true.
			AddItem (950, 250, ItemType.HEALTH,true);
			AddItem (-250, -650, ItemType.HEALTH,true);
			AddItem (-350, -750, ItemType.HEALTH,true);
			AddItem (850, -850, ItemType.GOLD_MED);
			AddItem (950, -850, ItemType.GOLD_MED);
			AddItem (0, -500, ItemType.GOLD_MED);
		}
	}
}
