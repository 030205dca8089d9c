/*
 * Lays out one level by calling the SpawnManager's placement helpers with fixed literals, in this
 * order: the level size, breakable blockers, solid circle, tall, wide and corner blockers, one
 * fake wide blocker, the player start and then the items. The method keeps no state of its own,
 * and every value is passed straight to helpers declared elsewhere in the partial class. Most
 * positions sit on a 100-unit grid offset by 50 (±50, ±150 and so on up to ±750), so 50-sized
 * pieces line up cell by cell.
 */
using UnityEngine;

namespace Ralvelia
{
	public partial class SpawnManager
	{
		/// <summary>
		/// Takes no arguments and returns nothing, so changing this layout means editing the
		/// literal positions, sizes and item types in these calls directly.
		/// </summary>
		public void Level43 ()
		{
			// The first two arguments are both 800 and the third is 50; every x and y passed later
			// in this method stays between -775 and 775.
			SetLevelSize (800.0f, 800.0f, 50.0f);
			// Nineteen breakable blockers, each with size 50, all placed before any solid blocker;
			// several form mirrored pairs, such as (-450,-750) with (450,-750) and (-450,750) with
			// (450,750).
			AddBlockerBreakable (450, 450, 50);
			AddBlockerBreakable (-150, -350, 50);
			AddBlockerBreakable (-550, -150, 50);
			AddBlockerBreakable (-350, -350, 50);
			AddBlockerBreakable (-550, 350, 50);
			AddBlockerBreakable (-150, -550, 50);
			AddBlockerBreakable (150, -550, 50);
			AddBlockerBreakable (150, -350, 50);
			AddBlockerBreakable (350, 350, 50);
			AddBlockerBreakable (350, -550, 50);
			AddBlockerBreakable (-350, 550, 50);
			AddBlockerBreakable (350, 550, 50);
			AddBlockerBreakable (-650, -50, 50);
			AddBlockerBreakable (-650, 50, 50);
			AddBlockerBreakable (650, -250, 50);
			AddBlockerBreakable (-450, -750, 50);
			AddBlockerBreakable (-450, 750, 50);
			AddBlockerBreakable (450, 750, 50);
			AddBlockerBreakable (450, -750, 50);

			// Every circle, tall, wide and corner blocker call in this method passes false as its
			// last argument.
			AddBlockerCircle (-250, 150, 50, false);
			AddBlockerCircle (-250, -150, 50, false);
			AddBlockerCircle (-250, -250, 50, false);
			AddBlockerCircle (650, 250, 50, false);
			AddBlockerCircle (-450, -450, 50, false);
			AddBlockerCircle (-550, -650, 50, false);
			AddBlockerCircle (-350, 350, 50, false);
			AddBlockerCircle (-450, 450, 50, false);
			AddBlockerCircle (-550, 550, 50, false);
			AddBlockerCircle (-550, 650, 50, false);
			// Circles at (-150,50) and (-150,-50) are 100 apart, and the 50 by 50 tall piece at
			// (-150,0) sits exactly on their midpoint, filling the gap; the same circle, bridge,
			// circle pattern repeats at (150,±50) with (150,0) and at (650,±50) with (650,0).
			AddBlockerCircle (-150, 50, 50, false);
			AddBlockerCircle (-150, -50, 50, false);
			AddBlockerTall (-150, 0, 50, 50, false);

			AddBlockerTall (-550, -600, 50, 50, false);
			AddBlockerTall (-550, 600, 50, 50, false);
			AddBlockerTall (150, 0, 50, 50, false);
			AddBlockerCircle (150, -50, 50, false);
			AddBlockerCircle (150, 50, 50, false);
			AddBlockerTall (-250, 200, 50, 50, false);
			AddBlockerCircle (-250, 250, 50, false);
			AddBlockerTall (-250, -200, 50, 50, false);

			AddBlockerCircle (250, 150, 50, false);
			AddBlockerCircle (250, 250, 50, false);
			AddBlockerTall (250, 200, 50, 50, false);
			AddBlockerCircle (150, 350, 50, false);
			AddBlockerCircle (-150, 350, 50, false);
			AddBlockerTall (250, -200, 50, 50, false);
			AddBlockerCircle (250, -250, 50, false);
			AddBlockerCircle (250, -150, 50, false);
			AddBlockerCircle (-550, -550, 50, false);

			AddBlockerCircle (350, -350, 50, false);
			AddBlockerCircle (450, -450, 50, false);
			AddBlockerCircle (550, -550, 50, false);
			AddBlockerCircle (550, -650, 50, false);
			AddBlockerTall (550, -600, 50, 50, false);
			AddBlockerTall (550, 600, 50, 50, false);
			AddBlockerCircle (550, 550, 50, false);

			AddBlockerWide (750, 250, 100, 50, false);
			AddBlockerCircle (550, 650, 50, false);
			AddBlockerCircle (-550, 150, 50, false);
			AddBlockerCircle (-650, 250, 50, false);
			AddBlockerWide (-750, 250, 100, 50, false);
			AddBlockerCircle (-650, -250, 50, false);
			AddBlockerCircle (-550, -350, 50, false);
			AddBlockerCircle (-50, -450, 50, false);
			AddBlockerCircle (50, -450, 50, false);
			// The wide counterpart of that bridge: circles at x=-50 and x=50 on y=-450 with a 50
			// by 50 wide piece at x=0; it is reused at (0,550) and at (±200,650).
			AddBlockerWide (0, -450, 50, 50, false);
			AddBlockerCircle (550, 350, 50, false);
			AddBlockerCircle (550, 150, 50, false);
			AddBlockerCircle (650, 50, 50, false);
			AddBlockerCircle (650, -50, 50, false);
			AddBlockerCircle (550, -150, 50, false);
			AddBlockerTall (650, 0, 50, 50, false);
			AddBlockerCircle (550, -350, 50, false);
			AddBlockerCircle (250, -650, 50, false);
			AddBlockerCircle (-350, -550, 50, false);
			AddBlockerCircle (-250, -650, 50, false);
			// Tall pieces 100 high at (±250,-750) stand just below the circles at (±250,-650).
			AddBlockerTall (-250, -750, 50, 100, false);
			AddBlockerTall (250, -750, 50, 100, false);

			AddBlockerCircle (-250, 650, 50, false);
			AddBlockerCircle (-150, 650, 50, false);
			AddBlockerCircle (150, 650, 50, false);
			AddBlockerCircle (250, 650, 50, false);

			AddBlockerWide (200, 650, 50, 50, false);
			AddBlockerWide (-200, 650, 50, 50, false);
			AddBlockerCircle (-50, 550, 50, false);
			AddBlockerWide (0, 550, 50, 50, false);
			AddBlockerCircle (50, 550, 50, false);

			// These corners cap the 100-long wide blockers at (±750,250), one at y=350 and one at
			// y=150 on each side, with the left side mirroring the right.
			AddBlockerCornerUL (-750, 350, 50, false);
			AddBlockerCornerLL (-750, 150, 50, false);
			AddBlockerCornerUR (750, 350, 50, false);
			AddBlockerCornerLR (750, 150, 50, false);

			// Corners at x=±150 and x=±350 on the bottom row y=-750 flank the tall pieces at
			// (±250,-750).
			AddBlockerCornerUR (150, -750, 50, false);
			AddBlockerCornerUL (350, -750, 50, false);
			AddBlockerCornerUL (-150, -750, 50, false);
			AddBlockerCornerUR (-350, -750, 50, false);
			// The only blocker call without a trailing flag: four numbers, at (0,350) with sizes
			// 150 and 50.
			AddBlockerFakeWide (0, 350, 150, 50);

			// Player starts at (650,350), 100 above the circle at (650,250).
			PlayerStart (650, 350, 4);

			// Placed at (700,700), off the 50-offset grid that most blockers use.
			AddItem (700, 700, ItemType.UPGRADE_STATION);

			// Items mix grid positions with in-between ones such as (300,-50) and (325,50), which
			// sit between blocker cells.
			AddItem (300, -50, ItemType.GOLD_MED);
			AddItem (-300, -50, ItemType.GOLD_MED);
			AddItem (100, 200, ItemType.GOLD_MED);
			AddItem (-650, -650, ItemType.AMMO_DRONE);
			AddItem (775, 0, ItemType.AMMO_BOMB);
			AddItem (-750, 0, ItemType.AMMO_BOMB);
			AddItem (0, 200, ItemType.GOLD_LARGE);
			AddItem (150, -750, ItemType.GOLD_MED);
			AddItem (-300, 50, ItemType.GOLD_MED);
			AddItem (325, 50, ItemType.GOLD_MED);
			AddItem (-100, 200, ItemType.GOLD_MED);
			AddItem (-550, -250, ItemType.GOLD_MED);
			AddItem (-750, 350, ItemType.GOLD_MED);
			AddItem (-50, -550, ItemType.GOLD_MED);
			AddItem (650, -650, ItemType.AMMO_DRONE);
			AddItem (-650, 650, ItemType.AMMO_DRONE);
			AddItem (550, -250, ItemType.GOLD_MED);
			AddItem (50, -350, ItemType.GOLD_MED);
			AddItem (50, -550, ItemType.GOLD_MED);
			AddItem (350, -750, ItemType.GOLD_MED);
			AddItem (-350, -750, ItemType.GOLD_MED);
			AddItem (50, 450, ItemType.GOLD_MED);
			AddItem (-50, 450, ItemType.GOLD_MED);

			AddItem (-250, 350, ItemType.GOLD_SMALL);
			AddItem (-350, 250, ItemType.GOLD_SMALL);
			AddItem (250, 350, ItemType.GOLD_SMALL);
			AddItem (350, 250, ItemType.GOLD_SMALL);
			AddItem (450, 350, ItemType.GOLD_SMALL);
			AddItem (-450, 350, ItemType.GOLD_SMALL);
			AddItem (-550, 450, ItemType.GOLD_SMALL);
			AddItem (-450, 550, ItemType.GOLD_SMALL);
			AddItem (250, 550, ItemType.GOLD_SMALL);
			AddItem (350, 650, ItemType.GOLD_SMALL);
			AddItem (450, 550, ItemType.GOLD_SMALL);
			AddItem (150, 450, ItemType.GOLD_SMALL);
			AddItem (-250, 550, ItemType.GOLD_SMALL);
			AddItem (-350, 650, ItemType.GOLD_SMALL);
			AddItem (-150, 450, ItemType.GOLD_SMALL);
			AddItem (-450, -350, ItemType.GOLD_SMALL);
			AddItem (-550, -450, ItemType.GOLD_SMALL);
			AddItem (-450, -550, ItemType.GOLD_SMALL);
			AddItem (-350, -450, ItemType.GOLD_SMALL);
			AddItem (-150, -450, ItemType.GOLD_SMALL);
			AddItem (-250, -350, ItemType.GOLD_SMALL);
			// The only GOLD_MED in this run of otherwise GOLD_SMALL pickups.
			AddItem (-50, -350, ItemType.GOLD_MED);
			AddItem (150, -450, ItemType.GOLD_SMALL);
			AddItem (350, -450, ItemType.GOLD_SMALL);
			AddItem (450, -550, ItemType.GOLD_SMALL);
			AddItem (550, -450, ItemType.GOLD_SMALL);
			AddItem (450, -350, ItemType.GOLD_SMALL);
			AddItem (-250, -550, ItemType.GOLD_SMALL);
			AddItem (250, -550, ItemType.GOLD_SMALL);

			// These four are the only AddItem calls with a fourth argument, true, and are mirrored
			// drone ammo at (±550,±50).
			AddItem (550, -50, ItemType.AMMO_DRONE, true);
			AddItem (550, 50, ItemType.AMMO_DRONE, true);
			AddItem (-550, -50, ItemType.AMMO_DRONE, true);
			AddItem (-550, 50, ItemType.AMMO_DRONE, true);

			// Drone ammo fills three of the four map corners: (-750,750) here and (±750,-750) at
			// the end, while the upgrade station sits near the fourth.
			AddItem (-750, 750, ItemType.AMMO_DRONE);

			AddItem (250, -350, ItemType.GOLD_SMALL);
			AddItem (-150, -750, ItemType.GOLD_MED);
			AddItem (750, -750, ItemType.AMMO_DRONE);
			AddItem (-750, -750, ItemType.AMMO_DRONE);
		}
	}
}
