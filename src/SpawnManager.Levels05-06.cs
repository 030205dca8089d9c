/*
 * Builds two game levels as methods of the partial SpawnManager class. Each method calls
 * SetLevelSize first, then runs one flat list of AddBlocker*, AddTrigger, AddEnemy, PlayerStart
 * and AddItem calls with literal arguments, so each level's whole layout lives in one method body.
 * Nothing here reads state or branches; every value goes straight to the helper methods on the
 * class. Positions sit on a 50-unit grid. Blocker centres mostly fall on odd multiples of 50, such
 * as -1150 or 350, while enemies and items often use multiples of 100.
 */
using UnityEngine;

namespace Ralvelia
{
    public partial class SpawnManager
    {
        /// <summary>
        /// Every x passed in this method lies within ±1400 and every y within ±800, the first two
        /// SetLevelSize values. The widest reach is x = ±1350, and y = -800 for one tall blocker.
        /// </summary>
        public void Level05()
        {
            // The third value, 50, matches the grid step and the size given to every
            // AddBlockerBreakable call below.
            SetLevelSize(1400, 800, 50);
            
            // Every breakable blocker takes 50 as its third value. Each sits on a point such as
            // (50, -450), offset by 50 from a 100-unit grid, the same offset the circle, tall and
            // corner blockers use.
            AddBlockerBreakable(50, -450, 50);
            AddBlockerBreakable(1350, 350, 50);
            
            AddBlockerBreakable(-150, -650, 50);
            AddBlockerBreakable(-150, -450, 50);
            AddBlockerBreakable(-150, -350, 50);
            AddBlockerBreakable(50, -650, 50);
            AddBlockerBreakable(150, -350, 50);
            AddBlockerBreakable(50, -550, 50);
            AddBlockerBreakable(-450, -550, 50);
            AddBlockerBreakable(-450, -750, 50);
            AddBlockerBreakable(350, -50, 50);
            AddBlockerBreakable(450, -150, 50);
            AddBlockerBreakable(350, -150, 50);
            AddBlockerBreakable(650, -50, 50);
            AddBlockerBreakable(450, 650, 50);
            AddBlockerBreakable(350, 750, 50);
            AddBlockerBreakable(550, 750, 50);
            AddBlockerBreakable(650, 650, 50);
            AddBlockerBreakable(550, 650, 50);
            AddBlockerBreakable(-650, 50, 50);
            AddBlockerBreakable(-650, 150, 50);
            AddBlockerBreakable(-750, 150, 50);
            AddBlockerBreakable(-450, 350, 50);

            // These eight breakable blockers fill x 1050..1250 and y 250..550. The swarm at (1250,
            // 500), the mines at (1200, 600) and (1300, 600) and the large gold at (1250, 700) lie
            // in or next to this block.
            AddBlockerBreakable(1150, 450, 50);
            AddBlockerBreakable(1050, 550, 50);
            AddBlockerBreakable(1050, 350, 50);
            AddBlockerBreakable(1050, 450, 50);
            AddBlockerBreakable(1250, 350, 50);
            AddBlockerBreakable(1150, 250, 50);
            AddBlockerBreakable(1050, 250, 50);
            AddBlockerBreakable(1250, 250, 50);
            
            
            // This is the only AddBlockerCircle call in Level05 that passes a third value. Every
            // other circle here uses the method's default.
            AddBlockerCircle(1050, -250, 50);
            
            // Laser blockers take 15 as their third value, where solid tall blockers take 50. The
            // fourth value varies in the same way as for AddBlockerTall: 150 here and 300 for the
            // laser at (-50, 300).
            AddBlockerLaserTall(-850, -550, 15, 150);
            
            AddBlockerTall(-50, 750, 50, 100);
                        
            // The circles, tall pieces and corners in this group span x -1350..-850 and y
            // -750..-350. That is the same area that holds PlayerStart at (-1350, -750), the
            // upgrade station at (-1300, -400), the ammo key at (-1000, -400) and the drone items.
            AddBlockerCircle(-1150, -450);
            AddBlockerTall(-1150, -350, 50, 100);
            AddBlockerCornerLR(-1250, - 350);
            AddBlockerCornerLL(-1350, - 350);
            AddBlockerCornerLL(-1050, - 350);
            AddBlockerCircle(-1150, -650);
            AddBlockerCircle(-850, -350);
            AddBlockerCircle(-850, -750);
            AddBlockerTall(-1150, -750, 50, 100);
            
            AddBlockerCircle(-50, 650);
            AddBlockerCircle(250, 50);
            
            // The 1250 passed here is far larger than the 150..250 third values of the other
            // AddBlockerWide calls in this method.
            AddBlockerWide(-200, -250, 1250);
            
            AddBlockerCircle(-50, -750);
            AddBlockerCircle(-50, -350);
            
            AddBlockerTall(-50, -200, 50, 150);
            AddBlockerTall(-50, -800, 50, 50);
            
            AddBlockerTall(-850, -300, 50, 50);
            AddBlockerTall(-850, -800, 50, 50);
            
            AddBlockerTall(-550, 50, 50, 300);
            AddBlockerCircle(-850, 350);
            
            AddBlockerCircle(1050, -650);
            
            AddBlockerCircle(750, -450);
            AddBlockerCircle(750, -650);
            AddBlockerCircle(1050, -450);
            AddBlockerCircle(350, -550);
            
            // These tall pieces at y = -350 and y = -750 bracket the circles at (750, -450) and
            // (750, -650).
            AddBlockerTall(750, -350, 50, 100);
            AddBlockerTall(750, -750, 50, 100);
            
            AddBlockerCircle(1050, -50);
            AddBlockerCircle(1050, 650);
            
            AddBlockerTall(1050, -150, 50, 100);
            AddBlockerTall(1050, 750, 50, 100);
            AddBlockerTall(1050, -550, 50, 100);
            
            AddBlockerCircle(-550, 650);
            AddBlockerTall(-550, 750, 50, 100);
            
            AddBlockerCircle(450, 550);
            AddBlockerCircle(750, 50);
            AddBlockerCircle(750, 550);
            // The wide pieces at (500, 50) and (600, 550) and the tall piece at (450, 300) link
            // the circles at (450, 550), (750, 50) and (750, 550). Inside them sit the mines at
            // (700, 200) and (700, 400), the tank at (800, 300) and the ammo key at (600, 300).
            AddBlockerWide(500, 50, 250);
            AddBlockerWide(600, 550, 150);
            AddBlockerTall(450, 300, 50, 250);
            
            // The exit item at (-700, -100) lies between this corner pair at y = -150.
            AddBlockerCornerUR(-650, -150);
            AddBlockerCornerUL(-450, -150);
            
            AddBlockerCircle(-550, 350);
            AddBlockerLaserTall(-50, 300, 15, 300);
            AddBlockerTall(-850, 200, 50, 150);
            AddBlockerCircle(-1150, 650);
            AddBlockerCircle(-850, 50);
                        
            AddBlockerCornerUL(50, -150);
            AddBlockerCornerUR(-150, -150);
            AddBlockerCornerLR(-650, 750);
            AddBlockerTall(-1150, 200, 50, 150);
            
            AddBlockerCircle(-1150, 50);
            AddBlockerCircle(-1150, 350);
            
            AddBlockerCircle(-50, -50);
            
            AddBlockerCornerLL(-450, 750);
            AddBlockerCornerLL(550, 450);
            AddBlockerCornerLL(1150, 750);
            AddBlockerCornerLL(50, 750);
            
            AddBlockerCornerUR(950, -150);
                        
            // The corners on y = -750 pair up with corners on y = -350 at the same x. Each UL here
            // (850, 50, -750, -1050) has an LL below it, and each UR (-1250, -950, -150, 650) has
            // an LR below it. The LL at (-1350, -350) is the one corner on that row without a
            // partner above.
            AddBlockerCornerUL(850, -750);
            AddBlockerCornerUL(50, -750);
            AddBlockerCornerUL(-750, -750);
            AddBlockerCornerUL(-1050, -750);
            AddBlockerCornerUR(-1250, -750);
            AddBlockerCornerUR(-950, -750);
            AddBlockerCornerUR(-150, -750);
            AddBlockerCornerUR(650, -750);
            AddBlockerCornerLR(650, -350);
            AddBlockerCornerLR(-150, -350);
            AddBlockerCornerLL(850, -350);
            AddBlockerCornerLL(50, -350);
            AddBlockerCornerLR(-950, -350);
            AddBlockerCornerLR(-150, 750);
            AddBlockerCornerLR(950, 750);
            AddBlockerCornerUL(550, 150);
            AddBlockerCornerUR(350, 150);
            
            AddBlockerCornerUL(-1350, -150);
            AddBlockerTall(-1150, 750, 50, 100);
            AddBlockerCornerLR(-1250, 750);
            AddBlockerCornerLL(-1050, 750);
            
            AddBlockerCircle(1250, -50);
            
            AddBlockerCornerLL(-750, -350);
            
            // AddEnemy takes x, y, a third integer and a type. In this method every MINE gets 0,
            // tanks get 2 or 4, and six of the eight swarms get 6. The optional fifth value is
            // passed only for the four WARPER entries, and each of them gets true.
            AddEnemy(600, -400, 6, EnemyType.SWARM);
            AddEnemy(600, -700, 6, EnemyType.SWARM);
            AddEnemy(-300, -400, 6, EnemyType.SWARM);
            AddEnemy(-300, -700, 6, EnemyType.SWARM);
            AddEnemy(-300, 300, 6, EnemyType.SWARM);
            AddEnemy(-300, 500, 6, EnemyType.SWARM);
            AddEnemy(1200, 600, 0, EnemyType.MINE);
            AddEnemy(-1300, 700, 0, EnemyType.SWARM);
            
            AddEnemy(800, 300, 2, EnemyType.TANK);
            AddEnemy(-700, 300, 4, EnemyType.TANK);
            AddEnemy(-300, 100, 6, EnemyType.SWARM);
            AddEnemy(-1000, 300, 4, EnemyType.TANK);
            AddEnemy(-1300, 300, 4, EnemyType.TANK);
            AddEnemy(450, -550, 6, EnemyType.WARPER, true);
            AddEnemy(1300, 600, 0, EnemyType.MINE);
            AddEnemy(900, -400, 0, EnemyType.MINE);
            AddEnemy(900, -700, 0, EnemyType.MINE);
            AddEnemy(700, 200, 0, EnemyType.MINE);
            AddEnemy(700, 400, 0, EnemyType.MINE);
            AddEnemy(1250, 500, 0, EnemyType.SWARM);
            AddEnemy(1150, -550, 6, EnemyType.WARPER, true);
            AddEnemy(200, 300, 6, EnemyType.WARPER, true);
            AddEnemy(-850, 700, 0, EnemyType.WARPER, true);
            
            // The start point (-1350, -750) is at the lower-left edge of the ±1400 by ±800 range
            // set above.
            PlayerStart(-1350, -750, 4);
            AddItem(-1300, -400, ItemType.UPGRADE_STATION);
            // Six AMMO_DRONE items fill the small area x -1050..-950 and y -750..-600, counting
            // the two added further down at y = -600. Their trailing flag is omitted, false or
            // true from one item to the next.
            AddItem(-1050, -700, ItemType.AMMO_DRONE);
            AddItem(-1000, -750, ItemType.AMMO_DRONE, false);
            AddItem(-950, -700, ItemType.AMMO_DRONE, false);
            AddItem(-1000, -650, ItemType.AMMO_DRONE, true);
            
            AddItem(-1000, -400, ItemType.AMMO_KEY);
            AddItem(900, 700, ItemType.HEALTH, false);
            AddItem(600, 300, ItemType.AMMO_KEY);
            // The exit sits at (-700, -100), between the corner pair at (-650, -150) and (-450,
            // -150).
            AddItem(-700, -100, ItemType.EXIT);
            AddItem(300, 200, ItemType.AMMO_BOMB, false);
            AddItem(300, 400, ItemType.HINT, false);
            AddItem(1300, -700, ItemType.HEALTH, false);
            
            AddItem(-400, 700, ItemType.HEALTH, false);
            AddItem(1250, 700, ItemType.GOLD_LARGE, false);
            AddItem(-200, 700, ItemType.HEALTH, false);
            
            AddItem(-1050, -600, ItemType.AMMO_DRONE, true);
            AddItem(-950, -600, ItemType.AMMO_DRONE, true);
            AddItem(900, -100, ItemType.HEALTH, true);
            AddItem(100, 700, ItemType.HEALTH, true);
            AddItem(-300, -100, ItemType.GOLD_LARGE, false);
            AddItem(-700, 700, ItemType.GOLD_MED, false);
            AddItem(-1300, 100, ItemType.GOLD_MED, false);
            AddItem(-1000, 100, ItemType.GOLD_MED, false);
            AddItem(-1000, 700, ItemType.GOLD_MED, false);
        }
        
        /// <summary>
        /// Builds a level within ±1200 by ±1000, where x reaches ±1150 and y reaches ±950. Unlike
        /// Level05, it uses AddTrigger, BULK and FIGHTER enemies and horizontal lasers, and it has
        /// no breakable blockers.
        /// </summary>
        public void Level06()
        {
            SetLevelSize(1200, 1000, 50);
            
            // The trigger's centre (-250, 600) is the same point as the GOLD_LARGE item added
            // later. The only five-argument AddBlockerWide call sits just above it at (-250, 750).
            AddTrigger(-250, 600, 100, 100);
            
            AddBlockerCircle(-950, 750);
            AddBlockerCircle(-650, -750);
            AddBlockerCircle(-950, -750);
            
            AddBlockerCircle(-950, 150);
            AddBlockerCircle(-950, -150);
            AddBlockerCircle(-350, -750);
            
            AddBlockerCircle(50, -750);
            AddBlockerCircle(350, -750);
            AddBlockerCircle(-950, 450);
            
            AddBlockerCircle(950, -750);
            // At 750, this has the largest fourth value of any tall blocker in the method. It runs
            // down x = -650 and splits the left column, where the player starts, from the centre.
            AddBlockerTall(-650, 0, 50, 750);
            AddBlockerCircle(-350, -150);
            AddBlockerCircle(-150, -150);
            AddBlockerWide(-800, -750, 150);
            AddBlockerCircle(650, -150);
            AddBlockerCircle(-950, -450);
            
            AddBlockerCircle(950, 150);
            AddBlockerCornerUL(-1150, 850);
            AddBlockerCornerUL(-50, -650);
            AddBlockerCornerUL(-50, -950);
            AddBlockerCircle(-150, 150);
            AddBlockerCircle(-350, 150);
            AddBlockerTall(650, 900, 50, 150);
            AddBlockerCircle(-650, 750);
            AddBlockerCircle(-450, 750);
            AddBlockerCircle(-50, 750);
            AddBlockerTall(950, -300, 50, 150);
            AddBlockerCircle(350, 750);
            AddBlockerCircle(650, 750);
            AddBlockerCircle(950, 750);
            AddBlockerCornerUR(-750, -650);
            // This is the only circle in Level06 given a third value. Its 150 is three times the
            // 50 that the circle in Level05 receives.
            AddBlockerCircle(250, -150, 150);
            AddBlockerWide(-1100, 450, 150);
            AddBlockerTall(-650, 900, 50, 150);
            // Horizontal lasers take 15 as their fourth value, the reverse of AddBlockerLaserTall
            // in Level05, where 15 comes third. Both lasers start at x = -800, level with the wide
            // blockers at (-1100, 450) and (-1100, 750).
            AddBlockerLaserWide(-800, 450, 100, 15);
            AddBlockerLaserWide(-800, 750, 100, 15);
            AddBlockerWide(1100, -750, 150);
            AddBlockerWide(1100, 750, 150);
            AddBlockerWide(1100, 150, 150);
            
            AddBlockerWide(950, -150, 300);
            AddBlockerCircle(950, 450);
            AddBlockerWide(650, 450, 300);
            AddBlockerCornerUL(750, -50);
            AddBlockerCircle(950, -450);
            AddBlockerCornerLL(1050, -250);
            AddBlockerWide(650, -450, 300);
            AddBlockerCornerUL(-550, 850);
            AddBlockerCircle(350, -450);
            AddBlockerWide(250, 150, 400);
            AddBlockerTall(-150, -600, 50, 450);
            AddBlockerCornerLL(-1150, 650);
            AddBlockerWide(-50, -750, 100);
            AddBlockerTall(350, -600, 50, 150);
            AddBlockerWide(-500, -150, 150);
            AddBlockerTall(-350, 300, 50, 150);
            AddBlockerCornerUR(50, 250);
            AddBlockerWide(50, 750, 100);
            AddBlockerCircle(-150, 450);
            AddBlockerWide(-1100, 750, 150);
            AddBlockerCircle(350, 450);
            AddBlockerCornerUL(-1150, 550);
            AddBlockerWide(500, 750, 150);
            AddBlockerCircle(150, 450);
            AddBlockerTall(150, 900, 50, 150);
            AddBlockerTall(650, 150, 50, 300);
            AddBlockerCornerLL(-1150, 350);
            AddBlockerCornerLL(450, -550);
            AddBlockerWide(-1100, -150, 150);
            
            AddBlockerCornerLL(750, 950);
            AddBlockerCornerLL(250, 950);
            AddBlockerCornerLL(-550, 950);
            AddBlockerCornerLL(-50, -850);
            AddBlockerCornerUR(-250, -950);
            AddBlockerCornerUR(1150, -650);
            AddBlockerCornerUR(1150, -50);
            AddBlockerCornerUR(1150, 250);
            AddBlockerCornerUR(1150, 850);
            AddBlockerCornerUR(550, 850);
            AddBlockerCornerUR(550, 250);
            AddBlockerCornerLR(-750, 950);
            AddBlockerCornerLR(550, 350);
            AddBlockerCornerLR(1150, 650);
            AddBlockerCornerLL(750, 350);
            AddBlockerCornerLR(1150, 50);
            AddBlockerCornerLR(1150, -250);
            AddBlockerCornerLR(1150, -850);
            AddBlockerCornerLR(550, 50);
            AddBlockerCornerLR(50, 950);
            AddBlockerCornerLR(550, 950);
            AddBlockerCornerLL(-550, -250);
            AddBlockerCornerUL(-550, -50);
            AddBlockerCircle(-350, -450);
            AddBlockerTall(-350, -600, 50, 150);
            AddBlockerCornerUR(50, 850);
            AddBlockerCornerUL(-1150, -50);
            AddBlockerCornerLL(-1150, -250);
            AddBlockerWide(-550, 750, 100);
            // This is the only call in the file that passes a fourth and fifth value to
            // AddBlockerWide: 50 and true. It sits on the same x as the trigger below it.
            AddBlockerWide(-250, 750, 200, 50, true);
            AddBlockerCircle(-350, 450);
            AddBlockerCornerLL(-550, 650);
            AddBlockerTall(150, 300, 50, 150);
            AddBlockerCircle(150, 750);
            AddBlockerCornerUL(250, 250);
            AddBlockerCornerUR(850, -350);
            AddBlockerCornerLR(850, -250);
            
            
            
            // Every MINE again gets 0 for the third value. Each FIGHTER gets 6 and true, and the
            // SWARM at (-250, 900) is the only swarm here given true. BULK entries get 0 or 6.
            AddEnemy(-500, 600, 0, EnemyType.MINE);
            AddEnemy(700, -750, 0, EnemyType.MINE);
            AddEnemy(600, -750, 0, EnemyType.MINE);
            AddEnemy(1100, 450, 0, EnemyType.MINE);
            AddEnemy(-800, 600, 0, EnemyType.BULK);
            AddEnemy(0, 600, 0, EnemyType.MINE);
            AddEnemy(0, -150, 0, EnemyType.MINE);
            AddEnemy(500, -150, 0, EnemyType.MINE);
            AddEnemy(1100, -450, 0, EnemyType.MINE);
            AddEnemy(-800, 900, 0, EnemyType.BULK);
            AddEnemy(800, -750, 0, EnemyType.MINE);
            AddEnemy(500, -750, 0, EnemyType.MINE);
            AddEnemy(-500, 150, 0, EnemyType.MINE);
            // The BULK enemies at (300, 300) and (300, 900) sit next to the drone items at (400,
            // 300), (500, 300), (400, 900) and (500, 900).
            AddEnemy(300, 300, 6, EnemyType.BULK);
            AddEnemy(300, 900, 6, EnemyType.BULK);
            AddEnemy(500, 0, 6, EnemyType.BULK);
            AddEnemy(1100, -600, 6, EnemyType.BULK);
            AddEnemy(-300, -300, 6, EnemyType.BULK);
            AddEnemy(800, 750, 0, EnemyType.MINE);
            AddEnemy(-400, 900, 2, EnemyType.SWARM);
            AddEnemy(-100, 900, 6, EnemyType.SWARM);
            AddEnemy(800, 150, 0, EnemyType.MINE);
            AddEnemy(200, -750, 0, EnemyType.MINE);
            AddEnemy(350, -900, 6, EnemyType.BULK);
            AddEnemy(-500, -300, 6, EnemyType.FIGHTER, true);
            AddEnemy(250, -350, 6, EnemyType.FIGHTER, true);
            AddEnemy(250, 50, 6, EnemyType.FIGHTER, true);
            AddEnemy(1000, 600, 6, EnemyType.FIGHTER, true);
            AddEnemy(1000, 300, 6, EnemyType.FIGHTER, true);
            AddEnemy(-250, 900, 6, EnemyType.SWARM, true);
            AddEnemy(1000, -600, 6, EnemyType.FIGHTER, true);
            
            // Seven AMMO_DRONE items fall within x -850..-750 and y 50..250, to the right of
            // PlayerStart at (-1150, 250). This count includes the ones added after PlayerStart.
            AddItem(-850, 200, ItemType.AMMO_DRONE);
            AddItem(400, 300, ItemType.AMMO_DRONE, true);
            AddItem(-1100, 900, ItemType.EXIT);
            AddItem(0, -900, ItemType.HEALTH);
            AddItem(1100, 0, ItemType.AMMO_KEY);
            AddItem(1100, -300, ItemType.AMMO_KEY);
            AddItem(-800, 150, ItemType.AMMO_DRONE);
            AddItem(400, 900, ItemType.AMMO_DRONE, true);
            AddItem(-300, -900, ItemType.HEALTH, true);
            AddItem(1000, -900, ItemType.GOLD_MED);
            AddItem(-1100, -300, ItemType.HEALTH);
            AddItem(-750, 100, ItemType.AMMO_DRONE, false);
            
            // PlayerStart gets 0 as its third value here, against 4 in Level05. The upgrade
            // station at (-1100, 0) is placed right after it, near the start point.
            PlayerStart(-1150, 250, 0);
            AddItem(-1100, 0, ItemType.UPGRADE_STATION);
            
            AddItem(-800, 50, ItemType.AMMO_DRONE, true);
            AddItem(-850, 100, ItemType.AMMO_DRONE, false);
            AddItem(-800, 250, ItemType.AMMO_DRONE, true);
            
            AddItem(-1100, 600, ItemType.GOLD_MED);
            AddItem(500, 300, ItemType.AMMO_DRONE);
            AddItem(500, 900, ItemType.AMMO_DRONE);
            AddItem(-1100, -900, ItemType.HINT);
            AddItem(-750, 200, ItemType.AMMO_DRONE);
            AddItem(-500, 900, ItemType.GOLD_MED);
            AddItem(-800, -600, ItemType.AMMO_BOMB);
            AddItem(1100, 900, ItemType.GOLD_MED);
            AddItem(1000, 900, ItemType.GOLD_MED);
            // This is the same point as the AddTrigger centre set at the top of the method.
            AddItem(-250, 600, ItemType.GOLD_LARGE);
            AddItem(800, -300, ItemType.HEALTH);
            AddItem(0, -500, ItemType.GOLD_MED);
            AddItem(0, 900, ItemType.GOLD_MED);
            AddItem(1100, -900, ItemType.GOLD_MED);
            AddItem(-1000, 600, ItemType.GOLD_MED);
            AddItem(0, -600, ItemType.GOLD_MED);
        }
    }
}
