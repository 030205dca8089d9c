/*
 * Builds four fixed game levels by hand. Each LevelNN method first calls SetLevelSize and then
 * makes a flat run of placement calls for blockers, enemies, items and one PlayerStart, with every
 * value written as a literal. The manager holds the RGame passed to its constructor and a private
 * counter, and the level methods read neither of them directly. Every placement position is a
 * multiple of 50, the figure passed as SetLevelSize's third argument, except one laser in Level01
 * at a y of -175. In each level, positions stay within plus or minus the first two SetLevelSize
 * values.
 */
using UnityEngine;

namespace Ralvelia {
public partial class SpawnManager {
	/// <summary>
	/// Public, and assigned only by the constructor in this class body. The constructor stores
	/// whatever reference it receives, null included, without checking it.
	/// </summary>
	public RGame game;

	/// <summary>
	/// Builds no level by itself; nothing is placed until one of the LevelNN methods is called.
	/// </summary>
	public SpawnManager (RGame g) {
		game = g;
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////
	//================================================================================================//
	// LEVELS
	//================================================================================================//
	////////////////////////////////////////////////////////////////////////////////////////////////////

	public static float PILL_OFFSET = 75;

	/// <summary>
	/// Starts at 0 through default field initialization, and none of the methods in this class body
	/// write it.
	/// </summary>
	private int spawn_pos_count;

	////////////////////////////////////////////////////////////////////////////////////////////////////
	// Level 1
	public void Level01() {
		// Every placement below keeps its first value within ±1000 and its second within ±800, the
		// two bounds passed here; for example, the corner at (-950, -100) sits 50 inside the first
		// bound. The first laser call below, at y = -175, is the only placement in the file not on
		// a multiple of 50.
		SetLevelSize(1000,800,50);

		// Map info //
		AddBlockerLaserTall(-450, -175, 15,125);
		AddBlockerWide(-600, 0, 425, 50, false);
		AddBlockerCornerLL(350, 450, 50, false);
		AddBlockerCircle(850, 150, 50, false);
		AddBlockerCircle(650, 150, 50, false);
		AddBlockerWide(450, 150, 200, 50, false);
		AddBlockerCornerUL(350, 250, 50, false);
		AddBlockerTall(250, -300, 50, 150, false);
		AddBlockerCircle(650, -150, 50, false);
		AddBlockerCircle(250, 150, 50, false);
		AddBlockerCircle(250, -450, 50, false);
		AddBlockerTall(-750, -750, 50, 100, false);
		AddBlockerCircle(-750, -650, 50, false);
		AddBlockerWide(400, 550, 150, 50, false);
		AddBlockerCircle(550, 550, 50, false);

		// Corner calls take a single size, 50 in every call, like the circles. Wide and Tall calls
		// pass two sizes, and in every call one of them is 50.
		AddBlockerCornerLL(-950, -100, 50, false);
		AddBlockerCornerLL(350, 750, 50, false);
		AddBlockerCornerLR(150, 750, 50, false);
		AddBlockerCornerUL(-350, -750, 50, false);
		AddBlockerCornerUL(-950, 100, 50, false);
		AddBlockerCircle(-150, -300, 50, false);
		// Laser calls pass 15 as one size and no trailing flag, unlike the solid blockers. This
		// laser at (250, 0) shares its x with the circles at (250, 150) and (250, -150), 150 to
		// each side.
		AddBlockerLaserTall(250, 0, 15,100);
		AddBlockerWide(650, -450, 400, 50, false);
		AddBlockerCornerLR(950, -550, 50, false);
		AddBlockerCornerUR(950, -350, 50, false);
		AddBlockerCircle(250, -650, 50, false);
		AddBlockerCornerUL(350, 650, 50, false);
		AddBlockerCornerUR(-550, -750, 50, false);
		AddBlockerCircle(-450, -350, 50, false);
		AddBlockerCircle(-150, 300, 50, false);
		AddBlockerTall(-450, -600, 50, 250, false);
		AddBlockerTall(-150, 0, 50, 300, false);
		AddBlockerCornerUR(-850, -750, 50, false);
		AddBlockerCornerUL(-650, -750, 50, false);
		AddBlockerCornerLR(-250, -100, 50, false);
		AddBlockerCornerUR(-250, 100, 50, false);
		AddBlockerCornerUL(350, -350, 50, false);
		AddBlockerCircle(250, -150, 50, false);
		AddBlockerTall(250, 500, 50, 350, false);
		AddBlockerCircle(-150, -650, 50, false);

		// Entities //
		AddEnemy(-700, 300, 4, EnemyType.TANK, false);
		// Each AddEnemy call takes a position, a small number, a type and a flag; across all four
		// levels that number is always 0, 2, 4 or 6.
		AddEnemy(900, 700, 0, EnemyType.TANK, false);
		AddEnemy(50, -650, 4, EnemyType.SWARM, true);
		AddEnemy(-700, 700, 4, EnemyType.SWARM, true);
		AddEnemy(-500, 700, 4, EnemyType.SWARM, true);
		AddEnemy(700, 700, 0, EnemyType.TANK, true);
		AddEnemy(900, 0, 4, EnemyType.SWARM, true);
		AddEnemy(50, 0, 0, EnemyType.TANK, false);
		AddEnemy(800, -650, 6, EnemyType.TANK, false);
		AddEnemy(-500, 300, 4, EnemyType.TANK, false);
		AddEnemy(400, -300, 4, EnemyType.TANK, false);
		AddEnemy(900, -300, 4, EnemyType.TANK, false);

		// Items //
		AddItem(-900, 150, ItemType.GOLD_MED, false);
		// PlayerStart is called exactly once per level, here in the middle of the item calls. Its
		// third value, 2, comes from the same 0, 2, 4, 6 set the enemy calls use.
		PlayerStart(-950, -200, 2);

		AddItem(-300, -150, ItemType.HINT, false);
		// Each of the four levels places exactly one EXIT item; here it is at (400, 700), while
		// the start is at (-950, -200).
		AddItem(400, 700, ItemType.EXIT, false);
		AddItem(650, -300, ItemType.GOLD_MED, false);
		AddItem(-600, 150, ItemType.AMMO_KEY, false );
		AddItem(900, -650, ItemType.GOLD_LARGE, false );
		AddItem(-600, -700, ItemType.GOLD_MED, false );
		AddItem(-400, 150, ItemType.GOLD_MED, false );
		AddItem(-800, 150, ItemType.GOLD_MED, false );
		AddItem(-300, 150, ItemType.GOLD_MED, false );
		AddItem(400, 300, ItemType.GOLD_MED, false );
		AddItem(-900, -700, ItemType.AMMO_KEY, false );
		AddItem(400, 400, ItemType.GOLD_MED, false );
		// Each level places exactly one UPGRADE_STATION, and this is the only item in Level01
		// passed true as its last argument.
		AddItem(-600, -400, ItemType.UPGRADE_STATION, true );
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////
	// Level 2
	public void Level02() {
		// Widens the first bound to 1200 and keeps 800 for the second; the player start at (-1150,
		// 650) and the Wide blockers centred at x = 1150 come within 50 of it.
		SetLevelSize(1200,800,50);

		AddBlockerWide(-100, 450, 850, 50, false);
		AddBlockerTall(-950, 400, 50, 450, false);
		AddBlockerCircle(750, 450, 50, false);
		AddBlockerCornerUL(-850, 50, 50, false);
		AddBlockerCircle(-950, -50, 50, false);
		AddBlockerTall(-650, -300, 50, 250, false);
		AddBlockerCircle(-350, -550, 50, false);
		AddBlockerWide(-800, -50, 150, 50, false);
		AddBlockerWide(-650, -550, 300, 50, false);
		AddBlockerCircle(-950, -550, 50, false);
		AddBlockerCornerUR(-750, -450, 50, false);
		AddBlockerCornerUL(-550, -450, 50, false);
		AddBlockerCornerLR(-150, -150, 50, false);
		AddBlockerCornerUR(-150, 50, 50, false);
		AddBlockerCircle(-650, 150, 50, false);
		AddBlockerCircle(-350, 150, 50, false);
		AddBlockerCircle(-350, -50, 50, false);
		AddBlockerCircle(-650, -50, 50, false);
		AddBlockerCircle(1050, 450, 50, false);
		AddBlockerWide(1150, 450, 100, 50, false);
		AddBlockerLaserTall(-950, -700, 15,100);
		// This wide laser at (900, 450) sits between the circles at (750, 450) and (1050, 450),
		// 150 from each.
		AddBlockerLaserWide(900, 450, 100, 15);

		AddBlockerCircle(-50, -550, 50, false);
		AddBlockerCircle(-50, 150, 50, false);
		AddBlockerWide(350, 150, 400, 50, false);
		AddBlockerCircle(750, 150, 50, false);
		AddBlockerCircle(750, -550, 50, false);
		AddBlockerCircle(750, -250, 50, false);
		AddBlockerTall(-50, -200, 50, 350, false);
		AddBlockerTall(750, -50, 50, 200, false);
		AddBlockerWide(350, -550, 400, 50, false);
		AddBlockerCircle(350, -50, 50, false);
		AddBlockerCircle(350, -350, 50, false);
		AddBlockerCircle(1050, -550, 50, false);
		AddBlockerCircle(1050, 150, 50, false);
		AddBlockerWide(1150, -550, 100, 50, false);
		AddBlockerWide(1150, 150, 100, 50, false);
		// The three circles on y = 650 are 500 apart. The SWARM enemies below at (0, 650) and
		// (500, 650) fall midway between neighbouring circles.
		AddBlockerCircle(-250, 650, 50, false);
		AddBlockerCircle(250, 650, 50, false);
		AddBlockerCircle(750, 650, 50, false);
		AddBlockerCornerLR(-750, -150, 50, false);
		AddBlockerWide(-200, -50, 150, 50, false);
		AddBlockerCornerUL(-850, 550, 50, false);
		AddBlockerCornerLR(-1050, 750, 50, false);
		AddBlockerCornerLL(-850, 750, 50, false);
		AddBlockerCornerLL(50, 50, 50, false);
		AddBlockerCornerUL(50, -450, 50, false);
		AddBlockerCornerLR(650, 50, 50, false);
		AddBlockerCornerUR(1150, -450, 50, false);
		AddBlockerCornerUR(1150, 250, 50, false);
		AddBlockerCornerUR(1150, 550, 50, false);
		AddBlockerCornerLR(1150, 350, 50, false);
		AddBlockerCornerLR(1150, 50, 50, false);
		AddBlockerCornerLR(1150, -650, 50, false);
		AddBlockerCornerLL(-850, 350, 50, false);

		// Entities
		AddEnemy(0, 650, 2, EnemyType.SWARM, true);
		AddEnemy(500, 650, 2, EnemyType.SWARM, true);
		AddEnemy(1100, -100, 6, EnemyType.TANK, true);
		AddEnemy(1100, -300, 6, EnemyType.TANK, true);
		// Level02 is the first level with MINE enemies. Every MINE here gets 0 as its third value,
		// and every MINE in Level04 gets 0 or 4.
		AddEnemy(-200, -550, 0, EnemyType.MINE, true);
		AddEnemy(-500, -50, 0, EnemyType.MINE, true);
		AddEnemy(-500, 150, 0, EnemyType.SWARM, false);
		AddEnemy(900, 150, 0, EnemyType.MINE, true);
		AddEnemy(350, -200, 2, EnemyType.SWARM, false);
		AddEnemy(1100, -700, 6, EnemyType.TANK, false);
		AddEnemy(1100, 300, 6, EnemyType.TANK, false);
		AddEnemy(900, -550, 0, EnemyType.MINE, true);
		AddEnemy(-500, 650, 2, EnemyType.SWARM, false);

		// The start and the EXIT share y = 650, with the start at x = -1150 and the EXIT at x =
		// -800.
		PlayerStart(-1150, 650, 0);
		// Level02 passes true to exactly two items: this AMMO_KEY and the HEALTH at (600, 0).
		AddItem(-1100,-700, ItemType.AMMO_KEY, true);
		AddItem(-800,300, ItemType.GOLD_LARGE, false);
		AddItem(100,0, ItemType.GOLD_MED, false);
		AddItem(600,0, ItemType.HEALTH, true);
		AddItem(-800,-200, ItemType.HINT, false);
		AddItem(-800,650, ItemType.EXIT, false);
		AddItem(100,-400, ItemType.GOLD_MED, false);
		AddItem(100,-200, ItemType.AMMO_KEY, false);
		AddItem(-200,-200, ItemType.HEALTH, false);
		AddItem(-800,-400, ItemType.UPGRADE_STATION, false);
		AddItem(1100,650, ItemType.GOLD_LARGE, false);
		AddItem(1100,-200, ItemType.HEALTH, false);
		AddItem(1100,-400, ItemType.GOLD_MED, false);
		AddItem(1100,0, ItemType.GOLD_MED, false);
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////
	// Level 3
	public void Level03() {
		// Swaps the bounds to 800 and 1200. The Tall blocker at (-450, -1200) puts its position
		// exactly on the second bound.
		SetLevelSize(800,1200,50);

		// Map info //
		AddBlockerCircle(150, 950, 50, false);
		AddBlockerTall(150, 1100, 50, 150, false);
		AddBlockerWide(250, 650, 600, 50, false);
		AddBlockerCornerUR(750, 750, 50, false);
		AddBlockerCornerLR(750, 550, 50, false);

		AddBlockerCornerLL(250, 1150, 50, false);
		AddBlockerCornerLR(50, 1150, 50, false);
		AddBlockerCircle(-350, 350, 50, false);
		AddBlockerCircle(-150, -650, 50, false);
		AddBlockerCircle(150, -650, 50, false);
		AddBlockerTall(-450, -800, 50, 150, false);
		AddBlockerCircle(-450, -1150, 50, false);
		AddBlockerWide(-500, -650, 350, 50, false);
		AddBlockerCornerLR(250, -250, 50, false);
		AddBlockerCircle(-550, -350, 50, false);
		AddBlockerTall(-450, -1200, 50, 50, false);
		AddBlockerCircle(-450, -950, 50, false);
		AddBlockerWide(500, -650, 350, 50, false);
		AddBlockerCircle(150, -150, 50, false);
		AddBlockerCircle(350, 150, 50, false);
		AddBlockerWide(-600, -150, 250, 50, false);
		AddBlockerCircle(150, 350, 50, false);
		AddBlockerCircle(-350, 150, 50, false);
		AddBlockerCircle(-350, -150, 50, false);
		AddBlockerCircle(350, -350, 50, false);
		AddBlockerCircle(-350, -350, 50, false);
		AddBlockerWide(500, -150, 350, 50, false);
		AddBlockerTall(350, -250, 50, 100, false);
		AddBlockerWide(0, 150, 350, 50, false);
		AddBlockerCircle(150, 450, 50, false);
		AddBlockerTall(-350, 650, 50, 300, false);
		AddBlockerTall(150, 400, 50, 50, false);
		AddBlockerTall(150, -800, 50, 150, false);
		AddBlockerCircle(150, -950, 50, false);
		AddBlockerCircle(550, -1050, 50, false);
		AddBlockerCircle(550, -850, 50, false);
		// The only laser in Level03 lies at (0, -650), on the same row as the Wide blockers at x =
		// -500 and 500 and the circles at x = -150 and 150.
		AddBlockerLaserWide(0, -650, 100, 15);
		AddBlockerCircle(-350, 950, 50, false);

		AddBlockerCornerUL(-750, -550, 50, false);
		AddBlockerCircle(-650, 650, 50, false);
		AddBlockerCircle(150, -350, 50, false);
		AddBlockerTall(-350, 0, 50, 150, false);
		AddBlockerTall(-550, -250, 50, 100, false);
		AddBlockerCornerLR(750, -250, 50, false);
		AddBlockerCornerLR(750, -750, 50, false);
		AddBlockerCornerUR(750, -550, 50, false);
		AddBlockerCornerUR(750, -50, 50, false);
		AddBlockerCornerUL(-250, 750, 50, false);
		AddBlockerCornerLL(-250, 550, 50, false);
		AddBlockerCornerLL(-250, 50, 50, false);
		AddBlockerCornerUR(-450, -50, 50, false);
		AddBlockerCornerLL(-450, -250, 50, false);
		AddBlockerCornerLR(-650, -250, 50, false);
		AddBlockerCornerLL(-750, -750, 50, false);
		AddBlockerCornerLL(-350, -750, 50, false);
		AddBlockerCornerLL(250, -750, 50, false);
		AddBlockerCornerLL(450, -250, 50, false);
		AddBlockerCornerUL(-350, -1150, 50, false);
		AddBlockerCornerUR(-550, -1150, 50, false);
		AddBlockerCornerLR(-550, -750, 50, false);
		AddBlockerCornerUL(-750, -50, 50, false);
		AddBlockerCornerLL(-750, -250, 50, false);
		AddBlockerCircle(-550, 650, 50, false);
		AddBlockerWide(-600, 650, 50, 50, false);
		AddBlockerCircle(-150, -950, 50, false);
		AddBlockerTall(-150, -800, 50, 150, false);
		AddBlockerCornerLR(-250, -750, 50, false);
		// Called with a position only. It sits at x = -450, midway between the circles at (-450,
		// -1150) and (-450, -950).
		AddBlockerFakeTall(-450, -1050);

		// Entities //
		AddEnemy(700, 200, 6, EnemyType.TANK, true);
		AddEnemy(700, 300, 6, EnemyType.TANK, true);
		AddEnemy(0, -1100, 2, EnemyType.SWARM, true);
		AddEnemy(-600, 500, 4, EnemyType.SWARM, false);
		AddEnemy(300, 400, 2, EnemyType.SWARM, false);
		AddEnemy(-600, 0, 4, EnemyType.SWARM, true);
		// BULK enemies appear only in Level03, in two calls, both passed 4 and true.
		AddEnemy(-600, 800, 4, EnemyType.BULK, true);
		AddEnemy(700, -800, 0, EnemyType.SWARM, false);
		AddEnemy(700, -1100, 0, EnemyType.SWARM, false);
		AddEnemy(0, -800, 4, EnemyType.BULK, true);
		AddEnemy(-200, 0, 2, EnemyType.SWARM, false);
		AddEnemy(-550, -500, 2, EnemyType.TANK, false);
		AddEnemy(350, -500, 6, EnemyType.TANK, false);

		// Items //
		AddItem(700, -1000, ItemType.GOLD_LARGE, false);
		AddItem(300, 1100, ItemType.UPGRADE_STATION, false);
		AddItem(500, 800, ItemType.HINT, false);
		PlayerStart(650, 1050, 6);

		// The eight AMMO_DRONE items zigzag: x steps by 50 while y alternates between 800 and 750.
		// One run goes (750, 800), (700, 750), (650, 800), (600, 750), and a second goes from
		// (250, 800) to (400, 750).
		AddItem(750, 800, ItemType.AMMO_DRONE, false);
		AddItem(700, 750, ItemType.AMMO_DRONE, false);
		AddItem(650, 800, ItemType.AMMO_DRONE, false);
		AddItem(600, 750, ItemType.AMMO_DRONE, false);
		AddItem(250, 800, ItemType.AMMO_DRONE, false);
		AddItem(-300, -800, ItemType.EXIT, false);
		// Level03 is the only level with a BONUS_EXIT alongside its EXIT. The BONUS_EXIT and the
		// second HINT, at (-650, -950), share the column x = -650.
		AddItem(-650, -800, ItemType.BONUS_EXIT, false );
		AddItem(-700, -500, ItemType.HEALTH, true );
		AddItem(-700, -300, ItemType.HEALTH, false );
		AddItem(-700, 0, ItemType.GOLD_MED, false );
		AddItem(400, 750, ItemType.AMMO_DRONE, false );
		AddItem(700, -400, ItemType.AMMO_KEY, false );
		AddItem(700, 0, ItemType.HEALTH, false );
		AddItem(700, 500, ItemType.GOLD_MED, false );
		AddItem(700, -900, ItemType.GOLD_LARGE, false );
		AddItem(700, -500, ItemType.GOLD_MED, false );
		AddItem(700, -300, ItemType.GOLD_MED, false );
		AddItem(-500, 0, ItemType.GOLD_MED, false );
		AddItem(0, 400, ItemType.GOLD_MED, false );
		AddItem(-650, -950, ItemType.HINT, true );
		AddItem(350, 800, ItemType.AMMO_DRONE, false );
		AddItem(300, 750, ItemType.AMMO_DRONE, false );
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////
	// Level 4
	public void Level04() {
		// Square bounds of 1000 on both axes; placements reach -950 and 950 on each of them.
		SetLevelSize(1000,1000,50);


		// Map info //
		AddBlockerBreakable(-850, -150);
		AddBlockerBreakable(-550,-50);
		AddBlockerBreakable(-750, -450);
		AddBlockerBreakable(-150, -150);
		AddBlockerBreakable(-250,650);
		AddBlockerBreakable(-150, 550);
		AddBlockerBreakable(-50,450);
		AddBlockerBreakable(-50, 550);
		AddBlockerBreakable(-350,350);
		AddBlockerBreakable(-50, -750);
		AddBlockerBreakable(-50,750);
		AddBlockerBreakable(-650, -550);
		AddBlockerBreakable(-850, 50);
		AddBlockerBreakable(-350, -150);
		AddBlockerBreakable(-750, 150);
		AddBlockerBreakable(-850, -250);
		AddBlockerBreakable(-650, -150);
		AddBlockerBreakable(-50, -250);
		AddBlockerBreakable(-350, -50);
		AddBlockerBreakable(-50, -50);
		AddBlockerBreakable(-450, 850);

		// This is the only AddBlockerCircle call given a position alone; every other circle call
		// passes 50 and false.
		AddBlockerCircle(750, -350);
		AddBlockerTall(550, -700, 50, 350, false);
		AddBlockerWide(400, -350, 350, 50, false);
		AddBlockerWide(-900, 550, 150, 50, false);
		AddBlockerCircle(-750, -650, 50, false);
		AddBlockerCircle(-250, -650, 50, false);
		AddBlockerWide(-500, -650, 250, 50, false);
		AddBlockerCornerLL(650, -450, 50, false);
		AddBlockerCircle(50, -650, 50, false);
		AddBlockerCircle(750, -50, 50, false);
		AddBlockerWide(400, -50, 350, 50, false);
		AddBlockerCircle(50, -50, 50, false);
		AddBlockerTall(50, -200, 50, 150, false);
		AddBlockerCircle(50, -350, 50, false);
		AddBlockerCircle(-250, 250, 50, false);
		AddBlockerTall(-250, -200, 50, 450, false);
		AddBlockerWide(-500,250,250,50,false);
		AddBlockerCircle(-750, 250, 50, false);
		AddBlockerCornerUL(-950, 650, 50, false);
		AddBlockerWide(-900, -350, 150, 50, false);
		AddBlockerCircle(-750, -350, 50, false);
		AddBlockerCornerLL(-950, 450, 50, false);
		AddBlockerTall(50, 800, 50, 250, false);
		AddBlockerCircle(50, 550, 50, false);
		AddBlockerWide(800, 550, 250, 50, false);
		AddBlockerCircle(550, 550, 50, false);
		AddBlockerCircle(250, 550, 50, false);
		AddBlockerWide(150, 550, 100, 50, false);
		AddBlockerLaserWide(400, 550, 100, 15);
		AddBlockerLaserWide(-900, -650, 100, 15);
		AddBlockerCornerUR(-350, -550, 50, false);
		AddBlockerCircle(250, 250, 50, false);
		AddBlockerCircle(550, 250, 50, false);
		AddBlockerWide(400, 250, 150, 50, false);
		AddBlockerCircle(-250, 550, 50, false);
		AddBlockerCornerLL(150, 950, 50, false);
		AddBlockerTall(-750, 400, 50, 150, false);
		AddBlockerCircle(-750, 550, 50, false);
		AddBlockerCircle(-450, 550, 50, false);
		AddBlockerCornerUL(-650, 350, 50, false);
		AddBlockerCornerLR(-50, 950, 50, false);
		AddBlockerCornerLR(-850, 450, 50, false);
		AddBlockerCornerUR(450, -950, 50, false);
		AddBlockerCornerUL(650, -950, 50, false);
		AddBlockerCornerUL(150, -250, 50, false);
		AddBlockerCornerLR(950, 450, 50, false);
		AddBlockerCornerUR(950, 650, 50, false);
		AddBlockerCornerUL(150, 650, 50, false);
		AddBlockerCircle(-250, -850, 50, false);
		AddBlockerCornerLR(-350, 150, 50, false);
		AddBlockerCornerLL(150, -150, 50, false);
		AddBlockerCornerLR(450, -450, 50, false);
		AddBlockerCornerLL(-950, -450, 50, false);
		AddBlockerCornerUL(-950, -250, 50, false);

		// Entities //
		AddEnemy(300, -200, 0, EnemyType.MINE, false);
		// Five MINE enemies form a plus shape around (-500, -350). This one is 100 to the left of
		// the centre, and the others are at (-400, -350), (-500, -450), (-500, -250) and the
		// centre itself.
		AddEnemy(-600, -350,4, EnemyType.MINE, false);
		AddEnemy(500, 900,0, EnemyType.MINE, false);
		AddEnemy(300, 900,0, EnemyType.MINE, false);
		AddEnemy(400, 800,0, EnemyType.MINE, false);
		AddEnemy(100, 400,6, EnemyType.SWARM, false);
		AddEnemy(700, 400, 2, EnemyType.SWARM, false);
		AddEnemy(-700, 700, 2, EnemyType.TANK, false);
		AddEnemy(-700, -850, 2, EnemyType.SWARM, false);
		AddEnemy(300, -500, 6, EnemyType.TANK, false);
		AddEnemy(300, -900, 6, EnemyType.TANK, false);
		AddEnemy(-800, 800, 2, EnemyType.SWARM, false);
		AddEnemy(900, 800, 2, EnemyType.SWARM, true);
		AddEnemy(-400, -350, 4, EnemyType.MINE, false);
		AddEnemy(-900, 250, 0, EnemyType.TANK, false);
		AddEnemy(-500, -450, 4, EnemyType.MINE, true);
		AddEnemy(-700, 900, 2, EnemyType.TANK, false);
		AddEnemy(-500, -350, 4, EnemyType.MINE, false);
		AddEnemy(-500, -250, 4, EnemyType.MINE, true);
		// CHASER enemies appear only in Level04, in three calls, each passed 2 and true.
		AddEnemy(-900, -850, 2, EnemyType.CHASER, true);
		AddEnemy(400, -700, 2, EnemyType.CHASER, true);
		AddEnemy(-750, -50, 2, EnemyType.CHASER, true);

		// Items //
		PlayerStart(850,-950,4);
		AddItem(700,-500, ItemType.UPGRADE_STATION, false);

		AddItem(-900, 400, ItemType.EXIT, false);
		AddItem(-900, 800, ItemType.AMMO_KEY, false );
		AddItem(400, 900, ItemType.AMMO_KEY, false );
		AddItem(200, -200, ItemType.GOLD_MED, false );

		AddItem(900, 400, ItemType.HEALTH, false );
		AddItem(400, -900, ItemType.GOLD_MED, false );
		AddItem(-500, 100, ItemType.GOLD_MED, false );
		AddItem(900, 900, ItemType.GOLD_LARGE, false );
		AddItem(-600, 400, ItemType.HEALTH, false );
		// Six AMMO_DRONE items alternate x between 700 and 650 while y rises by 50 from -950 to
		// -700; only the last two pass true.
		AddItem(700, -950, ItemType.AMMO_DRONE, false );
		AddItem(650, -900, ItemType.AMMO_DRONE, false );
		AddItem(700, -850, ItemType.AMMO_DRONE, false );
		AddItem(650, -800, ItemType.AMMO_DRONE, false );
		AddItem(700, -750, ItemType.AMMO_DRONE, true );
		AddItem(650, -700, ItemType.AMMO_DRONE, true );
		AddItem(-400, 100, ItemType.GOLD_MED, false );
		AddItem(-100, 900, ItemType.HEALTH, true );
		AddItem(200, -650, ItemType.HEALTH, true);
		AddItem(400, -500, ItemType.GOLD_MED, false );
		AddItem(-900, -500, ItemType.HINT, false );
		// This is the second GOLD_LARGE in Level04, 200 below the first one at (900, 900).
		AddItem(900, 700, ItemType.GOLD_LARGE, false );

	}
}
}
