/*
 * Builds two level layouts as fixed sequences of placement calls on the shared SpawnManager state,
 * with every position and size written as a literal. Each level calls SetLevelSize first. Level46
 * then adds its triggers, and both levels go on to place blockers, then the player start, then
 * items. The first two arguments of every placement stay within ±1000, matching the first two
 * values given to SetLevelSize. The third SetLevelSize value is 50 in Level45 and 100 in Level46,
 * and it equals the size passed to every circle and corner blocker in that level, so each level
 * sits on its own grid pitch.
 */
using UnityEngine; 

namespace Ralvelia
{
	public partial class SpawnManager
	{
		/// <summary>
		/// Every coordinate here is a multiple of 50. Circle and corner blockers sit on odd
		/// multiples of 50, such as -950, -350 or 650, so they line up with the size-50 pitch set
		/// below.
		/// </summary>
		public void Level45()
		{
			// Super Mega Maze

			// Level Size
			SetLevelSize(1000, 1000, 50);
			
			AddBlockerTall(-250, -50, 50, 300);
			AddBlockerCircle(-250, -350, 50);
			AddBlockerTall(-250, -600, 50, 50);

			AddBlockerCornerUL(-550, 250, 50);
			AddBlockerTall(-650, -250, 50, 500);
			
			AddBlockerCircle(-250, 250, 50);
			AddBlockerCircle(250, 150, 50);
			AddBlockerCircle(-350, -250, 50);
			AddBlockerCircle(-250, -550, 50);
			
			AddBlockerTall(-650, 550, 50, 100);
			AddBlockerTall(-250, 550, 50, 100);
			AddBlockerTall(150, 350, 50, 300);
			AddBlockerTall(550, 550, 50, 100);
			AddBlockerCircle(650, -650, 50);
			
			AddBlockerWide(-50, 150, 300, 50);
			AddBlockerWide(100, -250, 450, 50);
			AddBlockerCircle(-750, -650, 50);
			AddBlockerTall(150, -250, 50, 100);
			AddBlockerCircle(-950, -650, 50);
			AddBlockerTall(550, -50, 50, 300);
			AddBlockerCircle(-650, -750, 50);
			AddBlockerTall(550, -800, 50, 250);
			AddBlockerWide(150, -650, 100, 50);
			AddBlockerCircle(-650, -950, 50);
			AddBlockerWide(-450, -650, 300, 50);
			AddBlockerWide(550, -650, 100, 50);
			AddBlockerWide(-800, -250, 250, 50);
			AddBlockerWide(-650, 150, 100, 50);
			AddBlockerWide(-650, 550, 400, 50);
			AddBlockerWide(200, 550, 50, 50);
			AddBlockerWide(700, 550, 250, 50);
			AddBlockerWide(550, 150, 100, 50);
			// These two calls mirror each other by swapping their argument pairs: position (975,
			// 0) becomes (0, 975), and sizes 75 by 1025 become 1025 by 75.
			AddBlockerTall(975, 0, 75, 1025);
			AddBlockerWide(0, 975, 1025, 75);
			AddBlockerCornerLL(-950, 850, 50);
			AddBlockerCornerLR(850, 850, 50);
			AddBlockerCornerUR(850, -950, 50);
			AddBlockerTall(150, -800, 50, 250);
			AddBlockerTall(-650, -1000, 50, 50);
			AddBlockerWide(-1000, -650, 50, 50);
			AddBlockerCircle(-150, -650, 50);
			AddBlockerWide(-1000, 150, 50, 50);
			AddBlockerCircle(50, -650, 50);
			AddBlockerTall(-650, 900, 50, 50);
			AddBlockerTall(-250, 900, 50, 50);
			AddBlockerTall(150, 900, 50, 50);
			AddBlockerTall(550, 900, 50, 50);
			AddBlockerCircle(150, -350, 50);
			AddBlockerWide(900, 150, 50, 50);
			AddBlockerWide(900, -650, 50, 50);
			// The corner calls use a lattice with a 400-unit step. UL and LL corners take x from
			// {-950, -550, -150, 250, 650}, while UR and LR corners take x from {-750, -350, 50,
			// 450, 850}. UL and UR corners take y from {-950, -550, -150, 250, 650}, while LL and
			// LR corners take y from {-750, -350, 50, 450, 850}. So a named corner is always 200
			// units from its horizontal or vertical partner, for example UR at (-750, -950) and UL
			// at (-950, -950).
			AddBlockerCornerUR(-750, -950, 50);
			AddBlockerCornerUR(50, -950, 50);
			AddBlockerCornerUR(450, -950, 50);
			AddBlockerCornerUR(850, -550, 50);
			AddBlockerCornerUR(850, 250, 50);
			AddBlockerCornerUR(850, 650, 50);
			AddBlockerCornerUR(450, 650, 50);
			AddBlockerCornerUR(450, 250, 50);
			AddBlockerCornerUR(450, -150, 50);
			AddBlockerCornerUR(450, -550, 50);
			AddBlockerCornerUR(50, -550, 50);
			AddBlockerCornerUR(50, -150, 50);
			AddBlockerCornerUR(50, 250, 50);
			AddBlockerCornerUR(-350, 650, 50);
			AddBlockerCornerUR(-350, 250, 50);
			AddBlockerCornerUR(-350, -150, 50);
			AddBlockerCornerUR(-350, -550, 50);
			AddBlockerCornerUR(-750, -550, 50);
			AddBlockerCornerUR(-750, -150, 50);
			AddBlockerCornerUR(-750, 250, 50);
			AddBlockerCornerUR(-750, 650, 50);
			AddBlockerCornerUL(-950, 650, 50);
			AddBlockerCornerUL(-950, 250, 50);
			AddBlockerCornerUL(-950, -150, 50);
			AddBlockerCornerUL(-950, -550, 50);
			AddBlockerCornerUL(-550, -550, 50);
			AddBlockerCornerUL(-150, -550, 50);
			AddBlockerCornerUL(250, -550, 50);
			AddBlockerCornerUL(650, -550, 50);
			AddBlockerCornerUL(650, 250, 50);
			AddBlockerCornerUL(650, 650, 50);
			AddBlockerCornerUL(250, 650, 50);
			AddBlockerCornerUL(-550, 650, 50);
			AddBlockerCornerUL(-550, -950, 50);
			AddBlockerCornerUL(250, -950, 50);
			AddBlockerCornerUL(650, -950, 50);
			AddBlockerCornerLL(250, -750, 50);
			AddBlockerCornerLL(650, -750, 50);
			AddBlockerCornerLL(-550, -750, 50);
			AddBlockerCornerLL(-950, -750, 50);
			AddBlockerCornerLL(-950, -350, 50);
			AddBlockerCornerLL(-550, -350, 50);
			AddBlockerCornerLL(-150, -350, 50);
			AddBlockerCornerLL(250, -350, 50);
			AddBlockerCornerLL(650, 50, 50);
			AddBlockerCornerLL(250, 50, 50);
			AddBlockerCornerLL(-150, 50, 50);
			AddBlockerCornerLL(-550, 50, 50);
			AddBlockerCornerLL(-950, 50, 50);
			AddBlockerCornerLL(-950, 450, 50);
			AddBlockerCornerLL(-550, 450, 50);
			AddBlockerCornerLL(250, 450, 50);
			AddBlockerCornerLL(650, 450, 50);
			AddBlockerCornerLL(650, 850, 50);
			AddBlockerCornerLL(250, 850, 50);
			AddBlockerCornerLL(-150, 850, 50);
			AddBlockerCornerLL(-550, 850, 50);
			AddBlockerCornerUL(-150, -150, 50);
			AddBlockerCornerUL(250, -150, 50);
			AddBlockerCornerUL(-550, -150, 50);
			AddBlockerCornerLR(-750, 850, 50);
			AddBlockerCornerLR(-350, 850, 50);
			AddBlockerCornerLR(50, 850, 50);
			AddBlockerCornerLR(450, 850, 50);
			AddBlockerCornerLR(850, 450, 50);
			AddBlockerCornerLR(450, 450, 50);
			AddBlockerCornerLR(-350, 450, 50);
			AddBlockerCornerLR(-750, 450, 50);
			AddBlockerCornerLR(-750, 50, 50);
			AddBlockerCornerLR(-350, 50, 50);
			AddBlockerCornerLR(50, 50, 50);
			AddBlockerCornerLR(450, 50, 50);
			AddBlockerCornerLR(850, 50, 50);
			AddBlockerCornerLR(450, -350, 50);
			AddBlockerCornerLR(50, -350, 50);
			AddBlockerCornerLR(-350, -350, 50);
			AddBlockerCornerLR(-750, -350, 50);
			AddBlockerCornerLR(-750, -750, 50);
			AddBlockerCornerLR(50, -750, 50);
			AddBlockerCornerLR(450, -750, 50);
			AddBlockerCornerLR(850, -750, 50);
			AddBlockerCornerUL(-150, 250, 50);
			AddBlockerCornerUL(250, 250, 50);

			// The circles added from here on follow the same odd-multiple-of-50 placement as the
			// corners, so moving one by 50 shifts it onto a wall line.
			AddBlockerCircle(150, -550, 50);
			AddBlockerCircle(550, -550, 50);

			AddBlockerCircle(550, -350, 50);
			AddBlockerCircle(450, 150, 50);
			AddBlockerCircle(650, 150, 50);
			AddBlockerCircle(850, 150, 50);
			
			AddBlockerCircle(850, -650, 50);
			AddBlockerCircle(450, -650, 50);
			AddBlockerCircle(250, -650, 50);
			AddBlockerCircle(-550, -250, 50);
			AddBlockerCircle(150, -150, 50);
			AddBlockerCircle(150, 50, 50);

			AddBlockerCircle(250, 550, 50);
			AddBlockerCircle(450, 550, 50);
			AddBlockerCircle(550, 450, 50);
			AddBlockerCircle(550, 250, 50);
			AddBlockerCircle(550, 850, 50);
			AddBlockerCircle(550, 650, 50);
			AddBlockerCircle(150, 650, 50);
			AddBlockerCircle(150, 850, 50);
			AddBlockerCircle(-250, 650, 50);
			AddBlockerCircle(-250, 850, 50);
			AddBlockerCircle(-250, 450, 50);
			AddBlockerCircle(-650, 450, 50);
			AddBlockerCircle(-650, 650, 50);
			AddBlockerCircle(-650, 850, 50);

			AddBlockerCircle(-750, 150, 50);
			AddBlockerCircle(-950, 150, 50);
			AddBlockerCircle(-550, 150, 50);
			AddBlockerCircle(-650, 250, 50);
			AddBlockerCircle(-350, 150, 50);

			// The fake blockers use only wall lines that solid blockers already use. The FakeTall
			// x values come from {-650, -250, 150, 550}, the same x values as the solid Tall
			// walls. The FakeWide y values come from {-650, -250, 150, 550}, the same y values as
			// the solid Wide walls. Every fake here measures 50 by 100 or 100 by 50.
			AddBlockerFakeTall(-650, 350, 50, 100);
			AddBlockerFakeTall(-250, 350, 50, 100);
			AddBlockerFakeTall(150, 750, 50, 100);
			AddBlockerFakeTall(-250, 750, 50, 100);
			AddBlockerFakeTall(-650, 750, 50, 100);
			AddBlockerFakeTall(550, 750, 50, 100);
			AddBlockerFakeTall(550, 350, 50, 100);
			AddBlockerFakeWide(750, 150, 100, 50);
			AddBlockerFakeTall(150, -50, 50, 100);
			AddBlockerFakeWide(-450, 150, 100, 50);
			AddBlockerFakeWide(-450, -250, 100, 50);
			AddBlockerFakeTall(-250, -450, 50, 100);
			AddBlockerFakeTall(150, -450, 50, 100);
			AddBlockerFakeTall(550, -450, 50, 100);
			AddBlockerFakeWide(-850, -650, 100, 50);
			AddBlockerFakeTall(-650, -850, 50, 100);
			AddBlockerFakeWide(350, -650, 100, 50);
			AddBlockerFakeWide(750, -650, 100, 50);
			AddBlockerFakeWide(-50, -650, 100, 50);
			AddBlockerFakeWide(-850, 150, 100, 50);
			AddBlockerFakeWide(350, 550, 100, 50);
			AddBlockerFakeWide(350, 150, 100, 50);

			// The player start is set after all blockers and before any item. Its third argument,
			// 6, matches the one in Level46.
			PlayerStart(700, 700, 6);

			// Most item coordinates come from {-850, -450, -50, 350, 750}, each halfway between a
			// pair of corner lattice columns. For example, -850 lies midway between -950 and -750,
			// and 350 lies midway between 250 and 450.
			AddItem(-850, -50, ItemType.AMMO_BOMB);
			AddItem(-850, 750, ItemType.GOLD_LARGE);
			AddItem(-850, -850, ItemType.GOLD_LARGE);
			AddItem(750, -850, ItemType.GOLD_LARGE);
			AddItem(-50, -50, ItemType.GOLD_LARGE);
			AddItem(-450, -50, ItemType.GOLD_LARGE);
			AddItem(-450, -450, ItemType.GOLD_MED);
			AddItem(-850, -450, ItemType.GOLD_MED);
			AddItem(-50, -450, ItemType.GOLD_MED);
			AddItem(-450, 350, ItemType.GOLD_MED);
			AddItem(-850, 350, ItemType.GOLD_MED);
			AddItem(350, 350, ItemType.GOLD_MED);
			AddItem(350, -50, ItemType.GOLD_MED);
			AddItem(750, 350, ItemType.GOLD_MED);
			AddItem(350, 750, ItemType.UPGRADE_STATION);
			AddItem(350, -450, ItemType.GOLD_MED);
			AddItem(350, -850, ItemType.GOLD_MED);
			AddItem(-450, 750, ItemType.GOLD_MED);
			AddItem(-50, 550, ItemType.GOLD_MED);

			// Drones come in three straight runs of five cells at a 100-unit step, with a GOLD_MED
			// in the middle cell of each run. The column x = 750 covers y from -450 to -50 with
			// gold at -250. The column x = -50 covers y from 350 to 750 with gold at 550. The row
			// y = -850 covers x from -450 to -50 with gold at -250.
			AddItem(750, -250, ItemType.GOLD_MED);
			AddItem(750, -350, ItemType.AMMO_DRONE);
			AddItem(750, -450, ItemType.AMMO_DRONE);
			AddItem(750, -150, ItemType.AMMO_DRONE);
			AddItem(750, -50, ItemType.AMMO_DRONE);
			AddItem(-50, 450, ItemType.AMMO_DRONE);
			AddItem(-50, 350, ItemType.AMMO_DRONE);
			AddItem(-250, -850, ItemType.GOLD_MED);
			AddItem(-50, 650, ItemType.AMMO_DRONE);
			AddItem(-50, 750, ItemType.AMMO_DRONE);

			AddItem(-150, -850, ItemType.AMMO_DRONE);
			AddItem(-50, -850, ItemType.AMMO_DRONE);
			AddItem(-350, -850, ItemType.AMMO_DRONE);
			AddItem(-450, -850, ItemType.AMMO_DRONE);
		}
		
		/// <summary>
		/// This layout uses a 100-unit pitch. Unlike Level45, its placements mix multiples of 100
		/// with odd multiples of 50, and a few blocker calls pass an extra true argument.
		/// </summary>
		public void Level46()
		{
			// Level Size
			SetLevelSize(1000, 1000, 100);
			
			// The triggers are placed before any blocker. The second one, at (250, -550), sits
			// between the corners added at (200, -600) and (300, -600), which are also the
			// positions of the two GOLD_LARGE items placed later.
			AddTrigger(0, 25, 200, 250);
			AddTrigger(250, -550, 125, 200);
			
			// Breakables keep a fixed split. The size-100 breakables all sit on multiples of 100,
			// such as (-900, 100), and the size-50 breakables all sit on odd multiples of 50, such
			// as (-150, -750).
			AddBlockerBreakable(-150, -750, 50);
			AddBlockerBreakable(350, -350, 50);
			AddBlockerBreakable(-650, -150, 50);
			AddBlockerBreakable(-950, -50, 50);
			
			AddBlockerBreakable(-900, 100, 100);
			AddBlockerBreakable(-700, 200, 100);
			AddBlockerBreakable(-500, 300, 100);
			AddBlockerBreakable(-450, 450, 50);
			
			AddBlockerBreakable(400, 300, 100);
			AddBlockerBreakable(600, 100, 100);
			AddBlockerBreakable(700, 700, 100);
			AddBlockerBreakable(200, -400, 100);
			
			AddBlockerBreakable(350, -450, 50);
			AddBlockerBreakable(-550, 450, 50);
			AddBlockerBreakable(650, -750, 50);
			AddBlockerBreakable(-300, -600, 100);
			AddBlockerBreakable(-700, -700, 100);
			AddBlockerBreakable(400, 100, 100);
			AddBlockerBreakable(-750, 50, 50);
			AddBlockerBreakable(-850, 250, 50);
			AddBlockerBreakable(-850, 550, 50);
			AddBlockerBreakable(-750, 550, 50);
			AddBlockerBreakable(-650, 550, 50);
			AddBlockerBreakable(-350, 350, 50);
			AddBlockerBreakable(-50, 350, 50);
			AddBlockerBreakable(250, 350, 50);
			AddBlockerBreakable(150, 350, 50);
			AddBlockerBreakable(100, 700, 100);
			AddBlockerBreakable(-150, 750, 50);
			AddBlockerBreakable(-50, 650, 50);
			AddBlockerBreakable(-50, 750, 50);
			AddBlockerBreakable(850, 650, 50);
			AddBlockerBreakable(950, 550, 50);
			AddBlockerBreakable(950, 350, 50);
			AddBlockerBreakable(850, 350, 50);
			AddBlockerBreakable(950, 150, 50);
			AddBlockerBreakable(850, 50, 50);
			AddBlockerBreakable(650, 250, 50);
			AddBlockerBreakable(650, 350, 50);
			AddBlockerBreakable(550, 350, 50);
			AddBlockerBreakable(850, 750, 50);
			AddBlockerBreakable(350, -150, 50);
			AddBlockerBreakable(750, -250, 50);
			AddBlockerBreakable(-900, 700, 100);
			AddBlockerBreakable(750, -550, 50);
			AddBlockerBreakable(750, -650, 50);
			AddBlockerBreakable(650, -950, 50);
			AddBlockerBreakable(450, -950, 50);
			AddBlockerBreakable(250, -950, 50);
			AddBlockerBreakable(150, -950, 50);
			AddBlockerBreakable(-150, -650, 50);
			AddBlockerBreakable(-350, -450, 50);
			AddBlockerBreakable(-200, -400, 100);
			AddBlockerBreakable(-350, -350, 50);
			AddBlockerBreakable(-350, -150, 50);
			AddBlockerBreakable(-350, 150, 50);
			AddBlockerBreakable(-350, 50, 50);
			AddBlockerBreakable(-450, -650, 50);
			AddBlockerBreakable(-650, -850, 50);
			AddBlockerBreakable(-550, -950, 50);
			AddBlockerBreakable(-750, -950, 50);
			AddBlockerBreakable(-350, -850, 50);
			
			AddBlockerCircle(-700, 700, 100);
			AddBlockerCircle(-700, 400, 100);
			AddBlockerTall(-700, 875, 100, 175);
			AddBlockerCircle(-200, 200, 100);
			AddBlockerCircle(200, 200, 100);
			AddBlockerCircle(200, -200, 100);
			AddBlockerCircle(-200, -200, 100);
			
			// The tall walls at x = ±200 take the trailing true, but the wide walls at y = ±200
			// between them do not. Together with the circles at (±200, ±200), they ring the
			// origin.
			AddBlockerTall(-200, 0, 100, 200, true);
			AddBlockerWide(0, -200, 200, 100);
			AddBlockerTall(200, 0, 100, 200, true);
			AddBlockerWide(0, 200, 200, 100);
			
			AddBlockerCornerLL(-500, 900, 100);
			AddBlockerCornerLR(-900, 900, 100);
			
			// All four corner orientations share the origin and each passes true. The GOLD_LARGE
			// placed later at (0, 0) lands on this same point.
			AddBlockerCornerLL(0, 0, 100, true);
			AddBlockerCornerUL(0, 0, 100, true);
			AddBlockerCornerUR(0, 0, 100, true);
			AddBlockerCornerLR(0, 0, 100, true);
			
			// This flagged group forms a second cluster above the origin: a wide blocker at (0,
			// 500) and two corners at (±100, 700), mirrored about x = 0.
			AddBlockerWide(0, 500, 300, 100, true);
			AddBlockerCornerUL(-100, 700, 100, true);
			AddBlockerCornerUR(100, 700, 100, true);
			
			AddBlockerCircle(-300, 500, 100);
			AddBlockerCircle(300, 500, 100);
			
			// These tall blockers form a pair mirrored about x = 0, at x = -300 and x = 300, each
			// with sizes 100 by 275 and centred at y = 775.
			AddBlockerTall(-300, 775, 100, 275);
			AddBlockerTall(300, 775, 100, 275);
			
			AddBlockerCornerLR(-500, 900, 100);
			AddBlockerCornerLR(100, 900, 100);
			AddBlockerCornerLL(-100, 900, 100);
			AddBlockerCornerLL(500, 900, 100);
			AddBlockerCornerLR(500, 900, 100);
			AddBlockerWide(550, 500, 250, 100);
			AddBlockerCircle(800, 500, 100);
			
			AddBlockerCircle(700, 900, 100);
			AddBlockerCornerUL(500, 700, 100);
			
			// These two calls mirror each other the same way as the pair in Level45: (700, 975)
			// with 100 by 75 here, and (975, -700) with 75 by 100 further down.
			AddBlockerTall(700, 975, 100, 75);
			AddBlockerCornerLL(900, 900, 100);
			
			AddBlockerCircle(-500, 100, 100);
			AddBlockerTall(-500, -200, 100, 300);
			AddBlockerCircle(-500, -500, 100);
			AddBlockerWide(-775, -500, 275, 100);
			AddBlockerCircle(-500, -800, 100);
			AddBlockerCircle(0, -800, 100);
			AddBlockerTall(0, -525, 100, 275);
			AddBlockerCornerLR(-200, -400, 100);
			AddBlockerCornerUL(-900, -300, 100);
			AddBlockerCornerLL(-900, -700, 100);
			AddBlockerCornerUR(-700, -300, 100);
			// The three laser circles, at (900, -900), (900, 900) and (-900, 900), each share
			// their exact position with an AMMO_BOMB item placed later.
			AddBlockerLaserCircle(900, -900, 100);
			AddBlockerLaserCircle(900, 900, 100);
			
			AddBlockerCircle(900, -700, 100);
			AddBlockerCornerUR(900, -500, 100);
			AddBlockerCornerLR(900, -900, 100);
			AddBlockerWide(975, -700, 75, 100);
			AddBlockerCornerLL(200, -400, 100);
			AddBlockerCircle(500, -800, 100);
			AddBlockerWide(250, -800, 250, 100);
			AddBlockerTall(500, -200, 100, 100);
			AddBlockerCornerUL(200, -600, 100);
			AddBlockerCornerUR(300, -600, 100);
			AddBlockerCircle(500, -100, 100);
			
			AddBlockerCircle(800, 200, 100);
			AddBlockerWide(775, -100, 275, 100);
			AddBlockerCornerLR(900, -300, 100);
			AddBlockerCornerUR(900, 100, 100);
			AddBlockerCircle(-800, -100, 100);
			AddBlockerLaserCircle(-900, 900, 100);
			AddBlockerCircle(500, -300, 100);
			AddBlockerCircle(500, -600, 100);
			AddBlockerTall(500, -700, 100, 100);
			
			AddBlockerCornerLL(700, -300, 100);
			// This is the only fake blocker in the level. It sits at y = -450, midway between the
			// circles at (500, -300) and (500, -600).
			AddBlockerFakeTall(500, -450, 100, 150);

			// The player start at (850, -350) is set only after every blocker has been added.
			PlayerStart(850, -350, 6);
			
			// The bomb, gold and upgrade items in this block share points with nearby corner
			// blockers, such as the corners at (±100, 900) and (±500, 900).
			AddItem(0, 900, ItemType.AMMO_BOMB);
			AddItem(100, 900, ItemType.GOLD_LARGE);
			AddItem(-100, 900, ItemType.GOLD_LARGE);
			AddItem(-500, 900, ItemType.GOLD_MED);
			AddItem(-500, 800, ItemType.GOLD_MED);
			AddItem(500, 800, ItemType.GOLD_MED);
			AddItem(500, 900, ItemType.GOLD_MED);
			AddItem(500, 700, ItemType.GOLD_MED);
			AddItem(-500, 700, ItemType.GOLD_MED);
			
			AddItem(0, -950, ItemType.GOLD_MED);
			
			AddItem(0, 0, ItemType.GOLD_LARGE);
			
			// These bombs and the one at (-900, 900) match the laser circle positions one to one.
			AddItem(900, 900, ItemType.AMMO_BOMB);
			AddItem(900, -900, ItemType.AMMO_BOMB);
			AddItem(300, -600, ItemType.GOLD_LARGE);
			
			// Drones in this cluster zigzag: x alternates between -900 and -950 while y falls by
			// 50 per item, from -700 to -900. The first item shares its point with the LL corner
			// at (-900, -700).
			AddItem(-900, -700, ItemType.AMMO_DRONE);
			AddItem(-950, -750, ItemType.AMMO_DRONE);
			AddItem(-900, -800, ItemType.AMMO_DRONE);
			AddItem(-950, -850, ItemType.AMMO_DRONE);
			AddItem(-900, -900, ItemType.AMMO_DRONE);
			
			// This second zigzag alternates y between -300 and -350 while x rises by 50 per item,
			// from -900 to -700. Its two ends match the UL corner at (-900, -300) and the UR
			// corner at (-700, -300).
			AddItem(-900, -300, ItemType.AMMO_DRONE);
			AddItem(-850, -350, ItemType.AMMO_DRONE);
			AddItem(-800, -300, ItemType.AMMO_DRONE);
			AddItem(-750, -350, ItemType.AMMO_DRONE);
			AddItem(-700, -300, ItemType.AMMO_DRONE);
			
			AddItem(200, -600, ItemType.GOLD_LARGE);
			
			// The upgrade station shares its point with the UR corner placed at (900, -500).
			AddItem(900, -500, ItemType.UPGRADE_STATION);
			
			AddItem(-900, 900, ItemType.AMMO_BOMB);

			AddItem(-900, 450, ItemType.GOLD_MED);
			AddItem(-900, 350, ItemType.GOLD_MED);
		}
	}
}
