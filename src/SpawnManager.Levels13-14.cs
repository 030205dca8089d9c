/*
 * Builds levels 13 and 14 for the partial SpawnManager class. Each method is a fixed list of
 * placement calls with literal coordinates, with no loops, branches or return values, so a layout
 * changes only by editing these calls. Each method calls SetLevelSize before any other placement
 * call. It then adds breakable, solid and Fake-named blockers, then enemies, and finally the
 * player start and items. The two methods share no fields and neither calls the other. Level13
 * adds its player start before its EXIT item, while Level14 adds its EXIT first, so the two do not
 * follow the same order.
 */
using UnityEngine;

namespace Ralvelia
{
	public partial class SpawnManager {
		/// <summary>
		/// Level13 uses a square field: SetLevelSize gets 1200 for both of its first two arguments,
		/// and every x and y passed below stays within -1200..1200. Most blocker centres are odd
		/// multiples of 50, such as -550 or 150, so they sit on a 100-unit spacing offset by 50.
		/// That 50 is the same value SetLevelSize receives as its third argument.
		/// </summary>
		public void Level13() {
			SetLevelSize(1200f, 1200f, 50f);

			// Thirteen breakable blockers, spread over all four quadrants, each passing the
			// integer 50 as its third argument.
			AddBlockerBreakable(-550f, -50f, 50);
			AddBlockerBreakable(-150f, 150f, 50);
			AddBlockerBreakable(150f, -350f, 50);
			AddBlockerBreakable(550f, -550f, 50);
			AddBlockerBreakable(350f, -950f, 50);
			AddBlockerBreakable(250f, -1050f, 50);
			AddBlockerBreakable(450f, 150f, 50);
			AddBlockerBreakable(650f, 350f, 50);
			AddBlockerBreakable(550f, 1050f, 50);
			AddBlockerBreakable(450f, 950f, 50);
			AddBlockerBreakable(-50f, 850f, 50);
			AddBlockerBreakable(-650f, 850f, 50);
			AddBlockerBreakable(-1050f, -450f, 50);

			// Eight circles in 100-unit diagonal steps from (-250,250) to (-950,950), forming a
			// line from near the centre toward the (-x,+y) corner.
			AddBlockerCircle(-250f, 250f, 50f, false);
			AddBlockerCircle(-350f, 350f, 50f, false);
			AddBlockerCircle(-450f, 450f, 50f, false);
			AddBlockerCircle(-550f, 550f, 50f, false);
			AddBlockerCircle(-650f, 650f, 50f, false);
			AddBlockerCircle(-750f, 750f, 50f, false);
			AddBlockerCircle(-850f, 850f, 50f, false);
			AddBlockerCircle(-950f, 950f, 50f, false);
			// The next eight circles run from (250,-250) toward (950,-950). All of them except
			// (750,-550) lie on the x = -y diagonal.
			AddBlockerCircle(250f, -250f, 50f, false);
			AddBlockerCircle(350f, -350f, 50f, false);
			AddBlockerCircle(450f, -450f, 50f, false);
			AddBlockerCircle(750f, -550f, 50f, false);
			AddBlockerCircle(650f, -650f, 50f, false);
			AddBlockerCircle(750f, -750f, 50f, false);
			AddBlockerCircle(850f, -850f, 50f, false);
			AddBlockerCircle(950f, -950f, 50f, false);
			// After a lone circle at (-350,-650), four circles step by (-100,-100) from (50,-450)
			// to (-250,-750).
			AddBlockerCircle(-350f, -650f, 50f, false);
			AddBlockerCircle(50f, -450f, 50f, false);
			AddBlockerCircle(-50f, -550f, 50f, false);
			AddBlockerCircle(-150f, -650f, 50f, false);
			AddBlockerCircle(-250f, -750f, 50f, false);

			// From here integer and float literals are mixed, as in (550f, 50, 50f). The same
			// method is called in both forms, and C# converts int to float implicitly, so 50 and
			// 50f give the same argument wherever the parameter is a float.
			AddBlockerCircle(350f, -150f, 50f, false);
			AddBlockerCircle(250f, -50f, 50f, false);
			AddBlockerCircle(550f, 50, 50f, false);
			AddBlockerCircle(-450f, -750, 50f, false);
			AddBlockerCircle(750f, 250, 50f, false);
			AddBlockerCircle(-350f, 150, 50f, false);
			AddBlockerCircle(-450f, 50, 50f, false);
			AddBlockerCircle(-650f, -350, 50f, false);
			AddBlockerCircle(-650f, -150, 50f, false);
			AddBlockerCircle(-750f, -250, 50f, false);
			AddBlockerCircle(-150f, 350f, 50f, false);
			AddBlockerCircle(-50f, 450f, 50f, false);
			AddBlockerCircle(50f, 550f, 50f, false);
			// The x of -600 is midway between the circles at x -750 and -450 on the y -750 row.
			AddBlockerWide(-600f, -750f, 150f, 50f, false);
			AddBlockerCircle(250f, 750f, 50f, false);
			// Tall and wide blockers take x, y and then two sizes. Tall calls here pass 50 first
			// and a larger second value, as in (-950,1100,50,150). Most wide calls do the reverse,
			// as in (-1000,-250,250,50).
			AddBlockerTall(-950f, 1100f, 50f, 150f, false);
			AddBlockerTall(950f, 1100f, 50f, 150f, false);
			AddBlockerCircle(950f, 950f, 50f, false);
			AddBlockerTall(250f, 1000f, 50f, 250f, false);
			AddBlockerCircle(1150f, 250f, 50f, false);
			AddBlockerWide(-1000f, -250f, 250f, 50f, false);
			AddBlockerTall(-250f, -1150f, 50f, 100f, false);
			AddBlockerCircle(-550f, -450f, 50, false);
			AddBlockerCircle(350f, 650f, 50, false);
			AddBlockerCircle(450f, 550f, 50, false);
			AddBlockerCircle(550f, 450f, 50, false);
			AddBlockerCircle(450f, 350f, 50, false);
			AddBlockerCircle(350f, 250f, 50, false);
			AddBlockerCircle(250f, 150f, 50, false);
			AddBlockerCircle(-750f, -750f, 50, false);
			AddBlockerCircle(-850f, -850f, 50, false);
			AddBlockerCircle(-950f, -750f, 50, false);
			AddBlockerCircle(-950f, -1050f, 50, false);
			AddBlockerTall(-950f, -1150f, 50, 100f, false);
			AddBlockerCircle(-650f, 1050f, 50, false);
			AddBlockerTall(-650f, 1150f, 50, 100f, false);

			// The only laser blocker in either level. It takes sizes 15 and 100 and, unlike the
			// other blocker calls, no trailing boolean. It sits on column x -250, between the
			// circles at y -1050 and y -750.
			AddBlockerLaserTall(-250f, -900f, 15f, 100f);

			AddBlockerCircle(-650f, -550f, 50, false);
			AddBlockerCircle(-950f, -550f, 50, false);
			AddBlockerWide(-800f, -550f, 150f, 50, false);
			AddBlockerCircle(550f, -750, 50f, false);
			AddBlockerCircle(450f, -850, 50f, false);
			// Corner blockers come in four variants (UR, UL, LR and LL), and every one is called
			// with x, y, 50 and false. In this level all but one sit on the outer ring at ±1150,
			// such as (850,-1150) here or (1150,750) further down; CornerLL(850,150) is the
			// exception.
			AddBlockerCornerUR(850f, -1150f, 50f, false);
			AddBlockerTall(950f, -1100f, 50f, 150f, false);
			AddBlockerCircle(-850f, 350, 50, false);
			AddBlockerCircle(-950f, 250, 50, false);
			AddBlockerWide(-1100f, 250f, 150f, 50, false);
			// The sizes are 50 by 50. This piece links the circles at x 850 and 950 on the y -450
			// row.
			AddBlockerWide(900f, -450f, 50f, 50, false);
			AddBlockerCircle(850f, -450f, 50f, false);
			AddBlockerCircle(550f, -150, 50f, false);
			AddBlockerCircle(750f, -150, 50f, false);
			AddBlockerCircle(1050f, -150, 50f, false);
			AddBlockerTall(750f, 50f, 50f, 200f, false);
			AddBlockerWide(1100f, 650f, 150f, 50, false);
			AddBlockerCircle(950f, 650, 50f, false);
			AddBlockerCircle(750f, 850, 50f, false);
			AddBlockerCircle(650f, 950, 50f, false);
			AddBlockerCircle(-550f, 950, 50f, false);
			AddBlockerCircle(-450f, 850, 50f, false);
			AddBlockerCircle(-350f, 950, 50f, false);
			AddBlockerCircle(50f, -1050f, 50f, false);
			AddBlockerTall(50f, -1150f, 50, 100f, false);
			AddBlockerCircle(150f, -950f, 50f, false);
			AddBlockerCircle(750f, -350f, 50f, false);
			AddBlockerCircle(650f, -250f, 50f, false);
			AddBlockerCircle(50f, 950, 50f, false);
			AddBlockerCircle(-50f, 1050, 50f, false);
			AddBlockerCircle(-50f, 650, 50f, false);
			AddBlockerCircle(-150f, 750, 50f, false);
			AddBlockerCircle(150f, 50f, 50f, false);
			AddBlockerCircle(50f, -50f, 50f, false);
			AddBlockerCircle(-50f, 50f, 50f, false);
			AddBlockerCircle(-150f, -50f, 50f, false);
			AddBlockerCircle(-750f, 450f, 50f, false);
			AddBlockerCornerLL(850f, 150f, 50f, false);
			AddBlockerCircle(850f, 750f, 50f, false);
			// On the x -1150 edge, UL and LL corners alternate at y -150, 350, 150 and -350, next
			// to the circle at (1150,250) and the wide blockers on the far side.
			AddBlockerCornerUL(-1150f, -150f, 50f, false);
			AddBlockerCornerUL(-1150f, 350f, 50f, false);
			AddBlockerCornerLL(-1150f, 150f, 50f, false);
			AddBlockerCornerLL(-1150f, -350f, 50f, false);
			AddBlockerCornerLL(-850f, 1150f, 50f, false);
			AddBlockerCornerLR(-1050f, 1150f, 50f, false);
			AddBlockerCornerLR(-750f, 1150f, 50f, false);
			AddBlockerCornerLL(-550f, 1150f, 50f, false);
			AddBlockerCornerLR(150f, 1150f, 50f, false);
			AddBlockerCornerLL(350f, 1150f, 50f, false);
			AddBlockerCornerLR(850f, 1150f, 50f, false);
			AddBlockerCornerLL(1050f, 1150f, 50f, false);
			AddBlockerCornerUR(1150f, 750f, 50f, false);
			AddBlockerCornerLR(1150f, 550f, 50f, false);
			AddBlockerCornerUR(1150f, 350f, 50f, false);
			AddBlockerCornerLR(1150f, 150f, 50f, false);
			AddBlockerCornerUR(1150f, -350f, 50f, false);
			AddBlockerCornerLR(1150f, -550f, 50f, false);
			AddBlockerCornerUL(150f, -1150f, 50f, false);
			AddBlockerCornerUR(-50f, -1150f, 50f, false);
			AddBlockerCornerUL(-150f, -1150f, 50f, false);
			AddBlockerCornerUL(-850f, -1150f, 50f, false);
			AddBlockerCornerUR(-350f, -1150f, 50f, false);
			AddBlockerCornerUR(-1050f, -1150f, 50f, false);
			AddBlockerCornerUL(1050f, -1150f, 50f, false);

			AddBlockerCircle(-750f, -950f, 50, false);
			AddBlockerCircle(-250f, -1050f, 50, false);

			// The y -450 row from x 850 to 1200 is built from circles at 850, 950 and 1150 and
			// wide pieces at 900 and 1200. The y 250 row has the same structure from x 750. Both
			// rows leave x 1050 to the Fake calls below.
			AddBlockerWide(1200f, -450f, 50f, 50, false);
			AddBlockerCircle(-450f, -550f, 50, false);
			AddBlockerCircle(1150f, -450f, 50, false);
			AddBlockerCircle(950f, -450f, 50, false);
			AddBlockerWide(1200f, 250f, 50f, 50, false);
			AddBlockerWide(850f, 250f, 100f, 50, false);
			AddBlockerCircle(950f, 250f, 50, false);

			// Each FakeWide takes x, y and two sizes, with no boolean. Both sit at x 1050, midway
			// between the circles at 950 and 1150 on rows -450 and 250.
			AddBlockerFakeWide(1050f, -450f, 100f, 50f);
			AddBlockerFakeWide(1050f, 250f, 100f, 50f);

			// AddEnemy takes x, y, an integer, an EnemyType and a boolean. In this level the
			// integer is 4 or 6 for chasers, jammers and most leapers. It is 0 for every MINE and
			// for the three leapers on the y 950 to 1050 band.
			AddEnemy(-1100f, -900f, 4, EnemyType.CHASER, false);

			AddEnemy(-250f, -550f, 4, EnemyType.LEAPER, false);
			AddEnemy(-100f, -900f, 4, EnemyType.LEAPER, false);

			AddEnemy(700f, -1000f, 6, EnemyType.CHASER, false);
			AddEnemy(1050f, 450f, 6, EnemyType.CHASER, false);

			// Four mines step (-100,+100) from (-50,-350) to (-350,-50), alongside the central
			// circles at (150,50) through (-150,-50).
			AddEnemy(-50f, -350f, 0, EnemyType.MINE, false);
			AddEnemy(-150f, -250f, 0, EnemyType.MINE, false);
			AddEnemy(-250f, -150f, 0, EnemyType.MINE, false);
			AddEnemy(-350f, -50f, 0, EnemyType.MINE, false);

			AddEnemy(50f, 350f, 0, EnemyType.MINE, false);
			AddEnemy(150f, 250f, 0, EnemyType.MINE, false);
			AddEnemy(350f, 50f, 0, EnemyType.MINE, false);
			AddEnemy(-550f, 750f, 0, EnemyType.MINE, false);

			// Three mines step (+100,-100) from (150,-550) to (350,-750). Four more surround
			// (550,750), where a JAMMER is placed further down.
			AddEnemy(150f, -550f, 0, EnemyType.MINE, false);
			AddEnemy(250f, -650f, 0, EnemyType.MINE, false);
			AddEnemy(350f, -750f, 0, EnemyType.MINE, false);
			AddEnemy(-750f, 950f, 0, EnemyType.MINE, false);
			AddEnemy(550f, 850f, 0, EnemyType.MINE, false);
			AddEnemy(450f, 750f, 0, EnemyType.MINE, false);
			AddEnemy(550f, 650f, 0, EnemyType.MINE, false);
			AddEnemy(650f, 750f, 0, EnemyType.MINE, false);
			AddEnemy(-150f, 950f, 0, EnemyType.LEAPER, false);
			AddEnemy(450f, 1050f, 0, EnemyType.LEAPER, false);
			AddEnemy(750f, 1050f, 0, EnemyType.LEAPER, false);
			AddEnemy(950f, -250f, 0, EnemyType.MINE, false);
			AddEnemy(-650f, 50f, 6, EnemyType.LEAPER, false);
			AddEnemy(-650f, -1050f, 0, EnemyType.MINE, false);
			AddEnemy(-550f, -1150f, 0, EnemyType.MINE, false);
			AddEnemy(-1150f, -550f, 0, EnemyType.MINE, false);
			AddEnemy(-1050f, -650f, 0, EnemyType.MINE, false);
			AddEnemy(1100f, -950f, 4, EnemyType.LEAPER, false);
			AddEnemy(950f, -750f, 0, EnemyType.MINE, false);
			AddEnemy(1050f, -650f, 0, EnemyType.MINE, false);
			AddEnemy(1150f, -550f, 0, EnemyType.MINE, false);

			// These four enemies (two JAMMERs and two LEAPERs) are the only ones in this level
			// that pass true as the last argument.
			AddEnemy(550f, 750f, 6, EnemyType.JAMMER, true);
			AddEnemy(350f, -550f, 6, EnemyType.JAMMER, true);

			AddEnemy(-100f, -1000f, 4, EnemyType.LEAPER, true);
			AddEnemy(-900f, -400f, 4, EnemyType.LEAPER, true);

			AddEnemy(850f, -350f, 0, EnemyType.MINE, false);
			AddEnemy(1150f, -50f, 0, EnemyType.MINE, false);

			// The player starts at (-1150,1050) in the (-x,+y) corner. The EXIT is added at
			// (-1100,-1100) and the BONUS_EXIT at (1100,-1100). The third argument is 0 in both
			// levels.
			PlayerStart(-1150f, 1050f, 0);

			// Items use a different grid from the blockers. Many sit on multiples of 100, such as
			// (-1100,-1100) or (-800,-400), though others share the odd-50 blocker grid, such as
			// (350,-250).
			AddItem(-1100f, -1100f, ItemType.EXIT, false);

			AddItem(-800f, -400f, ItemType.AMMO_BOMB, false);

			AddItem(1100f, 1100f, ItemType.AMMO_KEY, false);

			AddItem(-1100f, 0f, ItemType.HEALTH, false);
			AddItem(350f, -250f, ItemType.HEALTH, false);
			AddItem(-500f, 1100f, ItemType.HEALTH, false);
			AddItem(-100f, -1100f, ItemType.HEALTH, false);

			// Two GOLD_MED items flank the HEALTH item at (-1100,0) at y -100 and y 100, all on
			// column x -1100.
			AddItem(-1100f, -100f, ItemType.GOLD_MED, false);
			AddItem(550f, -50f, ItemType.GOLD_MED, false);
			AddItem(-1100f, 100f, ItemType.GOLD_MED, false);
			AddItem(-800f, 1100f, ItemType.GOLD_LARGE, false);

			AddItem(-1100f, 400f, ItemType.UPGRADE_STATION, false);

			AddItem(450f, 450f, ItemType.GOLD_MED, false);
			AddItem(-250f, 350f, ItemType.GOLD_MED, false);
			// Five AMMO_DRONE items step (+100,-100) from (-750,650) to (-350,250). Only the last
			// two pass true, and these two and the HEALTH items after them are the only items in
			// this level that do.
			AddItem(-750f, 650f, ItemType.AMMO_DRONE, false);
			AddItem(-650f, 550f, ItemType.AMMO_DRONE, false);
			AddItem(-550f, 450f, ItemType.AMMO_DRONE, false);

			AddItem(-450f, 350f, ItemType.AMMO_DRONE, true);
			AddItem(-350f, 250f, ItemType.AMMO_DRONE, true);
			AddItem(650f, -750f, ItemType.HEALTH, true);
			AddItem(-850f, -750f, ItemType.HEALTH, true);

			// These two gold items sit at (-50,-50) and (50,50), between the four central circles
			// at (±50,∓50) and (±150,∓50).
			AddItem(-50f, -50f, ItemType.GOLD_MED, false);
			AddItem(50f, 50f, ItemType.GOLD_MED, false);
			AddItem(750f, -450f, ItemType.GOLD_MED, false);
			AddItem(-250f, -650f, ItemType.GOLD_MED, false);
			AddItem(-650f, -250f, ItemType.GOLD_MED, false);

			// BONUS_EXIT appears only in Level13; Level14 places a single EXIT.
			AddItem(1100f, -1100f, ItemType.BONUS_EXIT, false);

			AddItem(-550f, -550f, ItemType.GOLD_MED, false);
			AddItem(-450f, -650f, ItemType.GOLD_MED, false);
			AddItem(-50f, 550f, ItemType.GOLD_MED, false);
			AddItem(-750f, -850f, ItemType.GOLD_MED, false);
			AddItem(250f, -150f, ItemType.GOLD_MED, false);
			// Three GOLD_MED items are stacked on column x 850 at y -950, -1050 and -1150, 100
			// apart.
			AddItem(850f, -950f, ItemType.GOLD_MED, false);
			AddItem(850f, -1050f, ItemType.GOLD_MED, false);
			AddItem(850f, -1150f, ItemType.GOLD_MED, false);
		}


		/// <summary>
		/// Level14's field is wider than it is tall: SetLevelSize gets 1400 and 1000 with the same
		/// third argument of 50. All coordinates below stay within x -1350..1350 and y -950..950.
		/// </summary>
		public void Level14() {
			SetLevelSize(1400f, 1000f, 50f);

			// Seven breakable blockers, each passing the integer 50 as its third argument, as in
			// Level13.
			AddBlockerBreakable(-950f, 150f, 50);
			AddBlockerBreakable(150f, 650f, 50);
			AddBlockerBreakable(-50f, 250f, 50);
			AddBlockerBreakable(750f, -150f, 50);
			AddBlockerBreakable(850f, -450f, 50);
			AddBlockerBreakable(950f, -550f, 50);
			AddBlockerBreakable(-550f, -650f, 50);

			// Many solid pieces here form clusters of circles joined by a tall or wide piece
			// placed midway. For example, the circles at (-50,-150) and (150,-150) are joined by
			// Wide(50,-150,100,50), and Tall(150,-50) links (150,-150) up to the circle at
			// (150,50).
			AddBlockerCircle(-50f, -150f, 50, false);
			AddBlockerCircle(150f, -150f, 50, false);
			AddBlockerCircle(150f, 50, 50, false);
			AddBlockerTall(150f, -50f, 50f, 100f, false);
			AddBlockerWide(50f, -150f, 100f, 50, false);
			AddBlockerCircle(50f, 150, 50, false);
			AddBlockerCircle(-250f, 50, 50, false);
			AddBlockerCircle(-350f, 150, 50, false);
			AddBlockerCircle(-150f, 350, 50, false);
			AddBlockerCircle(-750f, 350, 50, false);
			AddBlockerWide(-450f, 350f, 300f, 50, false);
			AddBlockerTall(-350f, 250f, 50f, 100f, false);
			AddBlockerCircle(-50f, 450, 50, false);
			AddBlockerCircle(50f, 550, 50, false);
			AddBlockerCircle(-150f, -250, 50, false);
			AddBlockerCircle(350f, -350f, 50, false);
			AddBlockerCircle(350f, -550, 50, false);
			AddBlockerCircle(750f, -350, 50, false);
			// Wide(550,-350,200,50) lies midway between the circles at x 350 and 750 on row -350.
			// Tall(350,-450) joins (350,-350) to (350,-550).
			AddBlockerWide(550f, -350f, 200f, 50, false);
			AddBlockerTall(350f, -450f, 50f, 100f, false);
			AddBlockerCircle(850f, -250, 50, false);
			AddBlockerCircle(1150f, 650, 50, false);
			AddBlockerCircle(950f, 650, 50, false);
			AddBlockerTall(1150f, 850f, 50f, 200f, false);
			AddBlockerWide(1050f, 650, 100f, 50, false);
			AddBlockerCircle(850f, 550, 50, false);
			AddBlockerCircle(850f, 350, 50, false);
			AddBlockerCircle(650f, 350, 50, false);
			AddBlockerTall(850f, 450f, 50f, 100f, false);
			AddBlockerWide(750f, 350f, 100f, 50, false);
			AddBlockerCircle(550f, 250, 50, false);
			AddBlockerCircle(550f, 50, 50, false);
			AddBlockerCircle(350f, 50, 50, false);
			AddBlockerWide(450f, 50f, 100f, 50, false);
			AddBlockerTall(550f, 150f, 50f, 100f, false);
			AddBlockerCircle(250f, 150, 50, false);
			AddBlockerCircle(950f, -150, 50, false);
			AddBlockerCircle(1150f, -150, 50, false);
			AddBlockerCircle(1150f, -750, 50, false);
			AddBlockerWide(1050f, -150f, 100f, 50, false);
			// Tall(1150,-450,50,300) lies midway between the circles at (1150,-150) and
			// (1150,-750), which are 600 units apart.
			AddBlockerTall(1150f, -450f, 50f, 300f, false);
			AddBlockerCircle(-50f, -350, 50, false);
			AddBlockerCircle(-450f, -150, 50, false);
			AddBlockerTall(-450f, -350f, 50f, 200f, false);
			AddBlockerWide(-650f, -150f, 200f, 50, false);
			AddBlockerCircle(-450f, -550, 50, false);
			AddBlockerCircle(-850f, -150, 50, false);
			AddBlockerCircle(-1050f, 50, 50, false);
			AddBlockerCircle(-150f, -850, 50, false);
			AddBlockerCircle(-250f, -750, 50, false);
			AddBlockerCircle(-150f, 550, 50, false);
			AddBlockerCircle(-950f, 550, 50, false);
			AddBlockerTall(-950f, 650f, 50f, 100f, false);
			AddBlockerCircle(-950f, 750, 50, false);
			AddBlockerCircle(250f, 750, 50, false);
			AddBlockerCircle(650f, 750, 50, false);
			AddBlockerWide(450f, 750f, 200f, 50, false);
			AddBlockerTall(650f, 900f, 50f, 150f, false);
			AddBlockerCircle(-550f, 750, 50, false);
			AddBlockerWide(-750f, 750f, 200f, 50, false);
			AddBlockerCircle(-1150f, 350, 50, false);
			AddBlockerCircle(-1150f, 550, 50, false);
			AddBlockerTall(-1150f, 450f, 50f, 100f, false);
			AddBlockerWide(-1300f, 350f, 150f, 50, false);
			AddBlockerCircle(-1050f, -550, 50, false);
			AddBlockerCircle(-1050f, -350, 50, false);
			AddBlockerWide(-850f, -550f, 200f, 50, false);
			AddBlockerTall(-1050f, -450f, 50f, 100f, false);
			AddBlockerCircle(-650f, -550, 50, false);
			AddBlockerCircle(-250f, 650, 50, false);
			AddBlockerCircle(550f, 450, 50, false);
			AddBlockerCircle(-1150f, -250, 50, false);
			AddBlockerCircle(-1050f, 250, 50, false);
			AddBlockerWide(150f, -850f, 100f, 50, false);
			AddBlockerCircle(50f, -850, 50, false);
			AddBlockerCircle(250f, -850, 50, false);
			AddBlockerCircle(50f, -450, 50, false);
			AddBlockerTall(50f, -800f, 50f, 50f, false);
			AddBlockerCircle(-50f, 850, 50, false);
			AddBlockerCircle(50f, 750, 50, false);
			AddBlockerCircle(-650f, -750, 50, false);
			AddBlockerCircle(-750f, -850, 50, false);
			AddBlockerCircle(850f, -650, 50, false);
			AddBlockerCircle(850f, -850, 50, false);
			AddBlockerCircle(550f, -850, 50, false);
			AddBlockerTall(850f, -750f, 50f, 100f, false);
			AddBlockerWide(700f, -850f, 150f, 50, false);
			AddBlockerWide(1300f, 150f, 150f, 50, false);
			AddBlockerCircle(1150f, 150, 50, false);
			AddBlockerCircle(1150f, 350, 50, false);
			AddBlockerTall(1150f, 250f, 50f, 100f, false);
			AddBlockerCircle(650f, -50, 50, false);
			AddBlockerCircle(-1150f, -50, 50, false);
			AddBlockerCircle(-1250f, -150, 50, false);
			AddBlockerTall(50f, -500f, 50f, 50f, false);
			AddBlockerCircle(-1150f, -850, 50, false);
			AddBlockerTall(-1150f, -950f, 50f, 100f, false);
			AddBlockerCircle(-950f, -850, 50, false);
			AddBlockerWide(-1050f, -850f, 100f, 50, false);
			AddBlockerCircle(-1250f, -750, 50, false);
			// Unlike Level13, many corners here sit inside the field, as at (-550,-250) or
			// (50,-50), and not only on the x ±1350 and y ±950 edge.
			AddBlockerCornerUL(-950f, -450, 50, false);
			AddBlockerCornerUL(-1050f, -950, 50, false);
			AddBlockerCornerUR(-1250f, -950, 50, false);
			AddBlockerCornerLR(-550f, -250, 50, false);
			AddBlockerCornerUL(150f, -750, 50, false);
			AddBlockerCornerUR(750f, -750, 50, false);
			AddBlockerCornerLL(450f, -450, 50, false);
			AddBlockerCornerLR(1050f, -250, 50, false);
			AddBlockerCornerUL(1250f, 250, 50, false);
			AddBlockerCornerUR(1350f, 250, 50, false);
			AddBlockerCornerLR(1350f, 50, 50, false);
			AddBlockerCornerUR(1050f, 750, 50, false);
			AddBlockerCornerLR(1050f, 950, 50, false);
			AddBlockerCornerLL(1250f, 950, 50, false);
			AddBlockerCornerLL(750f, 950, 50, false);
			AddBlockerCornerLR(550f, 950, 50, false);
			AddBlockerCornerUR(550f, 850, 50, false);
			AddBlockerCornerLL(-850f, 650, 50, false);
			AddBlockerCornerUR(-1250f, 450, 50, false);
			AddBlockerCornerLR(-450f, 250, 50, false);
			AddBlockerCornerLL(-250f, 250, 50, false);
			AddBlockerCornerUR(50, -50, 50, false);
			AddBlockerCornerUR(450, 150, 50, false);
			AddBlockerCornerUR(750, 450, 50, false);
			AddBlockerCircle(50f, -550, 50, false);
			AddBlockerCircle(50f, -750, 50, false);
			AddBlockerCornerUL(-1350f, 450, 50, false);
			AddBlockerCornerLL(-1350f, 250, 50, false);
			AddBlockerCornerLL(-1050f, -950, 50, false);
			AddBlockerCircle(-950f, 350, 50, false);
			AddBlockerCircle(-850f, 450, 50, false);
			AddBlockerCircle(350f, -750, 50, false);
			AddBlockerCircle(450f, -650, 50, false);

			// Column x 50 holds circles at y -450, -550, -750 and -850, and 50-by-50 Tall pieces
			// at -500 and -800. The FakeTall at -650 fills the gap between the circles at -550 and
			// -750.
			AddBlockerFakeTall(50f, -650f, 50f, 100f);



			// The enemy integer here is 2, 4 or 6. Every MINE gets 4, where Level13 gave mines 0,
			// and every BULK gets 2.
			AddEnemy(-1100f, 900f, 4, EnemyType.CHASER, false);
			AddEnemy(400f, -100f, 2, EnemyType.CHASER, false);
			AddEnemy(1300f, 0f, 6, EnemyType.LEAPER, false);
			AddEnemy(1300f, -900f, 4, EnemyType.LEAPER, false);
			// Mines in pairs at x 1250 and 1350, on rows -650 and -250, east of Tall(1150,-450).
			AddEnemy(1250f, -650f, 4, EnemyType.MINE, false);
			AddEnemy(1350f, -650f, 4, EnemyType.MINE, false);
			AddEnemy(1250f, -250f, 4, EnemyType.MINE, false);
			AddEnemy(1350f, -250f, 4, EnemyType.MINE, false);
			AddEnemy(-350f, -650f, 4, EnemyType.MINE, false);
			// These mines form a rectangle with corners (-550,-450) and (-950,-250).
			AddEnemy(-550f, -450f, 4, EnemyType.MINE, false);
			AddEnemy(-950f, -450f, 4, EnemyType.MINE, false);
			AddEnemy(-950f, -250f, 4, EnemyType.MINE, false);
			AddEnemy(-550f, -250f, 4, EnemyType.MINE, false);
			// Four mines form a square with corners (450,-450) and (750,-750). Its centre,
			// (600,-600), is where a PULSAR is added below.
			AddEnemy(750f, -750f, 4, EnemyType.MINE, false);
			AddEnemy(750f, -450f, 4, EnemyType.MINE, false);
			AddEnemy(450f, -450f, 4, EnemyType.MINE, false);
			AddEnemy(450f, -750f, 4, EnemyType.MINE, false);
			AddEnemy(-450f, -850f, 4, EnemyType.LEAPER, false);
			AddEnemy(-1300f, 700f, 4, EnemyType.CHASER, false);
			AddEnemy(-950f, 450f, 4, EnemyType.LEAPER, false);
			AddEnemy(-1050f, 350f, 4, EnemyType.LEAPER, false);
			AddEnemy(400f, 900f, 6, EnemyType.LEAPER, false);
			AddEnemy(50f, 350f, 4, EnemyType.MINE, false);
			AddEnemy(150f, 250f, 4, EnemyType.MINE, false);
			AddEnemy(350f, 650f, 4, EnemyType.MINE, false);
			AddEnemy(450f, 550f, 4, EnemyType.MINE, false);
			AddEnemy(-1250f, -650f, 2, EnemyType.BULK, false);
			AddEnemy(-1050f, -50f, 2, EnemyType.BULK, false);
			AddEnemy(-250f, -150f, 2, EnemyType.BULK, false);
			AddEnemy(550f, -950f, 2, EnemyType.BULK, false);
			AddEnemy(-700f, 600f, 2, EnemyType.BULK, false);
			AddEnemy(400f, 200f, 2, EnemyType.BULK, false);
			AddEnemy(700f, 500f, 2, EnemyType.BULK, false);
			AddEnemy(-150f, -50f, 4, EnemyType.MINE, false);
			AddEnemy(200f, -700f, 2, EnemyType.BULK, false);

			// The four PULSARs are the only enemies in this level that pass true as the last
			// argument.
			AddEnemy(250f, 450f, 4, EnemyType.PULSAR, true);
			AddEnemy(600f, -600f, 4, EnemyType.PULSAR, true);
			AddEnemy(-1000f, -700f, 4, EnemyType.PULSAR, true);
			AddEnemy(-1300f, -400f, 4, EnemyType.PULSAR, true);

			// The EXIT at (-1300,500) is on the far -x side from the player start at (1250,850).
			AddItem(-1300f, 500f, ItemType.EXIT, false);

			PlayerStart(1250f, 850f, 0);

			// An UPGRADE_STATION stands at (1300,300), and a 2-by-2 block of GOLD_MED sits at x
			// 900/1000, y 800/900, near the start.
			AddItem(1300f, 300f, ItemType.UPGRADE_STATION, false);
			AddItem(1000f, 800f, ItemType.GOLD_MED, false);
			AddItem(1000f, 900f, ItemType.GOLD_MED, false);
			AddItem(900f, 900f, ItemType.GOLD_MED, false);
			AddItem(900f, 800f, ItemType.GOLD_MED, false);
			AddItem(-850f, 650f, ItemType.HEALTH, false);
			// Six items pass true (two HEALTH and four AMMO_DRONE). Unlike Level13's single run,
			// they are interleaved with items that pass false.
			AddItem(-850f, 550f, ItemType.HEALTH, true);
			AddItem(1000f, -300f, ItemType.HEALTH, false);
			AddItem(-350f, 50f, ItemType.HEALTH, false);
			AddItem(650f, 200f, ItemType.AMMO_DRONE, false);
			AddItem(700f, 250f, ItemType.AMMO_DRONE, false);
			AddItem(250f, -50f, ItemType.GOLD_MED, false);
			AddItem(250f, -150f, ItemType.GOLD_MED, false);
			AddItem(700f, 150f, ItemType.AMMO_DRONE, true);
			AddItem(750f, 200f, ItemType.AMMO_DRONE, true);
			AddItem(-1300f, -900f, ItemType.AMMO_BOMB, false);
			AddItem(-950f, -950f, ItemType.AMMO_DRONE, true);
			AddItem(-1050f, -950f, ItemType.AMMO_DRONE, false);
			AddItem(500f, 900f, ItemType.GOLD_LARGE, false);
			AddItem(250f, 50f, ItemType.GOLD_MED, false);
			AddItem(750f, -950f, ItemType.GOLD_MED, false);
			AddItem(650f, -950f, ItemType.GOLD_MED, false);
			AddItem(-50f, 550f, ItemType.GOLD_MED, false);
			AddItem(-150f, 450f, ItemType.GOLD_MED, false);
			AddItem(-750f, -450f, ItemType.GOLD_MED, false);
			AddItem(-750f, -350f, ItemType.GOLD_MED, false);
			AddItem(-150f, -750f, ItemType.HEALTH, false);
			AddItem(-1150f, -150f, ItemType.GOLD_MED, false);
			AddItem(-750f, -750f, ItemType.HEALTH, true);
			// Three GOLD_MED items form a row at y 250 from x -1350 to -1150, beside the corners
			// at (-1350,250) and (-1250,450).
			AddItem(-1350f, 250f, ItemType.GOLD_MED, false);
			AddItem(-1150f, 250f, ItemType.GOLD_MED, false);
			AddItem(-1250f, 250f, ItemType.GOLD_MED, false);
			AddItem(350f, -650f, ItemType.GOLD_MED, false);
			AddItem(-750f, -250f, ItemType.GOLD_MED, false);
			// Two diagonally adjacent AMMO_DRONE items; only the one at (-950,250) passes true.
			AddItem(-850f, 350f, ItemType.AMMO_DRONE, false);
			AddItem(-950f, 250f, ItemType.AMMO_DRONE, true);
			AddItem(-50f, -250f, ItemType.GOLD_MED, false);
		}

	}
}
