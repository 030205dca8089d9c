/*
 * Builds two fixed levels for the partial SpawnManager. Each method is a straight list of
 * placement calls with literal coordinates, with no parameters, branches or return value. Both
 * methods call the helpers in the same order: SetLevelSize, then AddTrigger, then blockers, then
 * enemies, then PlayerStart, then items. Many coordinates are written as sums such as 50 + 1000 so
 * that the 50-unit offset from a round grid value stays visible. Whatever state the layout builds
 * up is held by the helpers these calls go to.
 */
using UnityEngine;

namespace Ralvelia {
	public partial class SpawnManager {
		/// <summary>
		/// Lays out level 33 by calling the placement helpers in sequence; changing any literal
		/// moves only that one object.
		/// </summary>
		public void Level33() {
			// Every coordinate used below stays within ±1700 horizontally and ±1200 vertically,
			// matching the first two arguments here; for example, the player start at (-1650,
			// -1150) sits 50 inside both limits.
			SetLevelSize (1700, 1200, 50);

			
			// The trigger's position (-1600, 1100) is the same point as the AMMO_BOMB item added
			// near the end of this method.
			AddTrigger (-1600, 1100, 100, 100);

			// The factor 1 leaves the length at 1100. The same "1 *" pattern recurs below without
			// changing any value.
			AddBlockerTall (250, -150, 50, 1 * 1100, false);

			AddBlockerWide (-1550, -950, 200, 50, false);
			AddBlockerCircle (-1350, -950, 50, false);




			AddBlockerCircle (250, 950, 50, false);
			AddBlockerCircle (1350, -950, 50, false);
			AddBlockerWide (1550, -950, 200, 50, false);
			
			AddBlockerCircle (-950, -950, 50, false);
			AddBlockerCircle (-150, -950, 50, false);
			AddBlockerCircle (1350, -650, 50, false);
			
			AddBlockerCircle (-1350, -250, 50, false);
			AddBlockerTall (-1350, -450, 50, 1 * 200, false);
			
			AddBlockerTall (-550, -450, 50, 1 * 200, false);
			
			AddBlockerTall (-1350, 450, 50, 1 * 200, false);
			
			AddBlockerWide (-750, 250, 1 * 200, 50, false);
			AddBlockerCircle (-950, 250, 50, false);
			AddBlockerCircle (-1350, 250, 50, false);
			AddBlockerCircle (-1350, 650, 50, false);
			
			AddBlockerCircle (-550, 250, 50, false);
			AddBlockerCircle (-550, -250, 50, false);
			AddBlockerCircle (-550, -650, 50, false);
			AddBlockerCircle (-1350, -650, 50, false);
			AddBlockerCircle (-150, -450, 50, false);
			AddBlockerCircle (-150, -650, 50, false);
			AddBlockerCircle (-950, -250, 50, false);
			AddBlockerCircle (-150, 250, 50, false);
			
			AddBlockerCircle (-350, -950, 50, false);
			AddBlockerCircle (-150, -250, 50, false);
			
			AddBlockerTall (-150, 0, 50, 1 * 250, false);


			AddBlockerWide (150, 950, 100, 50, false);
			AddBlockerCircle (-350, 950, 50, false);
			AddBlockerCircle (50, 950, 50, false);
			AddBlockerCircle (-550, 950, 50, false);

			AddBlockerCircle (-750, 650, 50, false);



			// Evaluates to a corner at (-1650, 1050). The LL corner two groups below lands at
			// (-1650, 850), 200 lower on the same x.
			AddBlockerCornerUL (-50 - 1600, 50 + 1000, 50, false);
			AddBlockerCircle (-950, 950, 50, false);
			AddBlockerWide (-1350, 950, 400, 50, false);

			AddBlockerCircle (-750, 450, 50, false);
			AddBlockerCircle (-1550, 450, 50, false);
			AddBlockerCornerLL (-50 - 1600, 50 + 800, 50, false);

			AddBlockerCircle (-1550, -650, 50, false);
			AddBlockerCircle (-1150, -450, 50, false);
			AddBlockerCircle (50, 250, 50, false);
			AddBlockerCircle (1350, -250, 50, false);

			AddBlockerCircle (1350, 250, 50, false);
			AddBlockerCircle (1350, 650, 50, false);
			AddBlockerCircle (1350, 950, 50, false);
			AddBlockerCircle (650, 250, 50, false);
			AddBlockerCircle (650, 950, 50, false);


			AddBlockerCircle (650, -250, 50, false);
			AddBlockerCircle (650, -950, 50, false);
			AddBlockerCircle (850, 250, 50, false);
			AddBlockerCircle (1150, 250, 50, false);
			AddBlockerCircle (1150, -250, 50, false);

			
			AddBlockerCircle (850, -650, 50, false);
			AddBlockerCircle (450, -650, 50, false);
			AddBlockerCircle (1150, -950, 50, false);
			AddBlockerCircle (850, -950, 50, false);
			AddBlockerCircle (850, 650, 50, false);
			
			AddBlockerWide (1550, -250, 200, 50, false);
			AddBlockerCircle (450, 650, 50, false);

			AddBlockerTall (1150, 0, 50, 1 * 250, false);
			
			AddBlockerWide (1000, -950, 150, 50, false);
			AddBlockerWide (650, 650, 200, 50, false);
			AddBlockerTall (1350, 800, 50, 1 * 150, false);


			AddBlockerCircle (1150, 650, 50, false);
			
			AddBlockerCircle (650, -450, 50, false);
			AddBlockerCircle (850, -450, 50, false);
			AddBlockerWide (750, -450, 1 * 100, 50, false);
			
			AddBlockerCircle (1550, -650, 50, false);
			AddBlockerCircle (1550, 650, 50, false);

			// These evaluate to an UL corner at (-1650, -850) and an LL corner at (-1650, -1050),
			// again 200 apart on x = -1650.
			AddBlockerCornerUL (-50 - 1600, 150 - 1000, 50, false);
			AddBlockerCornerLL (-50 - 1600, 150 - 1200, 50, false);

			// Evaluates to LR at (150, 850), UR at (150, -1150) and UL at (350, -1150).
			AddBlockerCornerLR (50 + 100, 50 + 800, 50, false);
			AddBlockerCornerUR (100 + 50, 50 - 1200, 50, false);
			AddBlockerCornerUL (250 + 100, 50 - 1200, 50, false);

			// The four right-edge corners sit at x = 1650, with y values -1050, -850, -350 and
			// -150 (e.g. 150 - 1200 = -1050).
			AddBlockerCornerLR (50 + 1600, 150 - 1200, 50, false);
			AddBlockerCornerUR (50 + 1600, 150 - 1000, 50, false);
			AddBlockerCornerLR (50 + 1600, 50 - 400, 50, false);
			AddBlockerCornerUR (50 + 1600, 50 - 200, 50, false);
			
			// A Tall blocker at (-550, 1100) with length 150, passed true like the three corners
			// that follow. These are the only blockers in this level with a true last argument.
			AddBlockerTall (-550, 100 + 1000, 50, 1 * 150, true);
			AddBlockerWide (-500 + 50, 50 + 900, 1 * 100, 50, false);

			// Evaluates to LR at (-650, 1150), LL at (-450, 1150) and UL at (-450, 1050).
			AddBlockerCornerLR (-150-500, 50 + 1100, 50, true);
			AddBlockerCornerLL (-150-300, 50 + 1100, 50, true);
			AddBlockerCornerUL (-150-300, 50 + 1000, 50, true);

			// The only fake blocker in either level. It takes four numbers and no boolean, at
			// (-150, 950) with 200 by 50.
			AddBlockerFakeWide (150 - 300, 50 + 900, 200, 50);


			// The first enemy argument is x and the second is y. The third takes only the values
			// 0, 2, 4 and 6 across both levels.
			AddEnemy (-1350, 0, 0, EnemyType.FIGHTER, false);
			AddEnemy (-550, 0, 0, EnemyType.FIGHTER, false);
			AddEnemy (-950, 0, 0, EnemyType.FIGHTER, false);
			AddEnemy (1 * -750, 1 * 950, 0, EnemyType.FIGHTER, false);

			// Evaluates to spinners at (-950, -450), (-350, -450), (-550, 650) and (-950, 650),
			// two rows of two 1100 apart in y.
			AddEnemy (-400-550, 50-500, 0, EnemyType.SPINNER, false);
			AddEnemy (-200-150, 50-500, 2, EnemyType.SPINNER, false);
			AddEnemy (-400-150, 50+600, 2, EnemyType.SPINNER, false);
			AddEnemy (-400-550, 50+600, 0, EnemyType.SPINNER, false);


			AddEnemy (1 * -1150, 1 * 1150, 0, EnemyType.FIGHTER, false);
			AddEnemy (350-150, 50+1050, 0, EnemyType.FIGHTER, false);
			
			// Swarm positions evaluate to (-1250, 450), (-250, 0), (1050, 0), (1000, -850) and
			// (1500, -850).
			AddEnemy (-1300 + 50, 400+50, 0, EnemyType.SWARM, false);
			AddEnemy (-300+50, 0, 0, EnemyType.SWARM, false);
			AddEnemy (1000+50, 0, 0, EnemyType.SWARM, false);
			AddEnemy (950+50, 50-900, 0, EnemyType.SWARM, false);
			AddEnemy (1450+50, 50-900, 0, EnemyType.SWARM, false);

			// This block fills the lower-right area near the exit at (1600, -1100). For example,
			// 1200+50, 50-900 gives a fighter at (1250, -850).
			AddEnemy (1200+50, 50-900, 4, EnemyType.FIGHTER, false);
			AddEnemy (1450+50, 50-1150, 0, EnemyType.SPINNER, false);
			AddEnemy (950+50, 50-1150, 2, EnemyType.SPINNER, false);
			AddEnemy (800+50, 50-900, 4, EnemyType.FIGHTER, false);
			AddEnemy (1500+50, 50-400, 4, EnemyType.FIGHTER, false);
			AddEnemy (1200+50, 50-400, 4, EnemyType.FIGHTER, false);
			AddEnemy (1400+50, 50+600, 6, EnemyType.FIGHTER, false);
			AddEnemy (1400+50, 50+900, 6, EnemyType.FIGHTER, false);
			AddEnemy (1600+50, 50+750, 6, EnemyType.FIGHTER, false);
			AddEnemy (1400+50, 50+200, 6, EnemyType.FIGHTER, false);
			AddEnemy (400+50, 50 - 300, 2, EnemyType.SPINNER, false);
			AddEnemy (400+50, 50+200, 4, EnemyType.SPINNER, false);
			// Six BULK enemies at (1150, -1050), (1350, -1150), (1350, -550), (1150, -1150), (850,
			// -550) and (850, -1150).
			AddEnemy (1100+50, 50-1100, 4, EnemyType.BULK, false);
			AddEnemy (1300+50, 50-1200, 4, EnemyType.BULK, false);
			AddEnemy (1300+50, 50-600, 4, EnemyType.BULK, false);
			AddEnemy (1100+50, 50-1200, 4, EnemyType.BULK, false);
			AddEnemy (800+50, 50-600, 4, EnemyType.BULK, false);
			AddEnemy (800+50, 50-1200, 4, EnemyType.BULK, false);

			AddEnemy (-400, 50+1050, 0, EnemyType.SPINNER, false);
			AddEnemy (50-200, 50+1050, 0, EnemyType.SWARM, false);
			AddEnemy (400, 50+1050, 0, EnemyType.FIGHTER, false);
			// This line and the two after it are the only enemies in level 33 whose last argument
			// is true. They are PULSARs at (-750, 100), (650, 800) and (1100, -600).
			AddEnemy (50-800, 50+50, 0, EnemyType.PULSAR, true);

			AddEnemy (600+50, 50+750, 4, EnemyType.PULSAR, true);
			AddEnemy (1050+50, 50-650, 4, EnemyType.PULSAR, true);


			// The player starts at the far lower-left (-1650, -1150), while the EXIT added next is
			// at the lower-right (1600, -1100).
			PlayerStart (-1650, -1150, 2);

			AddItem (1600, -1100, ItemType.EXIT, false);

			AddItem (-1600, -800, ItemType.UPGRADE_STATION, false);

			// Six AMMO_DRONE items clustered 50 apart around (-950, -1100). Only the ones at
			// (-1050, -1150) and (-850, -1150) pass true.
			AddItem (-1000+50, -1050, ItemType.AMMO_DRONE, false);
			AddItem (-1000+50, -1150, ItemType.AMMO_DRONE, false);
			AddItem (-1050+50, -1100, ItemType.AMMO_DRONE, false);
			AddItem (-1100+50, -1150, ItemType.AMMO_DRONE, true);
			AddItem (-950+50, -1100, ItemType.AMMO_DRONE, false);
			AddItem (-900+50, -1150, ItemType.AMMO_DRONE, true);

			// The bomb shares its point with the trigger placed at the top of this method.
			AddItem (-1600, 1100, ItemType.AMMO_BOMB, false);
			AddItem (50+50, -1100, ItemType.GOLD_LARGE, false);
			AddItem (50+50, 800, ItemType.GOLD_LARGE, false);
			AddItem (1600, 1100, ItemType.GOLD_LARGE, false);
			AddItem (350+50, -1100, ItemType.GOLD_LARGE, false);
			AddItem (1600, -100, ItemType.GOLD_LARGE, false);
			AddItem (700+50, 200+50, ItemType.HEALTH, false);
			AddItem (-750, 550, ItemType.HEALTH, false);
			AddItem (-1400-50, -650, ItemType.HEALTH, false);
			AddItem (1400+50, -650, ItemType.HEALTH, true);
			AddItem (-1600, 800, ItemType.GOLD_LARGE, false);
		}

		/// <summary>
		/// Lays out level 34 with the same call order as level 33. This level has a taller field, a
		/// laser blocker and a BONUS_EXIT.
		/// </summary>
		public void Level34() {
			// All coordinates below stay within ±1700 by ±1300; for example, the corners at y = 50
			// + 1200 = 1250 are the highest.
			SetLevelSize (1700, 1300, 50);

			// The trigger at (-1600, -900) matches the AMMO_BOMB item placed later. The two Wide
			// blockers that follow lie at y -750 and -1050, 150 to either side of it.
			AddTrigger (-1600, -900, 100, 100);
			AddBlockerCircle (-1450, -1050, 50, false);
			AddBlockerCircle (-1450, -750, 50, false);
			AddBlockerWide (-1600, -750, 150, 50, false);
			AddBlockerWide (-1600, -1050, 150, 50, false);

			// The literal 000 is zero, so 1 * 000 + 150 gives a length of 150. The y value
			// evaluates to 1200.
			AddBlockerTall (-1450, 1150 + 50, 50, 1 * 000 + 150, false);
			AddBlockerCircle (-1450, 1050, 50, false);
			AddBlockerCircle (-1450, 750, 50, false);
			AddBlockerCircle (-1450, 450, 50, false);
			AddBlockerTall (-1450, 450 + 150, 50, 1 * 000 + 150, false);

			AddBlockerCircle (1450, 150, 50, false);


			AddBlockerCircle (-1450, -150, 50, false);
			// A long Wide blocker at (-300, 150) with 1450 by 50, passed true, followed by an LL
			// corner that evaluates to (-150, 50).
			AddBlockerWide (-300, 150, 1450, 50, true);
			AddBlockerCornerLL (1450 - 1600, 50 + 0, 50, true);

			AddBlockerCircle (-1150, -150, 50, false);
			AddBlockerCircle (250, -150, 50, false);
			AddBlockerCircle (1450, -150, 50, false);
			AddBlockerCircle (1150, -150, 50, false);
			AddBlockerWide (-850, -150, 300, 50, true);
			AddBlockerWide (700, -150, 450, 50, false);

			AddBlockerTall (-1450, -450 - 150, 50, 1 * 000 + 150, false);
			AddBlockerCircle (-1450, -450, 50, false);

			AddBlockerCircle (-1150, -450, 50, false);
			AddBlockerCircle (-850, -450, 50, false);
			AddBlockerCircle (-550, -450, 50, false);

			AddBlockerCircle (-250, 450, 50, false);
			AddBlockerCircle (250, 450, 50, false);

			AddBlockerCircle (-250, 1050, 50, false);
			AddBlockerCircle (250, 1050, 50, false);

			AddBlockerCircle (1450, 750, 50, false);
			AddBlockerCircle (1150, 450, 50, false);
			AddBlockerCircle (1150, 1050, 50, false);
			AddBlockerCircle (-1150, 1050, 50, false);
			AddBlockerCircle (-1150, 450, 50, false);

			// Each of these five y expressions evaluates to -1050, putting the circles in one row
			// at x 1450, 1150, -250, 250 and -1150.
			AddBlockerCircle (1450, 450+50-1550, 50, false);
			AddBlockerCircle (1150, 50+450-1550, 50, false);
			AddBlockerCircle (-250, 50+450-1550, 50, false);
			AddBlockerCircle (250, 50+450-1550, 50, false);
			AddBlockerCircle (-1150, 50+450-1550, 50, false);

			// The y values 200+250, 200+550 and 200+850 evaluate to 450, 750 and 1050, so these
			// circles sit on a 300-unit grid.
			AddBlockerCircle (-850, 200+250, 50, false);
			AddBlockerCircle (-550, 200+250, 50, false);
			AddBlockerCircle (-550, 200+550, 50, false);
			AddBlockerCircle (-550, 200+850, 50, false);
			AddBlockerCircle (-850, 200+850, 50, false);
			AddBlockerCircle (-850, 200+550, 50, false);
			AddBlockerCircle (-1150, 200+550, 50, false);
			AddBlockerCircle (-250, 200+550, 50, false);
			AddBlockerCircle (250, 200+550, 50, false);
			AddBlockerCircle (550, 200+550, 50, false);
			AddBlockerCircle (550, 200+250, 50, false);
			AddBlockerCircle (850, 200+250, 50, false);
			AddBlockerCircle (850, 200+550, 50, false);
			AddBlockerCircle (850, 200+850, 50, false);
			AddBlockerCircle (550, 200+850, 50, false);
			AddBlockerCornerLR (50 - 400, 50 + 0, 50, true);
			AddBlockerCircle (-250, -750, 50, false);
			AddBlockerCircle (-550, -750, 50, false);
			AddBlockerCircle (-850, -750, 50, false);
			AddBlockerCircle (-1150, -750, 50, false);
			AddBlockerCircle (-850, -1050, 50, false);
			AddBlockerCircle (-550, -1050, 50, false);


			AddBlockerCircle (250, -750, 50, false);
			AddBlockerCircle (250, -450, 50, false);
			AddBlockerCircle (550, -450, 50, false);
			AddBlockerCircle (550, -750, 50, false);
			AddBlockerCircle (850, -750, 50, false);
			AddBlockerCircle (850, -450, 50, false);
			AddBlockerCircle (1150, -450, 50, false);
			AddBlockerCircle (1150, -750, 50, false);
			AddBlockerCircle (850, -1050, 50, false);
			AddBlockerCircle (550, -1050, 50, false);

			AddBlockerCircle (1450, -450, 50, false);
			AddBlockerCircle (1450, -750, 50, false);
			// Every Tall blocker in this group has length 150 (1 * 000 + 150).
			AddBlockerTall (1450, -1200, 50, 1 * 000 + 150, false);
			AddBlockerTall (1150, -600, 50, 1 * 000 + 150, false);
			AddBlockerWide (400, -750, 150, 50, false);

			AddBlockerTall (-250, -1200, 50, 1 * 000 + 150, false);
			AddBlockerWide (-700, -750, 150, 50, false);
			AddBlockerTall (-1150, -900, 50, 1 * 000 + 150, false);
			AddBlockerTall (250, -600, 50, 1 * 000 + 150, false);

			AddBlockerTall (-250, 900, 50, 1 * 000 + 150, false);
			AddBlockerWide (-1000, 50 + 1000, 150, 50, false);

			AddBlockerTall (850, 900, 50, 1 * 000 + 150, false);
			AddBlockerWide (1600, 750, 150, 50, false);
			AddBlockerCircle (1450, 50+1000, 50, false);
		
			AddBlockerTall (1450, 900, 50, 1 * 000 + 150, true);

			// The laser's length evaluates to 200 / 2 = 100 in integer arithmetic, at (-1450,
			// -1200) with 15 as its third argument.
			AddBlockerLaserTall (-1450, -1150 - 50, 15, 200 / 2);

			AddBlockerCornerUL (-50 - 1600, 050-1000, 50, false);
			AddBlockerCornerUL (-50 - 1600, -50-600, 50, false);


			AddBlockerCornerLL (-50 - 1600, -850, 50, false);
			AddBlockerCornerUR (-50 - 1500, -650, 50, false);
			AddBlockerCornerLL (-50 - 1600, -1150, 50, false);

			AddBlockerCornerUR (-50 - 300, -1250, 50, false);
			AddBlockerCornerUL (-100 - 50, -1250, 50, false);

			AddBlockerCornerUL (-50 + 1600, -1250, 50, false);
			AddBlockerCornerUR (50 + 1300, -1250, 50, false);

			AddBlockerCornerUL (400 - 50, -650, 50, false);
		
			AddBlockerCircle (-550, -150, 50, false);
			// Evaluates to UR at (-350, 250) and UL at (-150, 250), both passed true.
			AddBlockerCornerUR (-50 - 300, 5 * 50, 50, true);
			AddBlockerCornerUL (-100 - 50, 5 * 50, 50, true);
			
			// Evaluates to UL at (1600, 850) passed true, then UR at (1650, 850) and LR at (1650,
			// 650).
			AddBlockerCornerUL (50 + 1500, 800 + 50, 50, true);
			AddBlockerCornerUR (50 + 1600, 800 + 50, 50, false);
			AddBlockerCornerLR (50 + 1600, 800 - 150, 50, false);


			AddBlockerCornerLL (-50 - 1600, 1 * 50, 50, true);
			AddBlockerCornerUL (-50 - 1600, 100 + 150, 50, true);
			

			AddBlockerCornerLL (250 - 1600, 50 + 1200, 50, false);
			AddBlockerCornerLR (50 - 1600, 50 + 1200, 50, false);

		
			AddBlockerCircle (1150, 50+100, 50, false);
			AddBlockerCircle (1450, 50+400, 50, false);
			AddBlockerTall (1450, 50+250, 50, 150, false);

		
			// A Tall blocker at (-250, -150) with length 100 + 500 = 600, passed true.
			AddBlockerTall (-50 - 200, -150, 50, 100 + 500, true);
			
			// Pieces around the AMMO_KEY item at (1600, 900): Wide at (1600, 1050), LL at (1550,
			// 950), LR at (1650, 950) and UR at (1650, 1150). The 50+0 evaluates to 50.
			AddBlockerWide (1600 + 0, 1050, 150, 50, false);
			AddBlockerCornerLL (1550, 950, 50, true);
			AddBlockerCornerLR (1650, 950, 50, false);
			AddBlockerCornerUR (1650, 1150, 50+0, false);

			// Both Tall blockers sit at y = 50+0-50 = 0 with length 150, at x -550 and -1150.
			AddBlockerTall (-550, 50+0-50, 50, 50+100, true);
			AddBlockerTall (-1150, 50+0-50, 50, 50+100, true);
			// These evaluate to UR (-650, -50), UL (-1050, -50), LL (-1050, 50), LR (-650, 50), LR
			// (-1250, 50) and LL (-450, 50); all are passed true.
			AddBlockerCornerUR (-1150 + 1 * 500, 0 - 50, 50, true);
			AddBlockerCornerUL (-1150 + 2 * 50, 0 - 50, 50, true);
			AddBlockerCornerLL (-1150 + 2 * 50, 0 + 50, 50, true);
			AddBlockerCornerLR (-1150 + 1 * 500, 0 + 50, 50, true);
			AddBlockerCornerLR (-1150 - 2 * 50, 0 + 50, 50, true);
			AddBlockerCornerLL (-1150 + 7 * 100, 0 + 50, 50, true);



			// As in level 33, the third enemy argument takes only the values 0, 2, 4 and 6 here.
			AddEnemy (-1000, -750, 2, EnemyType.ROCKET, false);
			AddEnemy (0, 450, 6, EnemyType.ROCKET, false);
			AddEnemy (0, 1050, 6, EnemyType.ROCKET, false);
			AddEnemy (-1000, 600, 6, EnemyType.PULSAR, false);
			AddEnemy (-1000, 900, 6, EnemyType.PULSAR, false);
			AddEnemy (1000, 600, 6, EnemyType.PULSAR, false);
			AddEnemy (1000, 900, 6, EnemyType.PULSAR, false);

			AddEnemy (0, -150, 6, EnemyType.ROCKET, false);
			AddEnemy (0, -1050, 6, EnemyType.ROCKET, false);
			AddEnemy (-1300, -1150-50, 2, EnemyType.PULSAR, false);
			AddEnemy (-1300, -150-150, 2, EnemyType.PULSAR, false);
			AddEnemy (1300, -150-150, 4, EnemyType.PULSAR, false);
			AddEnemy (1300, -1150-50, 4, EnemyType.PULSAR, false);
			AddEnemy (1600, 1150+50, 6, EnemyType.PULSAR, false);

			AddEnemy (-400, 50+700, 6, EnemyType.FIGHTER, false);
			AddEnemy (700, 50+700, 6, EnemyType.FIGHTER, false);
			AddEnemy (400, -900, 2, EnemyType.FIGHTER, false);
			AddEnemy (-1000, -900, 2, EnemyType.FIGHTER, false);

			AddEnemy (-700, -900, 2, EnemyType.BULK, false);
			AddEnemy (-700, -600, 2, EnemyType.BULK, false);

			AddEnemy (700, -600, 2, EnemyType.BULK, false);
			AddEnemy (700, -900, 2, EnemyType.BULK, false);
			AddEnemy (400, 600, 6, EnemyType.BULK, false);
			AddEnemy (400, 900, 6, EnemyType.BULK, false);


			AddEnemy (-1300, -1050, 4, EnemyType.BULK, false);
			AddEnemy (-1150, -1200, 2, EnemyType.BULK, false);


			AddEnemy (1600, 0, 6, EnemyType.ROCKET, false);
			AddEnemy (1300, 900-150, 6, EnemyType.FIGHTER, false);

			AddEnemy (0, -600, 2, EnemyType.FIGHTER, false);
			AddEnemy (-1300, -600, 2, EnemyType.FIGHTER, false);
			AddEnemy (-800, -1050-150, 2, EnemyType.FIGHTER, false);
			
			// These five enemies all lie at y = 0 with x between -1000 and -700, which is between
			// the Tall blockers at x -1150 and -550 on that row.
			AddEnemy (-1000, 0, 0, EnemyType.FIGHTER, false);
			AddEnemy (-700, 0, 0, EnemyType.FIGHTER, false);
			AddEnemy (-850, 0, 0, EnemyType.FIGHTER, false);
			AddEnemy (-900, 0, 0, EnemyType.BULK, false);
			AddEnemy (-800, 0, 0, EnemyType.BULK, false);


			// The three WARPERs are the only enemies in level 34 with a true last argument.
			AddEnemy (700, -300, 6, EnemyType.WARPER, true);
			AddEnemy (-400, -450, 6, EnemyType.WARPER, true);
			AddEnemy (-100, 900, 6, EnemyType.WARPER, true);


			// The player starts at the upper-left (-1650, 1150), with the third argument 0 instead
			// of level 33's 2.
			PlayerStart (-1650, 1150, 0);

			// EXIT at (-1600, -600) and BONUS_EXIT at (-1600, -1200) both sit on x = -1600, 600
			// apart in y.
			AddItem (-1600, -600, ItemType.EXIT, false);
			AddItem (-1600, -1200, ItemType.BONUS_EXIT, false);

			// Shares its point (-1600, -900) with the trigger placed at the top of this method.
			AddItem (-1600, -900, ItemType.AMMO_BOMB, false);

			AddItem (-1600, 600, ItemType.UPGRADE_STATION, false);

			AddItem (1600, -1200, ItemType.HEALTH, false);

			AddItem (-1600, 0, ItemType.HEALTH, false);

			AddItem (1600, 900, ItemType.AMMO_KEY, false);

			AddItem (1600, -1100, ItemType.HEALTH, true);

			AddItem (-100, 300, ItemType.HEALTH, false);

			AddItem (-100, 0, ItemType.GOLD_LARGE, false);

			AddItem (-200-200, -1200, ItemType.GOLD_LARGE, false);
			AddItem (-100, -1200, ItemType.GOLD_LARGE, false);

			AddItem (1600, 600, ItemType.GOLD_LARGE, false);

			// Seven AMMO_DRONE items around (-1600, 300), offset in steps of 50 or 100. The last
			// three, at (-1550, 350), (-1650, 450) and (-1450, 250), pass true.
			AddItem (-1600, 300, ItemType.AMMO_DRONE, false);
			AddItem (-1600+50, 300-50, ItemType.AMMO_DRONE, false);
			AddItem (-1700+50, 300-50, ItemType.AMMO_DRONE, false);
			AddItem (-1700+50, 300+50, ItemType.AMMO_DRONE, false);
			AddItem (-1600+50, 300+50, ItemType.AMMO_DRONE, true);
			AddItem (-1700+50, 300+150, ItemType.AMMO_DRONE, true);
			AddItem (-1500+50, 300-50, ItemType.AMMO_DRONE, true);

			AddItem (-250-150, 0, ItemType.GOLD_LARGE, false);
			AddItem (400, -600, ItemType.GOLD_LARGE, false);
			AddItem (-400, 300, ItemType.HEALTH, false);
		}
	}
}
