/*
 * Builds levels 35 and 36 by calling the SpawnManager placement helpers with literal values: each
 * method sizes the level, lays out blockers, then places enemies, the player start and items.
 * Nothing is computed or shared between the two methods apart from those helpers, so changing a
 * layout means editing the numbers here. Level35 keeps every position on a 50-unit spacing,
 * matching the third argument it passes to SetLevelSize. Level36 mostly uses 100, with a few
 * positions offset from it.
 */
using UnityEngine;


namespace Ralvelia
{
    public partial class SpawnManager
    {
        public void Level35()
        {
            // Every position in this method is a multiple of 50. The largest magnitudes used, 1850
            // on x and 1250 on y, are exactly the first two arguments minus the third (1900 − 50,
            // 1300 − 50). New positions outside ±1850 or ±1250 would break that pattern.
            SetLevelSize(1900, 1300, 50);
            // The trigger is placed at (-1650, 1200), the same point as the BONUS_EXIT item added
            // near the end of this method, with 250 and 100 as its other arguments. Moving one
            // without the other separates them.
            AddTrigger(-1650, 1200, 250, 100);

            // Thirty-nine breakable blockers follow, each passing 50 as its third argument, the
            // same value as the level's spacing.
            AddBlockerBreakable(-850, 750, 50);
            AddBlockerBreakable(-550, 450, 50);
            AddBlockerBreakable(-750, -550, 50);
            AddBlockerBreakable(-650, -750, 50);
            AddBlockerBreakable(-1050, -1050, 50);
            AddBlockerBreakable(-1050, -950, 50);
            AddBlockerBreakable(50, -50, 50);
            AddBlockerBreakable(150, 50, 50);
            AddBlockerBreakable(-650, 750, 50);
            AddBlockerBreakable(-50, 50, 50);
            AddBlockerBreakable(750, -150, 50);
            AddBlockerBreakable(-50, 850, 50);
            AddBlockerBreakable(450, -350, 50);
            AddBlockerBreakable(150, 950, 50);
            AddBlockerBreakable(150, 450, 50);
            AddBlockerBreakable(750, -750, 50);
            AddBlockerBreakable(950, -650, 50);
            AddBlockerBreakable(1150, 450, 50);
            AddBlockerBreakable(550, -1050, 50);
            AddBlockerBreakable(250, -750, 50);
            AddBlockerBreakable(-1750, 750, 50);
            AddBlockerBreakable(1150, -250, 50);
            AddBlockerBreakable(1650, -250, 50);
            AddBlockerBreakable(1550, -250, 50);
            AddBlockerBreakable(1350, -250, 50);
            AddBlockerBreakable(1150, -50, 50);
            AddBlockerBreakable(-750, -50, 50);
            AddBlockerBreakable(-950, -250, 50);
            AddBlockerBreakable(-950, -1250, 50);
            AddBlockerBreakable(-350, -950, 50);
            AddBlockerBreakable(-250, -750, 50);
            AddBlockerBreakable(150, 650, 50);
            AddBlockerBreakable(-1550, 550, 50);
            AddBlockerBreakable(-1350, 250, 50);
            AddBlockerBreakable(-1750, -250, 50);
            AddBlockerBreakable(-1850, -450, 50);
            AddBlockerBreakable(-1850, -550, 50);
            AddBlockerBreakable(-1650, -1050, 50);
            AddBlockerBreakable(1450, 550, 50);

            // Fixed blockers. Throughout this file, Wide calls pass the larger value third and
            // Tall calls pass it fourth, e.g. AddBlockerWide(-1150, 750, 200, 50) against
            // AddBlockerTall(-1350, 1050, 50, 300). Circle and corner calls take a single 50 here.
            AddBlockerCircle(1650, 1050, 50);
            AddBlockerCircle(1650, -1050, 50);
            AddBlockerCircle(-1350, 750, 50);
            AddBlockerCircle(-1350, 550, 50);
            AddBlockerWide(-1150, 750, 200, 50);
            // This Tall blocker and the corner blockers at (-1250, 850), (-1250, 1250) and (-1450,
            // 1250) are the only blocker calls in Level35 with a trailing true. All four lie
            // within x -1450..-1250 and y 850..1250, just right of the trigger at (-1650, 1200).
            AddBlockerTall(-1350, 1050, 50, 300, true);
            AddBlockerTall(-150, -750, 50, 600);
            AddBlockerCircle(-1650, 150, 50);
            // This is by far the longest piece: a width argument of 1800, where the next largest
            // Wide call in this level passes 350.
            AddBlockerWide(150, 150, 1800, 50);
            AddBlockerCircle(-150, -150, 50);
            AddBlockerCircle(-950, 750, 50);
            AddBlockerCircle(-550, 750, 50);
            AddBlockerWide(-350, 750, 200, 50);
            AddBlockerCircle(-150, 750, 50);
            AddBlockerCircle(150, 750, 50);
            AddBlockerCircle(-750, 750, 50);
            AddBlockerWide(250, 350, 100, 50);
            AddBlockerCircle(550, 750, 50);
            AddBlockerCircle(750, 750, 50);
            AddBlockerWide(1150, 750, 200, 50);
            AddBlockerCircle(950, 750, 50);
            AddBlockerCircle(1350, 750, 50);
            AddBlockerTall(1650, 1200, 50, 150);
            AddBlockerCircle(1650, 750, 50);
            AddBlockerCircle(-1350, 350, 50);
            AddBlockerCircle(1650, 350, 50);
            AddBlockerCircle(1150, 550, 50);
            AddBlockerCircle(1150, 350, 50);
            AddBlockerCircle(750, 550, 50);
            AddBlockerCircle(350, 350, 50);
            AddBlockerCircle(150, 350, 50);
            AddBlockerCircle(-550, 550, 50);
            AddBlockerCircle(-550, 350, 50);
            AddBlockerCircle(-950, 350, 50);
            AddBlockerWide(-750, 350, 200, 50);
            AddBlockerCircle(-150, 550, 50);
            AddBlockerCircle(-1550, 1050, 50);
            AddBlockerCircle(-1750, 1050, 50);
            AddBlockerWide(-1650, 1050, 100, 50);
            AddBlockerCircle(-950, 1050, 50);
            AddBlockerCircle(-350, 1050, 50);
            AddBlockerCircle(350, 1050, 50);
            AddBlockerCircle(1150, 1050, 50);
            AddBlockerCircle(750, 1050, 50);
            AddBlockerWide(950, 1050, 200, 50);
            AddBlockerCircle(1350, 1050, 50);
            AddBlockerCircle(350, 550, 50);
            AddBlockerCircle(1350, 350, 50);
            AddBlockerCircle(-350, 350, 50);
            AddBlockerCircle(-150, 1050, 50);
            AddBlockerTall(-1150, -450, 50, 600);
            AddBlockerCircle(-1150, -1050, 50);
            AddBlockerCircle(-950, -150, 50);
            AddBlockerCircle(-750, -350, 50);
            AddBlockerCircle(-950, -1050, 50);
            AddBlockerCircle(-950, -550, 50);
            AddBlockerCircle(-350, -1050, 50);
            AddBlockerCircle(-550, -750, 50);
            AddBlockerCircle(-550, -350, 50);
            AddBlockerCircle(-350, -550, 50);
            AddBlockerTall(-550, -550, 50, 200);
            AddBlockerTall(-950, -800, 50, 250);
            AddBlockerTall(-350, -350, 50, 200);
            AddBlockerCircle(-350, -150, 50);
            AddBlockerCircle(-750, -750, 50);
            AddBlockerCircle(-750, -1050, 50);
            AddBlockerWide(1500, -1050, 150, 50);
            AddBlockerCircle(1650, -750, 50);
            AddBlockerWide(1800, -750, 150, 50);
            AddBlockerCircle(1350, -1050, 50);
            AddBlockerCircle(1650, -150, 50);
            AddBlockerCircle(550, -150, 50);
            AddBlockerWide(200, -150, 350, 50);
            AddBlockerCircle(550, -350, 50);
            AddBlockerCircle(150, -550, 50);
            AddBlockerCircle(150, -1050, 50);
            AddBlockerCircle(750, -1050, 50);
            AddBlockerCircle(1150, -1050, 50);
            AddBlockerCircle(950, -1050, 50);
            AddBlockerCircle(350, -1050, 50);
            AddBlockerCircle(550, -750, 50);
            AddBlockerCircle(950, -750, 50);
            AddBlockerCircle(1650, -550, 50);
            AddBlockerCircle(1150, -550, 50);
            AddBlockerWide(1400, -550, 250, 50);
            AddBlockerCircle(750, -550, 50);
            AddBlockerCircle(950, -150, 50);
            AddBlockerCircle(1150, -150, 50);
            AddBlockerWide(1050, -150, 100, 50);
            AddBlockerWide(100, 1050, 250, 50);
            AddBlockerCircle(-1650, -150, 50);
            AddBlockerCircle(-1650, -850, 50);
            AddBlockerCircle(-1350, -550, 50);
            AddBlockerCircle(-1350, -850, 50);
            AddBlockerCircle(-1350, -1050, 50);
            AddBlockerTall(-1650, -500, 50, 350);
            // Every corner position here is an odd multiple of 50. Some items sit exactly 50 away
            // diagonally from one: gold at (1800, -600) beside (1850, -650), gold at (0, -300)
            // beside (-50, -250), and the upgrade station at (1800, -900) beside (1850, -850).
            AddBlockerCornerLL(-1050, 50, 50);
            AddBlockerCornerLR(-1250, 50, 50);
            AddBlockerCornerUL(-1250, 850, 50, true);
            AddBlockerCornerLR(1550, 1250, 50);
            AddBlockerCornerLL(1750, 1250, 50);
            AddBlockerCornerUR(1850, 250, 50);
            AddBlockerCornerLR(1850, 50, 50);
            AddBlockerCornerLR(1850, -850, 50);
            AddBlockerCornerUR(1850, -650, 50);
            AddBlockerCornerLL(-50, -250, 50);
            AddBlockerCornerUL(-50, -1250, 50);
            AddBlockerCornerUR(-250, -1250, 50);
            AddBlockerCornerLL(-1250, 1250, 50, true);
            AddBlockerCornerLR(-1450, 1250, 50, true);
            

            // Thirty-three enemies, grouped by type: four JAMMER, eight LEAPER, six CIRCLER and
            // nine BULK, then a mixed group of six. In every enemy call in this file the third
            // argument is 0, 2, 4 or 6.
            AddEnemy(-1350, 450, 6, EnemyType.JAMMER);
            AddEnemy(1650, 900, 6, EnemyType.JAMMER);
            AddEnemy(550, 0, 2, EnemyType.JAMMER);
            AddEnemy(-1800, -150, 0, EnemyType.JAMMER);
            
            AddEnemy(0, -1050, 2, EnemyType.LEAPER);
            AddEnemy(1650, 0, 2, EnemyType.LEAPER);
            AddEnemy(-950, -350, 2, EnemyType.LEAPER);
            AddEnemy(-1300, -150, 2, EnemyType.LEAPER);
            AddEnemy(-350, 900, 2, EnemyType.LEAPER);
            AddEnemy(-350, 1200, 2, EnemyType.LEAPER);
            AddEnemy(1800, 1050, 2, EnemyType.LEAPER);
            AddEnemy(-350, 550, 2, EnemyType.LEAPER);
            
            AddEnemy(-1500, -850, 0, EnemyType.CIRCLER);
            AddEnemy(-1150, 1050, 6, EnemyType.CIRCLER);
            AddEnemy(-650, -950, 4, EnemyType.CIRCLER);
            AddEnemy(650, -550, 4, EnemyType.CIRCLER);
            AddEnemy(850, -550, 4, EnemyType.CIRCLER);
            AddEnemy(100, 1200, 6, EnemyType.CIRCLER);
            
            AddEnemy(150, -900, 2, EnemyType.BULK);
            AddEnemy(150, -350, 2, EnemyType.BULK);
            AddEnemy(1550, -50, 0, EnemyType.BULK);
            AddEnemy(-750, 1050, 6, EnemyType.BULK);
            AddEnemy(-950, 500, 6, EnemyType.BULK);
            AddEnemy(-450, 1050, 6, EnemyType.BULK);
            AddEnemy(550, 450, 6, EnemyType.BULK);
            AddEnemy(1050, 950, 6, EnemyType.BULK);
            AddEnemy(1750, 450, 6, EnemyType.BULK);
            
            // Only the three TANK enemies in this level carry the trailing true, and they are far
            // apart: (-650, -1250), (550, 1050) and (-1650, 750).
            AddEnemy(-650, -1250, 4, EnemyType.TANK, true);
            AddEnemy(1800, 750, 0, EnemyType.CIRCLER);
            AddEnemy(-1800, 150, 0, EnemyType.BULK);
            AddEnemy(-1500, -150, 0, EnemyType.CIRCLER);
            AddEnemy(550, 1050, 0, EnemyType.TANK, true);
            AddEnemy(-1650, 750, 0, EnemyType.TANK, true);
            
            // The start is at y = -1250, the opposite end of the y range from both exits, which
            // sit at y = 1200.
            PlayerStart(1750, -1250, 6);

            AddItem(1800, 1200, ItemType.EXIT);
            AddItem(-1650, 1200, ItemType.BONUS_EXIT);
            
            AddItem(-1700, 900, ItemType.GOLD_LARGE);
            AddItem(850, -1050, ItemType.HEALTH);
            AddItem(-1600, 900, ItemType.GOLD_LARGE);
            AddItem(-1000, 0, ItemType.GOLD_LARGE);
            AddItem(-1350, -700, ItemType.HEALTH);
            AddItem(-250, 1050, ItemType.HEALTH);
            AddItem(1250, 350, ItemType.HEALTH);
            AddItem(-650, -350, ItemType.HEALTH);
            
            // Six AMMO_DRONE items form a cluster between x 1350..1550 and y -1250..-1150, near
            // the start. Of the three on the y = -1250 row, only the two end ones at x 1350 and
            // 1550 pass true.
            AddItem(1350, -1250, ItemType.AMMO_DRONE, true);
            AddItem(1400, -1200, ItemType.AMMO_DRONE);
            AddItem(1450, -1150, ItemType.AMMO_DRONE);
            AddItem(1500, -1200, ItemType.AMMO_DRONE);
            AddItem(1550, -1250, ItemType.AMMO_DRONE, true);
            AddItem(1450, -1250, ItemType.AMMO_DRONE);
            AddItem(1800, -900, ItemType.UPGRADE_STATION);

            // Five more GOLD_LARGE bring this level to eight, alongside five HEALTH items.
            AddItem(-1800, -1200, ItemType.GOLD_LARGE);
            AddItem(-300, -1200, ItemType.GOLD_LARGE);
            AddItem(0, -300, ItemType.GOLD_LARGE);
            AddItem(1800, -600, ItemType.GOLD_LARGE);
            AddItem(1800, 300, ItemType.GOLD_LARGE);
        }

        public void Level36()
        {
            // As in Level35, the outermost positions, x = ±1800 and y = ±900, are smaller than the
            // first two arguments by the third (1900 − 100, 1000 − 100). Unlike Level35, there is
            // no trigger and no BONUS_EXIT item.
            SetLevelSize(1900, 1000, 100);
            
            // Ten breakable blockers, each with size 100, placed on the y = ±400 and y = ±700 rows
            // that most circle blockers also use.
            AddBlockerBreakable(-1000, -400, 100);
            AddBlockerBreakable(1600, -700, 100);
            AddBlockerBreakable(-1300, -400, 100);
            AddBlockerBreakable(-1000, 700, 100);
            AddBlockerBreakable(300, -400, 100);
            AddBlockerBreakable(-300, -700, 100);
            AddBlockerBreakable(-600, 700, 100);
            AddBlockerBreakable(-300, 400, 100);
            AddBlockerBreakable(600, 400, 100);
            AddBlockerBreakable(-600, -700, 100);
            
            AddBlockerCircle(-1600, 400, 100);
            AddBlockerCircle(-1300, 400, 100);
            AddBlockerCircle(-1000, 400, 100);
            AddBlockerCircle(-1600, -400, 100);
            // The four circles passing 200 instead of 100 all lie on y = 0, at x = ±300 and ±1300.
            // Together with the enemies on that line, they make the y = 0 row symmetric about x =
            // 0 by position and type: ROCKET at ±1800, MINISPIN at ±1000 and 0, TANK at ±600.
            AddBlockerCircle(300, 0, 200);
            AddBlockerCircle(-300, 0, 200);
            AddBlockerCornerLL(-1800, -900, 100);
            AddBlockerCornerLR(-1800, 900, 100);
            // Offsets from the 100 spacing follow a rule in this method: every position ending in
            // 75 (875, -1775, ...) comes with a 175 length, and every 150 length comes with a
            // position ending in 50.
            AddBlockerTall(-1600, 875, 100, 175);
            AddBlockerCircle(-1600, 700, 100);
            // The two laser pieces are the only calls in the file passing 15. They sit on the same
            // x = -1800 column as the EXIT item at (-1800, 900), at y 700 and 800.
            AddBlockerLaserWide(-1800, 700, 100, 15);
            AddBlockerLaserWide(-1800, 800, 100, 15);
            AddBlockerCornerLL(-1400, 900, 100);
            AddBlockerWide(-1775, -700, 175, 100);
            AddBlockerCircle(-1600, -700, 100);
            AddBlockerCircle(-1300, -700, 100);
            AddBlockerCircle(-1000, -700, 100);
            AddBlockerTall(-1000, -875, 100, 175);
            AddBlockerCornerUR(-1200, -900, 100);
            AddBlockerCornerUL(-800, -900, 100);
            AddBlockerCircle(-300, -400, 100);
            AddBlockerCircle(0, -700, 100);
            AddBlockerCircle(0, -400, 100);
            AddBlockerCircle(300, -700, 100);
            AddBlockerCircle(600, -700, 100);
            AddBlockerCircle(1000, -400, 100);
            AddBlockerCircle(1300, -700, 100);
            AddBlockerCircle(1300, -400, 100);
            AddBlockerCircle(1600, -400, 100);
            AddBlockerCircle(0, 400, 100);
            AddBlockerCircle(300, 400, 100);
            AddBlockerCircle(1000, 400, 100);
            AddBlockerCircle(1300, 400, 100);
            AddBlockerCircle(1600, 400, 100);
            AddBlockerCircle(-1300, 700, 100);
            AddBlockerCircle(-300, 700, 100);
            AddBlockerCircle(0, 700, 100);
            AddBlockerCircle(300, 700, 100);
            AddBlockerCircle(1000, 700, 100);
            AddBlockerCircle(1300, 700, 100);
            AddBlockerCircle(1600, 700, 100);
            AddBlockerWide(-150, -400, 150, 100);
            AddBlockerTall(0, -550, 100, 150);
            AddBlockerCornerLR(-200, -600, 100);
            AddBlockerTall(-1300, 550, 100, 150);
            AddBlockerWide(-1775, 400, 175, 100);
            AddBlockerCornerUL(-1800, 600, 100);
            AddBlockerCornerLL(-1800, 200, 100);
            AddBlockerCornerUL(-1800, -500, 100);
            AddBlockerTall(1300, -550, 100, 150);
            AddBlockerTall(1000, 550, 100, 150);
            AddBlockerWide(1150, -400, 150, 100);
            AddBlockerWide(1150, 400, 150, 100);
            AddBlockerTall(1600, 550, 100, 150);
            AddBlockerWide(-150, 700, 150, 100);
            AddBlockerWide(150, 400, 150, 100);
            AddBlockerTall(300, 875, 100, 175);
            AddBlockerTall(-300, 875, 100, 175);
            AddBlockerTall(300, -875, 100, 175);
            AddBlockerWide(450, -700, 150, 100);
            AddBlockerWide(1775, -400, 175, 100);
            AddBlockerWide(1775, 400, 175, 100);
            // Two corner kinds can share one point: LL and UL at (500, -900), UR and UL at (1800,
            // 600), and LL and UL at (-100, 900).
            AddBlockerCornerLL(500, -900, 100);
            AddBlockerCornerUL(500, -900, 100);
            AddBlockerCornerUR(100, -900, 100);
            AddBlockerCornerLR(1100, -600, 100);
            AddBlockerCornerUR(1800, -200, 100);
            AddBlockerCornerLR(1800, -600, 100);
            AddBlockerCornerLR(1800, 200, 100);
            AddBlockerCornerUR(1800, 600, 100);
            AddBlockerCornerUL(1800, 600, 100);
            AddBlockerCornerUL(1200, 600, 100);
            AddBlockerCornerLL(500, 900, 100);
            AddBlockerCornerLR(100, 900, 100);
            AddBlockerCornerLL(-100, 900, 100);
            AddBlockerCornerUL(-100, 900, 100);
            AddBlockerCornerLR(-500, 900, 100);
            AddBlockerCircle(-1300, 0, 200);
            AddBlockerCircle(1300, 0, 200);

            // Sixteen enemies: five TANK with no flag, four ROCKET, four MINISPIN and three
            // SPINNER, each SPINNER passing true.
            AddEnemy(0, -900, 0, EnemyType.TANK);
            AddEnemy(-1300, 900, 0, EnemyType.TANK);
            AddEnemy(-600, 0, 0, EnemyType.TANK);
            AddEnemy(600, 0, 0, EnemyType.TANK);
            AddEnemy(100, 900, 0, EnemyType.TANK);
            AddEnemy(1800, 0, 6, EnemyType.ROCKET);
            AddEnemy(-1000, 0, 0, EnemyType.MINISPIN);
            AddEnemy(1000, 0, 0, EnemyType.MINISPIN);
            AddEnemy(-1800, 0, 2, EnemyType.ROCKET);
            AddEnemy(-1600, -900, 0, EnemyType.MINISPIN);
            AddEnemy(1300, -900, 6, EnemyType.SPINNER, true);
            AddEnemy(-1300, -900, 6, EnemyType.SPINNER, true);
            AddEnemy(-500, 900, 0, EnemyType.SPINNER, true);
            AddEnemy(900, -900, 0, EnemyType.ROCKET);
            AddEnemy(500, 900, 2, EnemyType.ROCKET);
            AddEnemy(0, 0, 0, EnemyType.MINISPIN);

            // The start is at the opposite x end from the EXIT at (-1800, 900), next to the
            // UPGRADE_STATION at (1800, 900) and the drone cluster.
            PlayerStart(1750, 550, 4);

            AddItem(-1800, 900, ItemType.EXIT);
            AddItem(1800, 900, ItemType.UPGRADE_STATION);

            // The drones form two columns at x 1150 and 1450 on y 650 and 750, plus two flagged
            // ones between them at (1250, 550) and (1350, 550).
            AddItem(1450, 650, ItemType.AMMO_DRONE);
            AddItem(1150, 750, ItemType.AMMO_DRONE);
            AddItem(1450, 750, ItemType.AMMO_DRONE);
            AddItem(1150, 650, ItemType.AMMO_DRONE);
            AddItem(1250, 550, ItemType.AMMO_DRONE, true);
            AddItem(1350, 550, ItemType.AMMO_DRONE, true);
            
            // These key and bomb items share exact positions with corner blockers added above:
            // (500, -900), (-1800, -900) and (-100, 900).
            AddItem(500, -900, ItemType.AMMO_KEY);
            AddItem(-1800, -900, ItemType.AMMO_KEY);
            AddItem(-100, 900, ItemType.AMMO_BOMB);

            // Each HEALTH item sits on a corner blocker's point: (-1800, 200) LL, (1800, -200) UR,
            // (1800, 200) LR and (-1800, -500) UL. Only the last two pass true.
            AddItem(-1800, 200, ItemType.HEALTH);
            AddItem(1800, -200, ItemType.HEALTH);
            AddItem(1800, 200, ItemType.HEALTH, true);
            AddItem(-1800, -500, ItemType.HEALTH, true);
            
            // Some gold sits between two circle blockers: (-1150, -700) lies midway between the
            // circles at (-1300, -700) and (-1000, -700), and (-1150, 400) between (-1300, 400)
            // and (-1000, 400).
            AddItem(300, -550, ItemType.GOLD_LARGE);
            AddItem(-300, 550, ItemType.GOLD_LARGE);
            AddItem(1600, -550, ItemType.GOLD_LARGE);
            AddItem(-150, -700, ItemType.GOLD_LARGE);
            AddItem(-1150, -700, ItemType.GOLD_LARGE);
            AddItem(-1150, 400, ItemType.GOLD_LARGE);
        }
    }
}
