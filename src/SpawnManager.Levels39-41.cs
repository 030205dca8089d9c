/*
 * Builds three levels by calling the SpawnManager layout helpers with fixed coordinates. After
 * SetLevelSize, each method places its geometry (triggers and blockers), then its enemies if it
 * has any, then PlayerStart and the items. The methods keep no state of their own, so each layout
 * exists only as this sequence of calls. Many items and enemies are placed at exactly the
 * coordinates of a corner blocker, so moving one of them usually means moving its partner too.
 */
namespace Ralvelia
{
    public partial class SpawnManager
    {
        /// <summary>
        /// Lays out a wide map. The player start, triggers, keys and upgrade station are in the
        /// west. An eastern block from x=500 to 2200 holds the exit at (2200, 0), and many of its
        /// blockers come in pairs mirrored about y=0.
        /// </summary>
        public void Level39() {
			SetLevelSize (2300, 1400, 100);

			// The two triggers mirror each other about y=0 with the same size arguments, one on
			// each side of the player start at (-2250, -150).
			AddTrigger (-2100, -500, 200, 100);
			AddTrigger (-2100, 500, 200, 100);

			// hallway
			AddBlockerCircle(-600, -300, 100, false);
			AddBlockerCircle(0, -300, 100, false);
			AddBlockerCircle(0, 300, 100, false);
			AddBlockerCircle(-600, 600, 100, false);
			AddBlockerCircle(-600, 900, 100, false);
			AddBlockerCircle(-600, 1200, 100, false);
			AddBlockerCircle(-600, 300, 100, false);
			AddBlockerCircle(-1200, 900, 200, false);
			AddBlockerCircle(-1800, 600, 100, false);
			AddBlockerCircle(-1500, 0, 100, false);
			AddBlockerCircle(-1800, 0, 100, false);
			AddBlockerCircle(-1800, -1200, 100, false);

			// These two wide lasers share x=-300 and sit on the same rows as the circles at (-600,
			// ±300) and (0, ±300), between those circles.
			AddBlockerLaserWide(-300, -300, 200, 15);
			AddBlockerLaserWide(-300, 300, 200, 15);

			// Four tall lasers at x=300 to 600 in steps of 100, all centred on y=0. A second row
			// of four at x=1800 to 2100 follows below, just west of the exit at (2200, 0).
			AddBlockerLaserTall(500, 0, 15, 200);
			AddBlockerLaserTall(600, 0, 15, 200);
			AddBlockerLaserTall(300, 0, 15, 200);
			AddBlockerLaserTall(400, 0, 15, 200);

			AddBlockerCircle(1800, -300, 100, false);
			AddBlockerCircle(1800, 300, 100, false);
			AddBlockerLaserTall(2100, 0, 15, 200);
			AddBlockerLaserTall(2000, 0, 15, 200);
			AddBlockerLaserTall(1900, 0, 15, 200);
			AddBlockerLaserTall(1800, 0, 15, 200);


			AddBlockerWide (-1475, -300, 875, 100, false);
			AddBlockerCircle (-600, 0, 100, false);
			AddBlockerWide (-1475, 300, 875, 100, false);

			AddBlockerWide (2075, 300, 275, 100, false);
			AddBlockerWide (2075, -300, 275, 100, false);

			AddBlockerWide (300, -300, 300, 100, false);
			AddBlockerWide (300, 300, 300, 100, false);

			AddBlockerCircle (600, 300, 100, false);
			AddBlockerCircle (600, -300, 100, false);

			// central loop
			AddBlockerTall (300, -875, 100, 575, false);
			AddBlockerTall (300, 875, 100, 575, false);
			AddBlockerTall (-1500, -125, 100, 125, false);
			AddBlockerTall (-1800, 300, 100, 300, false);

			// activation circles
			AddBlockerCircle (-1200, -900, 200, false);
			AddBlockerCircle (-300, -900, 200, false);


			AddBlockerCircle (0, 900, 100, false);
			AddBlockerCircle (-1800, 900, 100, false);
			AddBlockerCircle (-1800, 1200, 100, false);

			// final blockers and triggers
			AddBlockerTall (-1800, -775, 100, 425, false);
			// Among Level39's blockers, only this tall blocker and the two corners at (200, ±100)
			// pass true as the last argument. The spinner and four fighters placed later at x=150
			// to 200 sit between them.
			AddBlockerTall (0, 0, 100, 300, true);
			AddBlockerWide (125, 900, 125, 100, false);
			AddBlockerCircle (-2100, 900, 100, false);
			AddBlockerWide (-2225, 900, 125, 100, false);


			// final level
			AddBlockerCornerLL(-1600, -500, 100, false);
			AddBlockerCornerLR(-2000, -500, 100, false);
			AddBlockerCornerLL(-2200, -500, 100, false);
			AddBlockerCornerLL(-2200, 100, 100, false);
			AddBlockerCornerUL(-2200, -100, 100, false);
			AddBlockerCornerLR(-2000, 100, 100, false);
			AddBlockerCornerLL(-1600, 100, 100, false);
			AddBlockerCornerUR(-1700, -100, 100, false);
			AddBlockerCornerUL(-1300, -100, 100, false);
			AddBlockerCornerUL(-1600, 500, 100, false);
			AddBlockerCornerUL(-2200, 500, 100, false);
			AddBlockerCornerUR(-2000, 500, 100, false);
			AddBlockerCornerLL(-2200, 700, 100, false);
			AddBlockerCornerUL(-2200, 1100, 100, false);

			AddBlockerCornerUR(100, 500, 100, false);
			AddBlockerCornerUR(100, 1100, 100, false);
			AddBlockerCornerLR(100, 700, 100, false);
			AddBlockerCornerLR(100, 1300, 100, false);
			AddBlockerCornerLR(100, -500, 100, false);
			AddBlockerCornerUR(100, -1300, 100, false);

			AddBlockerCornerUL(200, -100, 100, true);
			AddBlockerCornerLL(200, 100, 100, true);



			AddBlockerCircle(1200, -300, 200, false);
			AddBlockerCircle(1200, 300, 200, false);
			AddBlockerCircle(700, 1200, 100, false);
			AddBlockerCircle(2000, 1200, 100, false);

			AddBlockerCircle(2000, -1200, 100, false);
			AddBlockerCircle(700, -1200, 100, false);
			// These short tall blockers at y=±1325 pair with the circles at y=±1200 at the same x
			// (700 and 2000), on both sides of y=0.
			AddBlockerTall(700, -1325, 100, 125, false);
			AddBlockerTall(2000, -1325, 100, 125, false);

			AddBlockerTall(2000, 1325, 100, 125, false);
			AddBlockerTall(700, 1325, 100, 125, false);

			// The LR and LL corners are both placed at (500, 1300), just as UL and UR both are at
			// (500, -1300). An AMMO_KEY is later added on each of these two points.
			AddBlockerCornerLR(500, 1300, 100, false);
			AddBlockerCornerLL(500, 1300, 100, false);
			AddBlockerCornerLL(900, 1300, 100, false);
			AddBlockerCornerLL(2200, 1300, 100, false);
			AddBlockerCornerLR(1800, 1300, 100, false);

			AddBlockerCornerUR(2200, 500, 100, false);
			AddBlockerCornerUR(2200, -100, 100, false);
			AddBlockerCornerLR(2200, 100, 100, false);
			AddBlockerCornerLR(2200, -500, 100, false);
			AddBlockerCornerLL(500, -500, 100, false);
			AddBlockerCornerUL(500, 500, 100, false);
			AddBlockerCornerUL(500, -1300, 100, false);
			AddBlockerCornerUR(500, -1300, 100, false);
			AddBlockerCornerUL(900, -1300, 100, false);
			AddBlockerCornerUL(2200, -1300, 100, false);
			AddBlockerCornerUR(1800, -1300, 100, false);

			// The circles at y=-800 pass 100, while their counterparts at y=800 pass 200, so this
			// pair is not an exact mirror.
			AddBlockerCircle(700, -800, 100, false);
			AddBlockerCircle(2000, -800, 100, false);

			AddBlockerCircle(700, 800, 200, false);
			AddBlockerCircle(2000, 800, 200, false);

			// hallway
			AddEnemy(-600, -150, 6, EnemyType.TANK, false);
			AddEnemy(-600, 150, 6, EnemyType.TANK, false);

			// The leapers at (-2200, 1100) and (-2200, 700) share their coordinates with corner
			// blockers placed above, as do the leapers at (100, 1100) and (100, 700) further down.
			AddEnemy(-1200, 1200, 6, EnemyType.LEAPER, false);
			AddEnemy(-2200, 1100, 6, EnemyType.LEAPER, false);
			AddEnemy(-2200, 700, 6, EnemyType.LEAPER, false);
			AddEnemy(-1200, 600, 6, EnemyType.LEAPER, false);

			AddEnemy(150, 100, 6, EnemyType.FIGHTER, false);
			AddEnemy(200, 50, 6, EnemyType.FIGHTER, false);
			AddEnemy(200, -50, 6, EnemyType.FIGHTER, false);
			AddEnemy(150, -100, 6, EnemyType.FIGHTER, false);

			// These six fighters pass 0 as the third argument and form a grid at x=-1500 and -900
			// across y=900, 1100 and 1300, around the 200-sized circle at (-1200, 900).
			AddEnemy(-1500, 900, 0, EnemyType.FIGHTER, false);
			AddEnemy(-900, 900, 0, EnemyType.FIGHTER, false);
			AddEnemy(-900, 1100, 0, EnemyType.FIGHTER, false);
			AddEnemy(-1500, 1100, 0, EnemyType.FIGHTER, false);
			AddEnemy(-1500, 1300, 0, EnemyType.FIGHTER, false);
			AddEnemy(-900, 1300, 0, EnemyType.FIGHTER, false);

			AddEnemy(100, 1100, 6, EnemyType.LEAPER, false);
			AddEnemy(100, 700, 6, EnemyType.LEAPER, false);

			AddEnemy(-600, -1100, 4, EnemyType.FIGHTER, false);
			AddEnemy(-900, -1100, 4, EnemyType.FIGHTER, false);
			AddEnemy(-900, -1300, 4, EnemyType.FIGHTER, false);
			AddEnemy(-1500, -1300, 4, EnemyType.FIGHTER, false);
			AddEnemy(-1500, -1100, 4, EnemyType.FIGHTER, false);
			AddEnemy(-1500, -900, 4, EnemyType.FIGHTER, false);

			AddEnemy(-300, -1200, 6, EnemyType.CIRCLER, false);
			AddEnemy(-1200, -1200, 6, EnemyType.CIRCLER, false);

			AddEnemy(-2000, -600, 6, EnemyType.CIRCLER, false);
			AddEnemy(-2200, -600, 6, EnemyType.CIRCLER, false);

			AddEnemy(-600, -800, 6, EnemyType.SPINNER, false);
			AddEnemy(-900, -800, 0, EnemyType.SPINNER, false);

			AddEnemy(150, 0, 6, EnemyType.SPINNER, false);

			AddEnemy(-2100, -900, 6, EnemyType.SPINNER, false);

			// Leapers run along y=-1300 at x=1100, 1350 and 1600, with fighters on the same column
			// below at (1350, -950) and (1350, -650).
			AddEnemy(1350, -1300, 4, EnemyType.LEAPER, false);
			AddEnemy(1350, -950, 4, EnemyType.FIGHTER, false);
			AddEnemy(1100, -1300, 4, EnemyType.LEAPER, false);
			AddEnemy(1600, -1300, 4, EnemyType.LEAPER, false);
			AddEnemy(1350, -650, 4, EnemyType.FIGHTER, false);

			AddEnemy(1100, 1300, 6, EnemyType.CIRCLER, false);
			AddEnemy(1600, 1300, 6, EnemyType.CIRCLER, false);

			AddEnemy(2250, 800, 0, EnemyType.FIGHTER, false);
			AddEnemy(2250, 1000, 0, EnemyType.FIGHTER, false);
			AddEnemy(1750, 1000, 0, EnemyType.FIGHTER, false);
			AddEnemy(1750, 800, 0, EnemyType.FIGHTER, false);

			AddEnemy(950, 800, 0, EnemyType.FIGHTER, false);
			AddEnemy(950, 1000, 0, EnemyType.FIGHTER, false);

			// These four fighters, and the bulk added later at (2150, -50), cluster around the
			// exit at (2200, 0), east of the laser row at x=1800 to 2100.
			AddEnemy(2200, -100, 6, EnemyType.FIGHTER, false);
			AddEnemy(2200, 100, 6, EnemyType.FIGHTER, false);
			AddEnemy(2150, -150, 6, EnemyType.FIGHTER, false);
			AddEnemy(2150, 150, 6, EnemyType.FIGHTER, false);

			AddEnemy(1350, 1300, 0, EnemyType.TANK, false);
			AddEnemy(700, 1050, 0, EnemyType.TANK, false);
			AddEnemy(2000, 1050, 0, EnemyType.TANK, false);

			// Seven bulks, all passing 0. Those at x=900, 1800 and 2200 come in pairs at y=-900
			// and -700.
			AddEnemy(900, -900, 0, EnemyType.BULK, false);
			AddEnemy(900, -700, 0, EnemyType.BULK, false);
			AddEnemy(1800, -900, 0, EnemyType.BULK, false);
			AddEnemy(1800, -700, 0, EnemyType.BULK, false);
			AddEnemy(2150, -50, 0, EnemyType.BULK, false);
			AddEnemy(2200, -900, 0, EnemyType.BULK, false);
			AddEnemy(2200, -700, 0, EnemyType.BULK, false);



			// The six jammers are the only Level39 enemies that pass true as the last argument.
			// Each pair straddles a point, for example (1050, 0) and (1350, 0) sit 150 to either
			// side of the health item at (1200, 0).
			AddEnemy(1350, 0, 6, EnemyType.JAMMER, true);
			AddEnemy(1050, 0, 6, EnemyType.JAMMER, true);

			AddEnemy(-400, 900, 6, EnemyType.JAMMER, true);
			AddEnemy(-200, 900, 6, EnemyType.JAMMER, true);
			AddEnemy(-850, -900, 6, EnemyType.JAMMER, true);
			AddEnemy(-650, -900, 6, EnemyType.JAMMER, true);


			// The player start lies at the west edge, between the two triggers and next to the six
			// entry ammo drones.
			PlayerStart (-2250, -150, 2);
			AddItem (2200, 0, ItemType.EXIT, false);
			AddItem (-2200, 100, ItemType.UPGRADE_STATION, false);

			// entry
			AddItem (-1950, 50, ItemType.AMMO_DRONE, false);
			AddItem (-1950, -50, ItemType.AMMO_DRONE, false);
			// Within the entry group, only the two drones on the row y=-150 pass true.
			AddItem (-1850, -150, ItemType.AMMO_DRONE, true);
			AddItem (-1725, -150, ItemType.AMMO_DRONE, true);
			AddItem (-1650, -50, ItemType.AMMO_DRONE, false);
			AddItem (-1650, 50, ItemType.AMMO_DRONE, false);

			AddItem (-400, 0, ItemType.AMMO_KEY, false);

			// 2nd
			AddItem (-2000, 500, ItemType.AMMO_KEY, false);
			AddItem (-2200, 500, ItemType.AMMO_KEY, false);

			// 3rd
			AddItem (-2000, -500, ItemType.AMMO_KEY, false);
			AddItem (-2200, -500, ItemType.AMMO_KEY, false);

			// 4th
			AddItem (-800, 0, ItemType.AMMO_KEY, false);

			AddItem (-2200, 1300, ItemType.HEALTH, false);

			// These four keys sit on corner blockers at the corners of the eastern block, and two
			// of them are on points that carry two corners each.
			AddItem (500, -1300, ItemType.AMMO_KEY, false);
			AddItem (2200, -1300, ItemType.AMMO_KEY, false);
			AddItem (2200, 1300, ItemType.AMMO_KEY, false);
			AddItem (500, 1300, ItemType.AMMO_KEY, false);



			// level 2
			AddItem (100, -1300, ItemType.HEALTH, false);
			// Each GOLD_LARGE in this group, and the HEALTH at (100, -1300), shares its
			// coordinates with a corner blocker. The GOLD_LARGE at (-2200, -1300) further down
			// does not.
			AddItem (100, -500, ItemType.GOLD_LARGE, false);
			AddItem (100, 500, ItemType.GOLD_LARGE, false);
			AddItem (100, 1300, ItemType.GOLD_LARGE, false);
			AddItem (900, 1300, ItemType.GOLD_LARGE, false);
			AddItem (1800, 1300, ItemType.GOLD_LARGE, false);
			AddItem (1800, -1300, ItemType.GOLD_LARGE, false);
			AddItem (900, -1300, ItemType.GOLD_LARGE, false);

			AddItem (1200, 0, ItemType.HEALTH, false);

			// These are the only HEALTH items in Level39 that pass true. They sit on the corners
			// at (2200, ±500), flanking the exit.
			AddItem (2200, -500, ItemType.HEALTH, true);
			AddItem (2200, 500, ItemType.HEALTH, true);

			AddItem(-2200, -1300, ItemType.GOLD_LARGE, false);
			

		}

		/// <summary>
		/// Builds a layout in which almost every blocker has a twin at the mirrored x. The player
		/// starts at (-50, 1150), and the exit is at (0, -1200) on the same x as the BOSS4 placed
		/// at (0, -925).
		/// </summary>
		public void Level40() {
			SetLevelSize (1600, 1300, 100);


			// Twenty breakable blockers, each matched by one at the mirrored x, so the set is
			// symmetric about x=0.
			AddBlockerBreakable (-500, -300, 100);
			AddBlockerBreakable (-1400, 600, 100);
			AddBlockerBreakable (-1400, -600, 100);
			AddBlockerBreakable (-500, -600, 100);
			AddBlockerBreakable (-500, 600, 100);
			AddBlockerBreakable (500, 600, 100);
			AddBlockerBreakable (500, -600, 100);
			AddBlockerBreakable (1400, 600, 100);
			AddBlockerBreakable (1400, -600, 100);

			AddBlockerBreakable (-500, -1100, 100);
			AddBlockerBreakable (-1000, 1100, 100);
			AddBlockerBreakable (1000, 1100, 100);
			AddBlockerBreakable (1400, 1100, 100);
			AddBlockerBreakable (1400, -1100, 100);
			AddBlockerBreakable (-1400, -1100, 100);
			AddBlockerBreakable (-1400, 1100, 100);
			AddBlockerBreakable (500, -1100, 100);

			AddBlockerBreakable (500, -300, 100);
			AddBlockerBreakable (500, 300, 100);
			AddBlockerBreakable (-500, 300, 100);


			AddBlockerCircle (-200, -1100, 100, false);
			AddBlockerCircle (200, -1100, 100, false);
			// The UL and UR corners share (0, -1200), the same point as the laser circle and the
			// exit item added later.
			AddBlockerCornerUL (0, -1200, 100, false);
			AddBlockerCornerUR (0, -1200, 100, false);
			AddBlockerTall (-200, -1225, 100, 125, false);
			AddBlockerTall (200, -1225, 100, 125, false);
			AddBlockerCornerUL (400, -1200, 100, false);
			AddBlockerCornerUR (-400, -1200, 100, false);

			AddBlockerCircle (-200, 1100, 100, false);
			AddBlockerCircle (200, 1100, 100, false);
			AddBlockerCircle (-600, 1100, 100, false);
			AddBlockerCircle (600, 1100, 100, false);
			AddBlockerTall (-600, 1225, 100, 125, false);
			AddBlockerTall (600, 1225, 100, 125, false);


			AddBlockerCircle (0, 600, 200, false);
			AddBlockerCircle (0, -600, 200, false);
			AddBlockerLaserCircle (0, -1200, 100);

			AddBlockerCircle (-1000, -600, 200, false);
			AddBlockerCircle (-1000, 600, 200, false);
			AddBlockerCircle (1000, 600, 200, false);
			AddBlockerCircle (1000, -600, 200, false);

			AddBlockerCircle (-1000, 0, 100, false);
			AddBlockerCircle (-500, 0, 100, false);
			AddBlockerCircle (500, 0, 100, false);
			AddBlockerCircle (1000, 0, 100, false);
			AddBlockerCircle (0, 0, 100, false);


			// Walls at x=±1500 and ±1575 on y=0, with corners at (±1500, ±200), frame the two
			// gates. Each of these corner points later receives a HEALTH item.
			AddBlockerCircle (-1500, 0, 100, false);
			AddBlockerCircle (1500, 0, 100, false);
			AddBlockerWide (-1575, 0, 75, 100, false);
			AddBlockerWide (1575, 0, 75, 100, false);

			AddBlockerCornerUR (1500, 200, 100, false);
			AddBlockerCornerLR (1500, -200, 100, false);
			AddBlockerCornerLL (-1500, -200, 100, false);
			AddBlockerCornerUL (-1500, 200, 100, false);

			AddBlockerCornerLR (-800, 1200, 100, false);
			AddBlockerCornerLL (-400, 1200, 100, false);
			AddBlockerCornerLL (800, 1200, 100, false);
			AddBlockerCornerLR (400, 1200, 100, false);




			AddEnemy (0, -925, 4, EnemyType.BOSS4, false);

			// west gate
			AddEnemy (-1300, -100, 4, EnemyType.FIGHTER, false);
			AddEnemy (-1300, 100, 4, EnemyType.FIGHTER, false);

			// east gate
			AddEnemy (1300, -100, 4, EnemyType.FIGHTER, false);
			AddEnemy (1300, 100, 4, EnemyType.FIGHTER, false);

			// Six enemies pass true. Two circlers sit on the west gate row y=0 with no eastern
			// counterpart, and four swarms at x=±1000 are each 250 from the circle at (±1000,
			// -600).
			AddEnemy (-1300, 0, 4, EnemyType.CIRCLER, true);
			AddEnemy (1000, -850, 4, EnemyType.SWARM, true);
			AddEnemy (-1200, 0, 4, EnemyType.CIRCLER, true);
			AddEnemy (1000, -350, 4, EnemyType.SWARM, true);
			AddEnemy (-1000, -350, 4, EnemyType.SWARM, true);
			AddEnemy (-1000, -850, 4, EnemyType.SWARM, true);


			PlayerStart (-50, 1150, 0);

			AddItem (0, -1200, ItemType.EXIT, false);
			// The upgrade station and the health items at (±800, 1200) sit on the corners placed
			// at y=1200.
			AddItem (-400, 1200, ItemType.UPGRADE_STATION, false);



			// Eight ammo drones cluster between x=250 and 450 near the player start, around the
			// corner at (400, 1200).
			AddItem (350, 1150, ItemType.AMMO_DRONE, false);
			AddItem (450, 1150, ItemType.AMMO_DRONE, false);
			AddItem (450, 1050, ItemType.AMMO_DRONE, false);
			AddItem (400, 1100, ItemType.AMMO_DRONE, false);
			AddItem (400, 1200, ItemType.AMMO_DRONE, false);
			AddItem (350, 1250, ItemType.AMMO_DRONE, false);
			AddItem (300, 1200, ItemType.AMMO_DRONE, false);
			AddItem (250, 1250, ItemType.AMMO_DRONE, false);

			// The HEALTH items at (±1500, 200) and (±400, -1200) pass true, while those at (±1500,
			// -200) and (±800, 1200) pass false.
			AddItem (-1500, 200, ItemType.HEALTH, true);
			AddItem (-1500, -200, ItemType.HEALTH, false);

			AddItem (1500, -200, ItemType.HEALTH, false);
			AddItem (1500, 200, ItemType.HEALTH, true);

			AddItem (400, -1200, ItemType.HEALTH, true);
			AddItem (-400, -1200, ItemType.HEALTH, true);

			AddItem (-800, 1200, ItemType.HEALTH, false);
			AddItem (800, 1200, ItemType.HEALTH, false);

			// Four groups of four drones fill the outer corners, mirrored about x=0. The two
			// groups at negative y pass false and the two at positive y pass true.
			AddItem (-1550, -1050, ItemType.AMMO_DRONE, false);
			AddItem (-1350, -1250, ItemType.AMMO_DRONE, false);
			AddItem (-1450, -1250, ItemType.AMMO_DRONE, false);
			AddItem (-1550, -1150, ItemType.AMMO_DRONE, false);

			AddItem (1350, -1250, ItemType.AMMO_DRONE, false);
			AddItem (1450, -1250, ItemType.AMMO_DRONE, false);
			AddItem (1550, -1150, ItemType.AMMO_DRONE, false);
			AddItem (1550, -1050, ItemType.AMMO_DRONE, false);

			AddItem (-1350, 1250, ItemType.AMMO_DRONE, true);
			AddItem (-1450, 1250, ItemType.AMMO_DRONE, true);
			AddItem (-1550, 1150, ItemType.AMMO_DRONE, true);
			AddItem (-1550, 1050, ItemType.AMMO_DRONE, true);

			AddItem (1350, 1250, ItemType.AMMO_DRONE, true);
			AddItem (1450, 1250, ItemType.AMMO_DRONE, true);
			AddItem (1550, 1150, ItemType.AMMO_DRONE, true);
			AddItem (1550, 1050, ItemType.AMMO_DRONE, true);

		}

		/// <summary>
		/// Builds a small map with no enemies: only blockers, four fake blockers, the player start
		/// and items, most of them gold.
		/// </summary>
		public void Level41() {


			// The third argument here is 50, matching the 50 passed to every circle and corner
			// below, whereas Level39 and Level40 pass 100.
			SetLevelSize (1200, 400, 50);

			AddBlockerCircle (-1050, -150, 50, false);
			AddBlockerCircle (-350, -150, 50, false);
			AddBlockerCornerUR (350, -50, 50, false);
			AddBlockerCircle (-50, -150, 50, false);
			AddBlockerCircle (150, -150, 50, false);
			AddBlockerCircle (-150, 150, 50, false);
			AddBlockerCircle (-350, 150, 50, false);
			AddBlockerCircle (-750, 150, 50, false);
			AddBlockerCircle (-1050, 150, 50, false);
			AddBlockerCircle (250, 150, 50, false);
			AddBlockerCircle (-150, -150, 50, false);

			AddBlockerWide (-550, 150, 200, 50, false);
			AddBlockerCornerLL (-350, 50, 50, false);

			AddBlockerWide (50, 150, 200, 50, false);
			AddBlockerWide (525, -150, 375, 50, false);
			AddBlockerCornerUL (750, 250, 50, false);
			AddBlockerCircle (450, 150, 50, false);
			AddBlockerCircle (750, 150, 50, false);
			AddBlockerCornerUR (1150, 250, 50, false);
			AddBlockerWide (600, 150, 150, 50, false);

			AddBlockerWide (1175, -150, 75, 50, false);
			AddBlockerTall (650, 300, 50, 150, false);
			AddBlockerTall (-1050, 300, 50, 150, false);
			AddBlockerCornerLR (-1150, 350, 50, false);
			AddBlockerCornerLL (-950, 350, 50, false);

			AddBlockerCornerLR (550, 350, 50, false);
			AddBlockerCornerLL (750, 350, 50, false);
			AddBlockerCircle (-950, 150, 50, false);
			AddBlockerCircle (950, 150, 50, false);
			AddBlockerTall (0, 300, 100, 150, false);
			AddBlockerWide (-1000, 150, 50, 50, false);
			AddBlockerWide (1100, 150, 150, 50, false);

			AddBlockerCornerUL (150, 250, 50, false);
			AddBlockerCornerLL (150, 350, 50, false);

			AddBlockerCornerLR (-150, 350, 50, false);
			AddBlockerCornerUR (-150, 250, 50, false);
			AddBlockerCornerUL (-950, 250, 50, false);
			AddBlockerCornerUR (550, 250, 50, false);

			AddBlockerTall (-50, 0, 50, 150, false);
			AddBlockerCornerUL (-350, -50, 50, false);
			AddBlockerCornerLR (-150, 50, 50, false);

			AddBlockerTall (450, 0, 50, 150, false);
			AddBlockerCornerUL (550, -50, 50, false);
			AddBlockerCornerLL (550, 50, 50, false);

			AddBlockerTall (-450, 0, 50, 150, false);

			AddBlockerWide (-700, -150, 350, 50, false);
			AddBlockerCornerUR (-150, -50, 50, false);

			AddBlockerCircle (900, -150, 50, false);
			AddBlockerCornerLR (-550, 50, 50, false);
			AddBlockerCornerUR (1150, -50, 50, false);
			AddBlockerCornerLR (1150, -250, 50, false);
			AddBlockerCornerUR (-550, -50, 50, false);
			AddBlockerCornerLL (50, 50, 50, false);
			AddBlockerCornerLR (1150, 50, 50, false);
			AddBlockerWide (-100, -150, 50, 50, false);
			AddBlockerCircle (1100, -150, 50, false);


			// Four fake wide blockers, each given 100 and 50, placed on the rows y=150 and y=-150
			// that the solid wide blockers also use.
			AddBlockerFakeWide (-850, 150, 100, 50);
			AddBlockerFakeWide (850, 150, 100, 50);
			AddBlockerFakeWide (1000, -150, 100, 50);
			AddBlockerFakeWide (-250, -150, 100, 50);


			PlayerStart (-650, -50, 6);

			AddItem (-1100, -300, ItemType.GOLD_SMALL, false);

			// There are six GOLD_MED items in all. Four are along y=300 at x=800, 900, 1000 and
			// 1100, added out of order across the method, and two are at (-300, 0) and (-200, 0).
			AddItem (800, 300, ItemType.GOLD_MED, false);

			// There are nine ammo drones in all: four along y=300 from x=200 to 500, three along
			// y=-300 from x=100 to 300, and two at (-1150, 250) and (-1150, 350).
			AddItem (500, 300, ItemType.AMMO_DRONE, false);
			AddItem (400, 300, ItemType.AMMO_DRONE, false);

			AddItem (1100, 300, ItemType.GOLD_MED, false);

			AddItem (200, 300, ItemType.AMMO_DRONE, false);

			AddItem (-550, 250, ItemType.GOLD_SMALL, false);
			AddItem (-1000, -300, ItemType.GOLD_SMALL, false);



			// This is the only GOLD_LARGE in Level41.
			AddItem (600, 0, ItemType.GOLD_LARGE, false);
			AddItem (300, -300, ItemType.AMMO_DRONE, false);
			AddItem (600, -300, ItemType.GOLD_SMALL, false);
			AddItem (100, -300, ItemType.AMMO_DRONE, false);
			AddItem (700, -300, ItemType.GOLD_SMALL, false);
			AddItem (-600, -300, ItemType.GOLD_SMALL, false);
			AddItem (-700, -300, ItemType.GOLD_SMALL, false);


			AddItem (1100, -300, ItemType.GOLD_SMALL, false);
			AddItem (1000, -300, ItemType.GOLD_SMALL, false);
			AddItem (-200, -300, ItemType.GOLD_SMALL, false);
			AddItem (-300, -300, ItemType.GOLD_SMALL, false);

			AddItem (-1150, 350, ItemType.AMMO_DRONE, false);
			AddItem (-1150, 250, ItemType.AMMO_DRONE, false);
			AddItem (-900, 300, ItemType.GOLD_SMALL, false);
			AddItem (-800, 300, ItemType.GOLD_SMALL, false);
			AddItem (-200, 300, ItemType.GOLD_SMALL, false);
			AddItem (-300, 300, ItemType.GOLD_SMALL, false);
			AddItem (-500, 300, ItemType.GOLD_SMALL, false);
			AddItem (-600, 300, ItemType.GOLD_SMALL, false);
			AddItem (-550, 350, ItemType.GOLD_SMALL, false);

			AddItem (900, 300, ItemType.GOLD_MED, false);
			AddItem (300, 300, ItemType.AMMO_DRONE, false);

			AddItem (-250, 250, ItemType.GOLD_SMALL, false);
			AddItem (200, 50, ItemType.GOLD_SMALL, false);
			AddItem (200, -50, ItemType.GOLD_SMALL, false);
			AddItem (200, -300, ItemType.AMMO_DRONE, false);

			AddItem (1000, 300, ItemType.GOLD_MED, false);
			AddItem (-250, 350, ItemType.GOLD_SMALL, false);
			AddItem (-850, 250, ItemType.GOLD_SMALL, false);
			AddItem (-850, 350, ItemType.GOLD_SMALL, false);

			// Gold pairs at y=-250 and -350 sit on the columns x=-1050, -650, -250, 650 and 1050,
			// split across several groups of calls.
			AddItem (-1050, -250, ItemType.GOLD_SMALL, false);
			AddItem (-1050, -350, ItemType.GOLD_SMALL, false);

			AddItem (-650, -250, ItemType.GOLD_SMALL, false);
			AddItem (-650, -350, ItemType.GOLD_SMALL, false);

			// Apart from gold and ammo drones, this upgrade station is the only item Level41
			// places.
			AddItem (-1000, 0, ItemType.UPGRADE_STATION, false);

			AddItem (-250, -250, ItemType.GOLD_SMALL, false);
			AddItem (-250, -350, ItemType.GOLD_SMALL, false);
			AddItem (250, 0, ItemType.GOLD_SMALL, false);
			AddItem (-300, 0, ItemType.GOLD_MED, false);
			AddItem (150, 0, ItemType.GOLD_SMALL, false);

			AddItem (1050, -250, ItemType.GOLD_SMALL, false);
			AddItem (1050, -350, ItemType.GOLD_SMALL, false);
			AddItem (650, -350, ItemType.GOLD_SMALL, false);
			AddItem (650, -250, ItemType.GOLD_SMALL, false);

			AddItem (-200, 0, ItemType.GOLD_MED, false);
		}
    }
}
