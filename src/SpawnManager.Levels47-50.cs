/*
 * Builds levels 47 to 50 and picks which level to build from the current wave number. Each of the
 * four level methods calls SetLevelSize first. That call resets the spawn position count, writes
 * the arena edges and corner size into game, sets the camera up over those edges and destroys
 * every existing blocker. The method then adds blockers, then enemies (in 47 and 48), the player
 * start and items. SetLevelSize must come before any blocker is added, or DestroyAll removes what
 * was just placed. SpawnLevel switches on game.wave_num and falls back to Level01 for any number
 * outside 1 to 50.
 */
using UnityEngine;

namespace Ralvelia {
	public partial class SpawnManager{

		/// <summary>
		/// Large maze level: half-extents 1200 by 800 give a 2400 by 1600 arena. It is built from
		/// 50-sized circles with wide, tall and corner pieces between them, fake pieces in some
		/// gaps, seven BULK enemies and many items. The order of calls inside the method matters
		/// only in that SetLevelSize comes first.
		/// </summary>
		public void Level47(){
			// Arguments are half-extents, so 1200 becomes arena_width 2400, and 800 becomes
			// arena_height 1600; 50 is stored as arena_corner.
			SetLevelSize(1200f, 800f, 50f);
			AddBlockerCircle(-950f, -650f, 50f);
			AddBlockerTall(-150f, -750f, 50f, 100f);
			AddBlockerCircle(-450f, -650f, 50f);
			AddBlockerCircle(-150f, -650f, 50f);
			AddBlockerCircle(150f, -650f, 50f);
			AddBlockerCircle(450f, -650f, 50f);
			AddBlockerCircle(650f, -650f, 50f);
			AddBlockerCircle(950f, -650f, 50f);
			AddBlockerCircle(950f, -150f, 50f);
			AddBlockerCircle(950f, -350f, 50f);
			AddBlockerCircle(650f, -350f, 50f);
			AddBlockerCircle(650f, -150f, 50f);
			AddBlockerCircle(450f, -150f, 50f);
			AddBlockerCircle(150f, -350f, 50f);
			AddBlockerCircle(150f, -150f, 50f);
			AddBlockerCircle(-150f, -350f, 50f);
			AddBlockerCircle(-150f, -150f, 50f);
			AddBlockerCircle(-450f, -150f, 50f);
			AddBlockerCircle(-450f, -350f, 50f);
			AddBlockerCircle(-650f, -350f, 50f);
			AddBlockerCircle(-950f, -150f, 50f);
			AddBlockerCircle(-950f, -350f, 50f);
			AddBlockerCircle(-950f, 150f, 50f);
			AddBlockerCircle(-950f, 350f, 50f);
			AddBlockerCircle(-950f, 650f, 50f);
			AddBlockerCircle(-650f, 150f, 50f);
			AddBlockerCircle(-450f, 150f, 50f);
			AddBlockerCircle(-450f, 350f, 50f);
			AddBlockerCircle(-650f, -150f, 50f);
			AddBlockerCircle(450f, -350f, 50f);
			AddBlockerCircle(-150f, 150f, 50f);
			AddBlockerCircle(-150f, 350f, 50f);
			AddBlockerCircle(150f, 350f, 50f);
			AddBlockerCircle(150f, 150f, 50f);
			AddBlockerCircle(150f, 650f, 50f);
			AddBlockerCircle(-150f, 650f, 50f);
			AddBlockerCircle(-450f, 650f, 50f);
			AddBlockerCircle(-650f, 350f, 50f);
			AddBlockerCircle(-650f, 650f, 50f);
			AddBlockerCircle(450f, 650f, 50f);
			AddBlockerCircle(650f, 650f, 50f);
			AddBlockerCircle(950f, 650f, 50f);
			AddBlockerCircle(950f, 350f, 50f);
			// This x equals the 1200 half-width passed to SetLevelSize, so the piece is centred on
			// the arena's right edge; Wide(-1200,150) below does the same on the left edge.
			AddBlockerWide(1200f, 350f, 50f, 50f);
			AddBlockerCircle(650f, 150f, 50f);
			AddBlockerCircle(650f, 350f, 50f);
			AddBlockerCircle(450f, 350f, 50f);
			AddBlockerCircle(450f, 150f, 50f);
			AddBlockerTall(-450f, 500f, 50f, 150f);
			AddBlockerWide(-550f, 650f, 100f, 50f);
			AddBlockerWide(-1100f, 650f, 150f, 50f);
			AddBlockerTall(-450f, 0f, 50f, 150f);
			AddBlockerWide(-800f, 150f, 150f, 50f);
			AddBlockerTall(-450f, -500f, 50f, 150f);
			AddBlockerWide(0f, -150f, 150f, 50f);
			AddBlockerWide(300f, 150f, 150f, 50f);
			AddBlockerWide(800f, 350f, 150f, 50f);
			AddBlockerWide(800f, 650f, 150f, 50f);
			AddBlockerWide(300f, 650f, 150f, 50f);
			AddBlockerWide(0f, 350f, 150f, 50f);
			AddBlockerTall(-150f, 500f, 50f, 150f);
			AddBlockerTall(650f, 0f, 50f, 150f);
			AddBlockerWide(950f, 150f, 300f, 50f);
			AddBlockerWide(800f, -350f, 150f, 50f);
			AddBlockerTall(650f, -400f, 50f, 50f);
			AddBlockerWide(300f, -350f, 150f, 50f);
			AddBlockerTall(150f, -500f, 50f, 150f);
			AddBlockerTall(-150f, -250f, 50f, 100f);
			AddBlockerTall(-950f, -250f, 50f, 100f);
			AddBlockerWide(-800f, -650f, 150f, 50f);
			AddBlockerTall(-650f, -600f, 50f, 250f);
			AddBlockerCircle(1150f, -350f, 50f);
			AddBlockerWide(1200f, -350f, 50f, 50f);
			AddBlockerCircle(650f, -450f, 50f);
			AddBlockerTall(650f, -750f, 50f, 100f);
			AddBlockerTall(450f, 0f, 50f, 150f);
			AddBlockerCircle(1150f, 350f, 50f);
			AddBlockerCircle(-1150f, 150f, 50f);
			AddBlockerWide(-1200f, 150f, 50f, 50f);
			AddBlockerCircle(-950f, -550f, 50f);
			AddBlockerTall(-950f, -600f, 50f, 50f);
			AddBlockerTall(450f, -500f, 50f, 150f);
			AddBlockerTall(150f, 750f, 50f, 100f);
			AddBlockerTall(-650f, 250f, 50f, 100f);
			// Corner pieces sit beside circles and spans. Some points get two corners, such as UR
			// and LR both at (-750,-750), and UR and LR both at (1150,250).
			AddBlockerCornerUL(-850f, -550f, 50f);
			AddBlockerCornerUR(-750f, -550f, 50f);
			AddBlockerCornerUR(-750f, -750f, 50f);
			AddBlockerCornerLR(-750f, -750f, 50f);
			AddBlockerCornerUL(-550f, -750f, 50f);
			AddBlockerCornerUR(-750f, 250f, 50f);
			AddBlockerCornerUL(-1150f, 250f, 50f);
			AddBlockerCornerLL(-1150f, 50f, 50f);
			AddBlockerCornerLL(-1150f, 550f, 50f);
			AddBlockerCornerUL(-1150f, 750f, 50f);
			AddBlockerCornerLR(-550f, 550f, 50f);
			AddBlockerCornerUL(-50f, 450f, 50f);
			AddBlockerCornerUL(250f, 750f, 50f);
			AddBlockerCornerLR(1150f, 250f, 50f);
			AddBlockerCornerUR(1150f, 250f, 50f);
			AddBlockerCornerUR(1150f, 450f, 50f);
			AddBlockerCornerLL(250f, 750f, 50f);
			AddBlockerCornerLR(50f, 750f, 50f);
			AddBlockerCornerLR(350f, 50f, 50f);
			AddBlockerCornerLL(750f, 50f, 50f);
			AddBlockerCornerLL(750f, -450f, 50f);
			AddBlockerCornerLR(350f, -450f, 50f);
			AddBlockerCornerLL(250f, -450f, 50f);
			AddBlockerCornerUR(550f, -750f, 50f);
			AddBlockerCornerUL(750f, -750f, 50f);
			AddBlockerCornerLR(1150f, -450f, 50f);
			AddBlockerCornerUR(1150f, -250f, 50f);
			AddBlockerCornerLR(1150f, 50f, 50f);
			AddBlockerCornerUR(-250f, -750f, 50f);
			AddBlockerCornerUL(-50f, -750f, 50f);
			AddBlockerCornerLL(-50f, -250f, 50f);
			// Each fake piece takes the size and place a solid span would have. For example,
			// FakeWide(300,350,150,50) sits midway between the circles at (150,350) and (450,350),
			// just as Wide(0,350,150,50) sits midway between (-150,350) and (150,350).
			AddBlockerFakeTall(-650f, -250f, 50f, 100f);
			AddBlockerFakeTall(-450f, 250f, 50f, 100f);
			AddBlockerFakeWide(-800f, 650f, 150f, 50f);
			AddBlockerFakeWide(300f, 350f, 150f, 50f);
			AddBlockerFakeTall(650f, -550f, 50f, 100f);
			AddBlockerFakeWide(1050f, -350f, 100f, 50f);
			AddBlockerFakeWide(0f, 150f, 150f, 50f);
			AddBlockerFakeWide(550f, 650f, 100f, 50f);
			AddBlockerFakeWide(1050f, 350f, 100f, 50f);
			AddBlockerFakeWide(-1050f, 150f, 100f, 50f);
			AddBlockerFakeTall(-950f, -450f, 50f, 100f);
			AddBlockerFakeTall(-150f, -500f, 50f, 150f);
			// All seven enemies are BULK, and each passes 0 as the third argument.
			AddEnemy(-1100f, 0f, 0, EnemyType.BULK);
			AddEnemy(-300f, 750f, 0, EnemyType.BULK);
			AddEnemy(550f, 250f, 0, EnemyType.BULK);
			AddEnemy(850f, -550f, 0, EnemyType.BULK);
			AddEnemy(1100f, 500f, 0, EnemyType.BULK);
			AddEnemy(0f, 0f, 0, EnemyType.BULK);
			AddEnemy(-750f, -450f, 0, EnemyType.BULK);
			// The angle argument 4 becomes 4 times RGame.QUARTERPI inside PlayerStart.
			PlayerStart(-50f, -750f, 4);
			// The upgrade station at (0,-300) lies a short way from the player start at
			// (-50,-750).
			AddItem(0f, -300f, ItemType.UPGRADE_STATION);
			AddItem(-750f, -750f, ItemType.HEALTH);
			AddItem(1100f, -700f, ItemType.AMMO_BOMB);
			AddItem(800f, -700f, ItemType.GOLD_LARGE);
			AddItem(-1100f, 400f, ItemType.AMMO_BOMB);
			AddItem(300f, -500f, ItemType.GOLD_LARGE);
			AddItem(800f, 0f, ItemType.GOLD_LARGE);
			AddItem(-800f, -500f, ItemType.GOLD_LARGE);
			AddItem(-800f, -400f, ItemType.GOLD_LARGE);
			AddItem(250f, 750f, ItemType.HEALTH);
			AddItem(-1150f, 750f, ItemType.HEALTH);
			AddItem(1150f, 250f, ItemType.HEALTH);
			AddItem(1050f, 250f, ItemType.GOLD_MED);
			AddItem(950f, 250f, ItemType.GOLD_MED);
			AddItem(850f, 250f, ItemType.GOLD_MED);
			AddItem(350f, 750f, ItemType.GOLD_MED);
			AddItem(450f, 750f, ItemType.GOLD_MED);
			AddItem(550f, 750f, ItemType.GOLD_MED);
			AddItem(-1050f, 750f, ItemType.GOLD_MED);
			AddItem(-950f, 750f, ItemType.GOLD_MED);
			AddItem(-850f, 750f, ItemType.GOLD_MED);
			AddItem(-850f, -750f, ItemType.GOLD_MED);
			AddItem(-950f, -750f, ItemType.GOLD_MED);
			AddItem(-750f, 750f, ItemType.GOLD_MED);
			AddItem(-650f, 750f, ItemType.GOLD_MED);
			AddItem(650f, 750f, ItemType.GOLD_MED);
			AddItem(750f, 750f, ItemType.GOLD_MED);
			AddItem(-150f, 250f, ItemType.GOLD_MED);
			AddItem(450f, 250f, ItemType.GOLD_MED);
			AddItem(550f, -150f, ItemType.GOLD_MED);
			AddItem(550f, -350f, ItemType.GOLD_MED);
			AddItem(550f, -650f, ItemType.GOLD_MED);
			AddItem(950f, -250f, ItemType.GOLD_MED);
			AddItem(-950f, 250f, ItemType.GOLD_MED);
			AddItem(-550f, 350f, ItemType.GOLD_MED);
			AddItem(-550f, -150f, ItemType.GOLD_MED);
			AddItem(-550f, -650f, ItemType.GOLD_MED);
			// The drone ammo mostly comes in pairs 100 apart, such as (-1150,-150) and
			// (-1050,-150), and (150,450) and (150,550).
			AddItem(-1150f, -150f, ItemType.AMMO_DRONE);
			AddItem(-1050f, -150f, ItemType.AMMO_DRONE);
			AddItem(-250f, -350f, ItemType.AMMO_DRONE);
			AddItem(-350f, -350f, ItemType.AMMO_DRONE);
			AddItem(-350f, -650f, ItemType.AMMO_DRONE);
			AddItem(-250f, -650f, ItemType.AMMO_DRONE);
			AddItem(150f, 450f, ItemType.AMMO_DRONE);
			AddItem(150f, 550f, ItemType.AMMO_DRONE);
			AddItem(950f, 550f, ItemType.AMMO_DRONE);
			AddItem(950f, 450f, ItemType.AMMO_DRONE);
			// These four drone ammo items are each 50 from (1100,0), to the left, below, to the
			// right and above, so they form a diamond around that point.
			AddItem(1050f, 0f, ItemType.AMMO_DRONE);
			AddItem(1100f, -50f, ItemType.AMMO_DRONE);
			AddItem(1150f, 0f, ItemType.AMMO_DRONE);
			AddItem(1100f, 50f, ItemType.AMMO_DRONE);
		}

		/// <summary>
		/// Long corridor level: half-extents 2400 by 600 give a 4800 by 1200 arena. Walls at x
		/// -1400, -100 and 1200 are each built from tall pieces and circles. Three triggers share
		/// their centres with three laser circles, and a mix of BULK and JAMMER enemies sits
		/// between the walls.
		/// </summary>
		public void Level48(){
			// A corner size of 100 matches the 100 size used by every circle, span and corner
			// piece in this level.
			SetLevelSize(2400f, 600f, 100f);
			// The triggers at x -1800, -500 and 800 (all at y 0) have the same centres as the
			// laser circles added below, so each trigger overlaps one laser circle.
			AddTrigger(-1800f, 0f, 100f, 50f);
			AddTrigger(-500f, 0f, 100f, 50f);
			AddTrigger(800f, 0f, 100f, 50f);
			// Laser circles take size 150 while ordinary circles here take 100.
			AddBlockerLaserCircle(-1800f, 0f, 150f);
			// The tall pieces given the extra true argument are the centre pieces (y 0) of the
			// walls at x -1400, -100 and 1200. Circles at y ±200 and plain tall pieces at y ±425
			// complete each wall.
			AddBlockerTall(-100f, 0f, 100f, 200f, true);
			AddBlockerTall(-100f, -425f, 100f, 225f);
			AddBlockerTall(-1400f, 0f, 100f, 200f, true);
			AddBlockerTall(-1400f, -425f, 100f, 225f);
			AddBlockerTall(-1400f, 425f, 100f, 225f);
			AddBlockerCircle(-1400f, -200f, 100f);
			AddBlockerCircle(-1400f, 200f, 100f);
			AddBlockerCircle(-2200f, 200f, 100f);
			AddBlockerCircle(-2200f, -200f, 100f);
			AddBlockerWide(-2325f, -200f, 125f, 100f);
			AddBlockerWide(-2325f, 200f, 125f, 100f);
			AddBlockerCircle(-1000f, -300f, 100f);
			AddBlockerCircle(-1000f, 300f, 100f);
			AddBlockerLaserCircle(-500f, 0f, 150f);
			AddBlockerCircle(-500f, -300f, 100f);
			AddBlockerTall(-100f, 425f, 100f, 225f);
			AddBlockerCircle(-100f, 200f, 100f);
			AddBlockerCircle(-100f, -200f, 100f);
			AddBlockerCircle(-500f, 300f, 100f);
			AddBlockerTall(1200f, -425f, 100f, 225f);
			AddBlockerTall(1200f, 425f, 100f, 225f);
			AddBlockerCircle(1200f, 200f, 100f);
			AddBlockerCircle(1200f, -200f, 100f);
			AddBlockerTall(1200f, 0f, 100f, 200f, true);
			AddBlockerLaserCircle(800f, 0f, 150f);
			AddBlockerCircle(800f, -400f, 100f);
			AddBlockerCircle(800f, 400f, 100f);
			AddBlockerCircle(300f, 400f, 100f);
			AddBlockerCircle(300f, -400f, 100f);
			// These two laser circles at the far right, x 2200, have no trigger at the same point.
			// The AMMO_BOMB items at x 2150 and 2250 flank each of them.
			AddBlockerLaserCircle(2200f, -400f, 150f);
			AddBlockerLaserCircle(2200f, 400f, 150f);
			AddBlockerCornerUL(-1200f, -500f, 100f);
			AddBlockerCornerUL(100f, -500f, 100f);
			AddBlockerCornerUL(1400f, -500f, 100f);
			AddBlockerCornerLL(1400f, 500f, 100f);
			AddBlockerCornerLR(1000f, 500f, 100f);
			AddBlockerCornerUR(1000f, -500f, 100f);
			AddBlockerCornerLL(100f, 500f, 100f);
			AddBlockerCornerLR(-300f, 500f, 100f);
			AddBlockerCornerUR(-300f, -500f, 100f);
			AddBlockerCornerLL(-1200f, 500f, 100f);
			AddBlockerCornerLR(-1600f, 500f, 100f);
			AddBlockerCornerUR(-1600f, -500f, 100f);
			AddBlockerCornerLL(-2300f, -400f, 100f);
			AddBlockerCornerUL(-2300f, 400f, 100f);
			AddBlockerWide(550f, 400f, 250f, 100f);
			AddBlockerWide(550f, -400f, 250f, 100f);
			AddBlockerCircle(1850f, -200f, 100f);
			AddBlockerCircle(1850f, 200f, 100f);
			AddBlockerCircle(1500f, 400f, 100f);
			AddBlockerCircle(1500f, -400f, 100f);
			// CornerLL and CornerUL share the point (-2300,0), next to the player start at
			// (-2350,-50).
			AddBlockerCornerLL(-2300f, 0f, 100f);
			AddBlockerCornerUL(-2300f, 0f, 100f);
			// The circles at y ±100 with a tall piece at y 0 between them make a solid column at x
			// 300.
			AddBlockerCircle(300f, 100f, 100f);
			AddBlockerCircle(300f, -100f, 100f);
			AddBlockerTall(300f, 0f, 100f, 100f);
			AddBlockerTall(1850f, 0f, 100f, 200f);
			// There are 20 enemies: 14 BULK and 6 JAMMER. The JAMMERs are at (-900,0), two at x
			// 1000 and three near x 2200.
			AddEnemy(-1200f, -100f, 0, EnemyType.BULK);
			AddEnemy(-1200f, 100f, 0, EnemyType.BULK);
			AddEnemy(100f, 100f, 0, EnemyType.BULK);
			AddEnemy(500f, -200f, 0, EnemyType.BULK);
			AddEnemy(100f, -100f, 0, EnemyType.BULK);
			AddEnemy(1600f, -100f, 0, EnemyType.BULK);
			AddEnemy(1400f, -200f, 0, EnemyType.BULK);
			AddEnemy(1400f, 200f, 0, EnemyType.BULK);
			AddEnemy(1600f, 100f, 0, EnemyType.BULK);
			AddEnemy(-900f, 0f, 0, EnemyType.JAMMER);
			AddEnemy(1000f, 100f, 0, EnemyType.JAMMER);
			AddEnemy(1000f, -100f, 0, EnemyType.JAMMER);
			AddEnemy(1900f, -500f, 0, EnemyType.BULK);
			AddEnemy(1900f, 500f, 0, EnemyType.BULK);
			AddEnemy(2200f, -150f, 0, EnemyType.JAMMER);
			AddEnemy(2350f, 0f, 0, EnemyType.JAMMER);
			AddEnemy(2200f, 150f, 0, EnemyType.JAMMER);
			AddEnemy(-700f, -400f, 0, EnemyType.BULK);
			AddEnemy(500f, 200f, 0, EnemyType.BULK);
			AddEnemy(-700f, 400f, 0, EnemyType.BULK);
			// The angle argument 2 gives 2 times RGame.QUARTERPI. The start is at the far left
			// end, beside the upgrade station at (-2300,-500).
			PlayerStart(-2350f, -50f, 2);
			AddItem(-300f, 500f, ItemType.GOLD_MED);
			// Four AMMO_KEY items lie on y 0, at x -1600, -1000, 500 and 2200; there is one in
			// each section between the walls and the far right end.
			AddItem(-1600f, 0f, ItemType.AMMO_KEY);
			AddItem(-1000f, 0f, ItemType.AMMO_KEY);
			AddItem(500f, 0f, ItemType.AMMO_KEY);
			AddItem(2200f, 0f, ItemType.AMMO_KEY);
			AddItem(1700f, 0f, ItemType.GOLD_MED);
			AddItem(-1600f, -500f, ItemType.AMMO_DRONE);
			AddItem(-1600f, -400f, ItemType.AMMO_DRONE);
			AddItem(-1700f, -500f, ItemType.AMMO_DRONE);
			AddItem(-1600f, 400f, ItemType.AMMO_DRONE);
			AddItem(-1600f, 500f, ItemType.AMMO_DRONE);
			AddItem(-1700f, 500f, ItemType.AMMO_DRONE);
			// GOLD_LARGE comes in pairs 50 either side of each triggered laser circle centre:
			// -1850/-1750 around -1800, -550/-450 around -500, and 750/850 around 800.
			AddItem(-1750f, 0f, ItemType.GOLD_LARGE);
			AddItem(-550f, 0f, ItemType.GOLD_LARGE);
			AddItem(750f, 0f, ItemType.GOLD_LARGE);
			AddItem(2250f, -400f, ItemType.AMMO_BOMB);
			AddItem(2250f, 400f, ItemType.AMMO_BOMB);
			AddItem(-2300f, -500f, ItemType.UPGRADE_STATION);
			AddItem(-300f, -400f, ItemType.GOLD_MED);
			AddItem(-400f, -500f, ItemType.GOLD_MED);
			AddItem(-300f, 400f, ItemType.GOLD_MED);
			AddItem(-400f, 500f, ItemType.GOLD_MED);
			AddItem(-1100f, 500f, ItemType.GOLD_MED);
			AddItem(-1200f, 400f, ItemType.GOLD_MED);
			AddItem(350f, 550f, ItemType.GOLD_MED);
			AddItem(450f, 550f, ItemType.GOLD_MED);
			AddItem(650f, 550f, ItemType.GOLD_MED);
			AddItem(750f, 550f, ItemType.GOLD_MED);
			AddItem(550f, 550f, ItemType.GOLD_MED);
			AddItem(1700f, 100f, ItemType.GOLD_MED);
			AddItem(1700f, -100f, ItemType.GOLD_MED);
			AddItem(2000f, 200f, ItemType.GOLD_MED);
			AddItem(2000f, -200f, ItemType.GOLD_MED);
			AddItem(1700f, 200f, ItemType.GOLD_MED);
			AddItem(2000f, 0f, ItemType.GOLD_MED);
			AddItem(-300f, -500f, ItemType.GOLD_MED);
			AddItem(-1200f, 500f, ItemType.GOLD_MED);
			AddItem(-1650f, -450f, ItemType.AMMO_DRONE);
			AddItem(-1650f, 450f, ItemType.AMMO_DRONE);
			AddItem(-450f, 0f, ItemType.GOLD_LARGE);
			AddItem(-1850f, 0f, ItemType.GOLD_LARGE);
			AddItem(850f, 0f, ItemType.GOLD_LARGE);
			AddItem(2150f, 400f, ItemType.AMMO_BOMB);
			AddItem(2150f, -400f, ItemType.AMMO_BOMB);
			AddItem(1700f, -200f, ItemType.GOLD_MED);
			AddItem(2000f, -100f, ItemType.GOLD_MED);
			AddItem(2000f, 100f, ItemType.GOLD_MED);
			AddItem(350f, -550f, ItemType.GOLD_MED);
			AddItem(450f, -550f, ItemType.GOLD_MED);
			AddItem(550f, -550f, ItemType.GOLD_MED);
			AddItem(650f, -550f, ItemType.GOLD_MED);
			AddItem(750f, -550f, ItemType.GOLD_MED);
			AddItem(1550f, -550f, ItemType.GOLD_MED);
			AddItem(1350f, -350f, ItemType.GOLD_MED);
			AddItem(1350f, -450f, ItemType.GOLD_MED);
			AddItem(1450f, -550f, ItemType.GOLD_MED);
			AddItem(1350f, 350f, ItemType.GOLD_MED);
			AddItem(1350f, 450f, ItemType.GOLD_MED);
			AddItem(1450f, 550f, ItemType.GOLD_MED);
			AddItem(1550f, 550f, ItemType.GOLD_MED);
			// Four drone ammo items cluster near the CornerUL at (-2300,400), close to where the
			// player starts.
			AddItem(-2300f, 400f, ItemType.AMMO_DRONE);
			AddItem(-2300f, 500f, ItemType.AMMO_DRONE);
			AddItem(-2250f, 450f, ItemType.AMMO_DRONE);
			AddItem(-2200f, 500f, ItemType.AMMO_DRONE);
		}

		/// <summary>
		/// Small level with no enemies: a 2000 by 1000 arena, four breakable blockers, a central
		/// wall of circles and tall pieces at x 0, and ten small gold items.
		/// </summary>
		public void Level49(){
			SetLevelSize(1000f, 500f, 50f);
			// Breakables at x ±600, y ±100 sit in columns with circles at y ±300. The gold at
			// (±600,0) is then between two breakables, and the gold at (±600,±200) is between a
			// breakable and a circle.
			AddBlockerBreakable(-600f, -100f, 50f);
			AddBlockerBreakable(-600f, 100f, 50f);
			AddBlockerBreakable(600f, 100f, 50f);
			AddBlockerBreakable(600f, -100f, 50f);
			AddBlockerCircle(-600f, -300f, 50f);
			AddBlockerCircle(-600f, 300f, 50f);
			AddBlockerCircle(600f, 300f, 50f);
			AddBlockerCircle(0f, -200f, 50f);
			AddBlockerCircle(600f, -300f, 50f);
			AddBlockerCircle(0f, 200f, 50f);
			AddBlockerCircle(0f, 400f, 50f);
			AddBlockerCircle(0f, -400f, 50f);
			// Tall pieces at y ±475 close the x 0 wall toward the top and bottom edges
			// (half-height 500); the corners at x ±100, y ±450 sit beside their ends.
			AddBlockerTall(0f, -475f, 50f, 75f);
			AddBlockerTall(0f, 475f, 50f, 75f);
			AddBlockerCornerUL(100f, -450f, 50f);
			AddBlockerCornerUR(-100f, -450f, 50f);
			AddBlockerCornerLR(-100f, 450f, 50f);
			AddBlockerCornerLL(100f, 450f, 50f);
			// Same start as Level50: (-50,-50) with angle 0.
			PlayerStart(-50f, -50f, 0);
			// Ten GOLD_SMALL items, five per column at x ±600, spaced 200 apart from y -400 to
			// 400.
			AddItem(600f, -400f, ItemType.GOLD_SMALL);
			AddItem(-600f, -400f, ItemType.GOLD_SMALL);
			AddItem(-600f, -200f, ItemType.GOLD_SMALL);
			AddItem(-600f, 0f, ItemType.GOLD_SMALL);
			AddItem(-600f, 200f, ItemType.GOLD_SMALL);
			AddItem(-600f, 400f, ItemType.GOLD_SMALL);
			AddItem(600f, 400f, ItemType.GOLD_SMALL);
			AddItem(600f, 200f, ItemType.GOLD_SMALL);
			AddItem(600f, 0f, ItemType.GOLD_SMALL);
			AddItem(600f, -200f, ItemType.GOLD_SMALL);
		}

		/// <summary>
		/// Small level with no enemies: half-extents 700 by 900 give a 1400 by 1800 arena. The
		/// layout mirrors across both axes, with two breakable blockers of size 100 on the vertical
		/// centre line and ten small gold items.
		/// </summary>
		public void Level50(){
			SetLevelSize(700f, 900f, 50f);
			// The breakables at (0,±300) sit between the circles at x ±150 on rows ±350.
			AddBlockerBreakable(0f, 300f, 100f);
			AddBlockerBreakable(0f, -300f, 100f);
			AddBlockerCircle(-450f, -50f, 50f);
			AddBlockerCircle(-450f, 50f, 50f);
			AddBlockerCircle(450f, 50f, 50f);
			AddBlockerCircle(450f, -50f, 50f);
			AddBlockerCircle(150f, -350f, 50f);
			// Tall pieces at x ±150, y ±650 with height 300 form two narrow lanes. The gold at
			// (0,±500) lies inside them, between each pair.
			AddBlockerTall(-150f, 650f, 50f, 300f);
			AddBlockerCircle(-150f, -350f, 50f);
			AddBlockerCircle(-450f, -550f, 50f);
			AddBlockerTall(-450f, -750f, 50f, 200f);
			AddBlockerCircle(-150f, 350f, 50f);
			AddBlockerCircle(150f, 350f, 50f);
			AddBlockerTall(450f, -750f, 50f, 200f);
			AddBlockerCircle(450f, -550f, 50f);
			AddBlockerCircle(450f, 550f, 50f);
			AddBlockerCircle(-450f, 550f, 50f);
			AddBlockerTall(-450f, 750f, 50f, 200f);
			AddBlockerTall(450f, 750f, 50f, 200f);
			// Short tall pieces at (±450,0) sit between the circle pairs at y ±50 on the same x,
			// closing those side walls.
			AddBlockerTall(450f, 0f, 50f, 50f);
			AddBlockerTall(-450f, 0f, 50f, 50f);
			AddBlockerTall(-150f, -650f, 50f, 300f);
			AddBlockerTall(150f, -650f, 50f, 300f);
			AddBlockerTall(150f, 650f, 50f, 300f);
			PlayerStart(-50f, -50f, 0);
			AddItem(-600f, -500f, ItemType.GOLD_SMALL);
			// Gold at (0,-500) and (0,500) sits in the lanes between the tall pieces at x ±150.
			// The other eight items are at x ±600, outside the ±450 columns.
			AddItem(0f, -500f, ItemType.GOLD_SMALL);
			AddItem(600f, -500f, ItemType.GOLD_SMALL);
			AddItem(600f, 200f, ItemType.GOLD_SMALL);
			AddItem(600f, 500f, ItemType.GOLD_SMALL);
			AddItem(0f, 500f, ItemType.GOLD_SMALL);
			AddItem(-600f, 200f, ItemType.GOLD_SMALL);
			AddItem(-600f, 500f, ItemType.GOLD_SMALL);
			AddItem(-600f, -200f, ItemType.GOLD_SMALL);
			AddItem(600f, -200f, ItemType.GOLD_SMALL);
		}

		/// <summary>
		/// Maps the wave number one-to-one onto Level01 to Level50; for example, wave_num 48 runs
		/// Level48.
		/// </summary>
		public void SpawnLevel(){
			switch(game.wave_num){
			case 1:
				Level01();
				break;
			case 2:
				Level02();
				break;
			case 3:
				Level03();
				break;
			case 4:
				Level04();
				break;
			case 5:
				Level05();
				break;
			case 6:
				Level06();
				break;
			case 7:
				Level07();
				break;
			case 8:
				Level08();
				break;
			case 9:
				Level09();
				break;
			case 10:
				Level10();
				break;
			case 11:
				Level11();
				break;
			case 12:
				Level12();
				break;
			case 13:
				Level13();
				break;
			case 14:
				Level14();
				break;
			case 15:
				Level15();
				break;
			case 16:
				Level16();
				break;
			case 17:
				Level17();
				break;
			case 18:
				Level18();
				break;
			case 19:
				Level19();
				break;
			case 20:
				Level20();
				break;
			case 21:
				Level21();
				break;
			case 22:
				Level22();
				break;
			case 23:
				Level23();
				break;
			case 24:
				Level24();
				break;
			case 25:
				Level25();
				break;
			case 26:
				Level26();
				break;
			case 27:
				Level27();
				break;
			case 28:
				Level28();
				break;
			case 29:
				Level29();
				break;
			case 30:
				Level30();
				break;
			case 31:
				Level31();
				break;
			case 32:
				Level32();
				break;
			case 33:
				Level33();
				break;
			case 34:
				Level34();
				break;
			case 35:
				Level35();
				break;
			case 36:
				Level36();
				break;
			case 37:
				Level37();
				break;
			case 38:
				Level38();
				break;
			case 39:
				Level39();
				break;
			case 40:
				Level40();
				break;
			case 41:
				Level41();
				break;
			case 42:
				Level42();
				break;
			case 43:
				Level43();
				break;
			case 44:
				Level44();
				break;
			case 45:
				Level45();
				break;
			case 46:
				Level46();
				break;
			case 47:
				Level47();
				break;
			case 48:
				Level48();
				break;
			case 49:
				Level49();
				break;
			case 50:
				Level50();
				break;
			// Any wave number with no case, such as 0, a negative number or 51 and above, rebuilds
			// Level01 rather than leaving the arena empty.
			default: 
				Level01();
				break;
			}
		}


		/// <summary>
		/// x and y are half-extents around RGame.ARENA_CENTER, and corner is stored unchanged. For
		/// example, Level49 passes (1000,500,50), giving arena_width 2000, arena_height 1000,
		/// arena_left = ARENA_CENTER.x-1000 and arena_right = ARENA_CENTER.x+1000.
		/// </summary>
		public void SetLevelSize(float x, float y,float corner){
			// Resetting to zero here means a count from the previous level does not carry into the
			// new one.
			spawn_pos_count = 0;
			game.arena_width = x*2;
			game.arena_height = y*2;
			game.arena_left = RGame.ARENA_CENTER.x-x;
			game.arena_right = RGame.ARENA_CENTER.x+x;
			// top is the centre y minus y, and bottom is the centre y plus y, so arena_top is
			// numerically smaller than arena_bottom.
			game.arena_top = RGame.ARENA_CENTER.y-y;
			game.arena_bottom = RGame.ARENA_CENTER.y+y;
			game.arena_corner = corner;
			// bounds_min pairs left with top, and bounds_max pairs right with bottom; these are
			// the smallest and largest coordinates of the arena on each axis.
			Vector2 bounds_min = Vector2.right*game.arena_left + Vector2.up*game.arena_top;
			Vector2 bounds_max = Vector2.right*game.arena_right + Vector2.up*game.arena_bottom;
			// The camera is reinitialised on every level build. Its second argument scales
			// SCREEN_CENTER by 0.6 on x and 0.4 on y, and the arena corners computed above are
			// passed in as its bounds.
			game.camera.InitializeCamera(RGame.ARENA_CENTER, Vector2.right*(RGame.SCREEN_CENTER.x*0.6f)+Vector2.up*(RGame.SCREEN_CENTER.y*0.4f), 
				bounds_min, bounds_max, RGame.SCREEN_CENTER, 0.9f);
			// This runs last, after the arena values and camera are set. Any blocker a level
			// method adds before calling SetLevelSize would be destroyed here.
			game.blocker_manager.DestroyAll();
		}

		/// <summary>
		/// x and y are level coordinates that go through LevelPosition before use. r counts
		/// multiples of RGame.QUARTERPI, so the default 0 gives angle 0 and 2 gives twice that
		/// constant.
		/// </summary>
		public void PlayerStart(float x, float y, int r = 0){
			game.player_manager.CreatePlayers(LevelPosition(x, y),RGame.QUARTERPI*r);
		}
	}
}
