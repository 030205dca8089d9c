/*
 * Builds three levels by calling placement helpers of the same partial class with literal
 * coordinates. Each method follows the same order: set the level size, add one trigger, then
 * blockers, enemies, the player start and items. The methods keep no state of their own, so
 * whatever those helpers record is the whole level. Positions use both signs on both axes. Level30
 * is laid out as a mirror image around the origin, while Levels 31 and 32 are grids of 50-unit
 * pieces.
 */
namespace Ralvelia
{
	public partial class SpawnManager
	{

        /// <summary>
        /// Almost every blocker here comes in copies reflected across one or both axes. For
        /// example, Circle sits at (±1300, ±300) and the Tall at (±700, ±775). The exceptions are
        /// the laser and the invisible Tall on the left, which have no right-hand twin. When moving
        /// a piece, move its reflected copies too, or the two halves stop matching.
        /// </summary>
        public void Level30()
        {
            //SET LEVEL SIZE
            SetLevelSize(1600, 800, 100);
            // Unlike Levels 31 and 32, no item is placed at this trigger's first two coordinates.
            // Its x of 725 lies between the centre and the player start at x 1450.
            AddTrigger(725, 0, 575, 800);
            // The six breakable blockers are symmetric too: four at (±400, ±300) and two at (±900,
            // 0), all with size 100, the same value passed as SetLevelSize's third argument.
            AddBlockerBreakable(-400, -300, 100);
            AddBlockerBreakable(-400, 300, 100);
            AddBlockerBreakable(400, 300, 100);
            AddBlockerBreakable(400, -300, 100);
            AddBlockerBreakable(-900, 0, 100);
            AddBlockerBreakable(900, 0, 100);
            // Corner names follow the reflection. Flipping x swaps the second letter, so CornerLR
            // at (1500, 100) pairs with CornerLL at (-1500, 100). Flipping y swaps the first
            // letter, so it pairs with CornerUR at (1500, -100).
            AddBlockerCornerLR(1500, 100, 100, false);
            AddBlockerCornerUR(1500, -100, 100, false);
            AddBlockerCircle(700, 700, 100, false);
            AddBlockerCircle(1300, 300, 100, false);
            AddBlockerTall(700, 775, 100, 75, false);
            // 675-25 evaluates to 650 and 275+200 to 475. The same sizes repeat in the Wide
            // blockers at (±1475, ±850) and the Tall blockers at (±1675, ±575), so a change to one
            // copy needs the same change in the other three.
            AddBlockerWide(1475, 850, 175, 675-25, false);
            AddBlockerCornerLR(1100, 700, 100, false);
            AddBlockerTall(1675, 575, 275+200, 275, false);
            AddBlockerCornerLL(900, 700, 100, false);
            AddBlockerCornerLR(500, 700, 100, false);
            AddBlockerCircle(-700, 700, 100, false);
            AddBlockerWide(1475, -850, 175, 675-25, false);
            AddBlockerTall(1675, -575, 275+200, 275, false);
            AddBlockerCircle(-700, -700, 100, false);
            AddBlockerCircle(700, -700, 100, false);
            AddBlockerWide(-1475, -850, 175, 675-25, false);
            AddBlockerWide(-1475, 850, 175, 675-25, false);
            AddBlockerTall(-1675, -575, 275+200, 275, false);
            AddBlockerCornerUL(900, -700, 100, false);
            AddBlockerCornerUR(500, -700, 100, false);
            AddBlockerCornerUR(-900, -700, 100, false);
            AddBlockerCornerUL(-500, -700, 100, false);
            AddBlockerTall(-1675, 575, 275+200, 275, false);
            AddBlockerCircle(-1300, 300, 100, false);
            AddBlockerCircle(-1300, -300, 100, false);
            AddBlockerCornerLL(-1100, 700, 100, false);
            AddBlockerCornerLR(-900, 700, 100, false);
            AddBlockerCornerLL(-500, 700, 100, false);
            AddBlockerTall(-700, 775, 100, 75, false);
            AddBlockerCornerLL(-1500, 100, 100, false);
            AddBlockerCornerUL(-1500, -100, 100, false);
            AddBlockerTall(-700, -775, 100, 75, false);
            AddBlockerTall(700, -775, 100, 75, false);
            AddBlockerCornerUL(-1100, -700, 100, false);
            // The laser and the invisible Tall below stand only on the left, both at y 0. They sit
            // on the same line as the exit at (-1500, 0), on either side of it.
            AddBlockerLaserTall(-1300, 0, 15, 200);
            // In this level, only this central Tall and the four corners at (±200, ±700) pass true
            // as the last argument. The items passing true also lie near the middle, between x
            // -500 and 350.
            AddBlockerTall(0, 0, 100, 850, true);
            AddBlockerCornerLR(-200, 700, 100, true);
            AddBlockerCornerLL(200, 700, 100, true);
            AddBlockerCornerUL(200, -700, 100, true);
            AddBlockerCornerUR(-200, -700, 100, true);
            AddBlockerCornerUR(1100, -700, 100, false);
            AddBlockerCircle(1300, -300, 100, false);
            // This Circle shares the origin with the Tall added above. The two differ in size
            // arguments and in the final flag.
            AddBlockerCircle(0,0,100,false);
            AddBlockerInvisTall(-1675, 0, 475, 300);
            // The boss at (-600, 0) passes false. The four jammers at (±700, ±500) pass true,
            // matching the reflected layout.
            AddEnemy(-600,     0, 2, EnemyType.BOSS2, false);
            AddEnemy(-700,  -500, 2, EnemyType.JAMMER, true);
            AddEnemy(-700,   500, 2, EnemyType.JAMMER, true);
            AddEnemy( 700,   500, 2, EnemyType.JAMMER, true);
            AddEnemy( 700,  -500, 2, EnemyType.JAMMER, true);
            // The player starts on the right, near the upgrade station at (1500, 100). The exit is
            // at the far left, so the route between them crosses the centre.
            PlayerStart(1450, -150, 6);
            AddItem(-1500,      0,  ItemType.EXIT, false);
            AddItem(-1000,   -700,  ItemType.HEALTH, false);
            AddItem(-1000,   700,  ItemType.HEALTH, false);
            // The ammo drones form two rows of three, at x 900, 1000 and 1100 on y 700 and on y
            // -700. Each row sits between the corner pieces at x 900 and 1100 on that side.
            AddItem(900,    700,  ItemType.AMMO_DRONE, false);
            AddItem(1100,   700,  ItemType.AMMO_DRONE, false);
            AddItem(1000,   700,  ItemType.AMMO_DRONE, false);
            AddItem(900,    -700,  ItemType.AMMO_DRONE, false);
            AddItem(1000,   -700,  ItemType.AMMO_DRONE, false);
            AddItem(1100,   -700,  ItemType.AMMO_DRONE, false);
            AddItem(1500,   100,  ItemType.UPGRADE_STATION, false);
            // These health items and the eight drones at x -500 to -200 pass true. They lie in the
            // central band, like the blockers that pass true.
            AddItem(350,   700,  ItemType.HEALTH, true);
            AddItem(350,   -700,  ItemType.HEALTH, true);
            AddItem(-500,   -700,  ItemType.AMMO_DRONE, true);
            AddItem(-400,   -700,  ItemType.AMMO_DRONE, true);
            AddItem(-300,   -700,  ItemType.AMMO_DRONE, true);
            AddItem(-200,   -700,  ItemType.AMMO_DRONE, true);
            AddItem(-200,   700,  ItemType.AMMO_DRONE, true);
            AddItem(-300,   700,  ItemType.AMMO_DRONE, true);
            AddItem(-400,   700,  ItemType.AMMO_DRONE, true);
            AddItem(-500,   700,  ItemType.AMMO_DRONE, true);

            // Four large gold items surround the exit at (-1500, 0), at x offsets of 0 and +100
            // and y offsets of ±100.
            AddItem(-1500, 100, ItemType.GOLD_LARGE, false);
            AddItem(-1400, 100, ItemType.GOLD_LARGE, false);
            AddItem(-1400, -100, ItemType.GOLD_LARGE, false);
            AddItem(-1500, -100, ItemType.GOLD_LARGE, false);
        }
        /// <summary>
        /// Many straight blockers here are capped by circles at both ends. A Wide's third argument,
        /// or a Tall's fourth, is the distance from its centre to each cap. Moving or resizing a
        /// segment therefore means moving its end circles as well.
        /// </summary>
        public void Level31()
        {
            //SET LEVEL SIZE
            SetLevelSize(1500, 1100, 50);
            // The first two arguments match the AMMO_BOMB item at (1400, 100) placed at the end of
            // this method.
            AddTrigger(1400, 100, 100, 175);

            //BLOCKERS

            AddBlockerWide(-800, 250, 450, 50, false);
            // Circles in this level sit on a 300-unit grid of x values (-1250, -950, -650, -350,
            // -50, 250, 550, 850, 1150). Most Wide and Tall segments span between two neighbouring
            // grid points.
            AddBlockerCircle(-350, -450, 50, false);
            AddBlockerCircle(-350, 550, 50, false);
            AddBlockerTall(-1250, 850, 50, 300, false);
            AddBlockerCircle(-1250, 250, 50, false);
            AddBlockerCircle(-50, 250, 50, false);
            AddBlockerCircle(850, 250, 50, false);
            AddBlockerWide(400, 250, 450, 50, false);
            // This column at x -350 covers y from -450 to 550 (50 ± 500). That range takes it past
            // the row at y 250, where the Wide at -800 ends at x -800 + 450 = -350.
            AddBlockerTall(-350, 50, 50, 500, false);
            AddBlockerCircle(1150, 250, 50, false);
            AddBlockerCircle(-350, -750, 50, false);
            AddBlockerTall(-950, 1000, 50, 150, false);
            AddBlockerWide(1350, 250, 200, 50, false);
            AddBlockerTall(-350, -950, 50, 200, false);
            AddBlockerCircle(-950, 850, 50, false);
            AddBlockerCircle(-1250, 550, 50, false);
            AddBlockerCircle(-950, 550, 50, false);
            AddBlockerTall(-950, 400, 50, 150, false);
            AddBlockerWide(-1100, 550, 150, 50, false);
            AddBlockerCornerUR(-1050, 350, 50, false);
            AddBlockerCornerLR(-1050, 450, 50, false);
            AddBlockerCornerUL(-1150, 650, 50, false);
            AddBlockerCornerLR(-1050, 1050, 50, false);
            AddBlockerCornerLL(-1150, 1050, 50, false);
            AddBlockerCornerLL(-850, 1050, 50, false);

            AddBlockerCircle(-50, -50, 50, false);
            AddBlockerWide(-200, -50, 150, 50, false);
            AddBlockerCircle(-650, -450, 50, false);
            AddBlockerWide(-500, -450, 150, 50, false);
            AddBlockerCornerLR(1450, 150, 50, false);
            AddBlockerCornerUR(1450, 350, 50, false);
            AddBlockerCornerUL(-250, 50, 50, false);
            AddBlockerCornerLL(-250, -150, 50, false);
            AddBlockerCornerUR(-450, -350, 50, false);
            AddBlockerCornerUR(-450, -1050, 50, false);
            AddBlockerCornerUL(-250, -1050, 50, false);
            AddBlockerCornerUL(-850, 350, 50, false);
            AddBlockerCornerLR(-450, 150, 50, false);
            AddBlockerCircle(250, -50, 50, false);
            // Worked cap example: the Wide at 550 with reach 300 ends at 550 - 300 = 250 and 550 +
            // 300 = 850, where the two Circles on either side of it stand.
            AddBlockerWide(550, -50, 300, 50, false);
            AddBlockerCircle(850, -50, 50, false);
            AddBlockerWide(-950, -750, 300, 50, false);
            AddBlockerCircle(-650, -750, 50, false);
            AddBlockerCircle(-1250, -750, 50, false);
            AddBlockerCornerUR(-450, 350, 50, false);
            AddBlockerCircle(-1050, -450, 50, false);
            AddBlockerCircle(-850, -450, 50, false);
            AddBlockerCircle(-850, -50, 50, false);
            AddBlockerCircle(-1050, -50, 50, false);
            AddBlockerCircle(-1250, -50, 50, false);
            AddBlockerCircle(-1250, -450, 50, false);
            AddBlockerCircle(-1250, -950, 50, false);
            AddBlockerCircle(-650, -950, 50, false);
            AddBlockerTall(-850, -250, 50, 200, false);
            AddBlockerTall(-1250, -250, 50, 200, false);
            AddBlockerCircle(-650, -250, 50, false);
            AddBlockerCircle(-50, -450, 50, false);
            AddBlockerCircle(250, -450, 50, false);
            AddBlockerCircle(850, -450, 50, false);
            AddBlockerCircle(1150, -450, 50, false);
            // The blockers passing true all cluster on the right edge, at x 1250 to 1450 and y
            // -550 to 50, below the trigger at (1400, 100).
            AddBlockerWide(1350, -450, 200, 50, true);
            AddBlockerCircle(850, -950, 50, false);
            AddBlockerCircle(250, -950, 50, false);
            AddBlockerCircle(-50, -950, 50, false);
            AddBlockerTall(-50, -700, 50, 250, false);
            AddBlockerTall(1150, -800, 50, 350, false);
            AddBlockerCircle(550, -250, 50, false);
            AddBlockerCircle(550, -450, 50, false);
            AddBlockerCircle(550, -750, 50, false);
            // Tall cap example: 600 ± 150 gives y -450 and -750, which are the Circles at x 550
            // just above.
            AddBlockerTall(550, -600, 50, 150, false);
            AddBlockerCircle(-50, -250, 50, false);
            AddBlockerWide(100, -250, 150, 50, false);
            AddBlockerCircle(250, -250, 50, false);
            AddBlockerCircle(1150, -50, 50, false);
            AddBlockerCircle(-650, 550, 50, false);
            AddBlockerCircle(-650, 850, 50, false);
            AddBlockerTall(-650, 700, 50, 150, false);
            AddBlockerCircle(-350, 850, 50, false);
            AddBlockerCircle(-50, 550, 50, false);
            AddBlockerCircle(-50, 850, 50, false);
            AddBlockerCircle(250, 850, 50, false);
            AddBlockerCircle(250, 550, 50, false);
            AddBlockerCircle(850, 550, 50, false);
            AddBlockerCircle(850, 850, 50, false);
            AddBlockerWide(550, 850, 300, 50, false);
            AddBlockerCircle(1150, 850, 50, false);
            AddBlockerCircle(1150, 550, 50, false);
            AddBlockerTall(1150, 700, 50, 150, false);
            AddBlockerWide(-200, 550, 150, 50, false);
            AddBlockerCornerLL(-250, 450, 50, false);
            AddBlockerCornerUR(1450, 50, 50, true);
            AddBlockerWide(1350, -50, 200, 50, true);
            AddBlockerCornerLR(-1350, 1050, 50, false);
            AddBlockerCornerLR(1450, -150, 50, true);
            AddBlockerCornerLL(1250, -550, 50, true);
            AddBlockerCornerUL(1250, -1050, 50, false);
            AddBlockerCornerUR(1050, -1050, 50, false);
            AddBlockerCornerLR(1450, -550, 50, true);
            AddBlockerCornerUR(1450, -350, 50, true);

            // Only the two MINISPIN enemies pass true as the last argument; every other enemy in
            // this level passes false.
            AddEnemy(-500, 700, 2, EnemyType.MINISPIN,  true);
            AddEnemy(-1050, -250, 4, EnemyType.FIGHTER,  false);
            AddEnemy(-500, 100, 6, EnemyType.TANK,  false);
            AddEnemy(550, 100, 2, EnemyType.MINISPIN,  true);
            AddEnemy(1000, 250, 0, EnemyType.TANK, false);
            AddEnemy(-950, 750, 2, EnemyType.TANK,  false);
            AddEnemy(-950, 650, 2, EnemyType.TANK,  false);
            AddEnemy(-1400, -600, 4, EnemyType.FIGHTER,  false);
            AddEnemy(-750, -950, 6, EnemyType.TANK,  false);
            AddEnemy(-1150, -950, 6, EnemyType.TANK,  false);
            AddEnemy(-950, -950, 6, EnemyType.JAMMER,  false);
            AddEnemy(850, -700, 6, EnemyType.JAMMER,  false);
            AddEnemy(250, -700, 6, EnemyType.JAMMER,  false);
            AddEnemy(250, -350, 6, EnemyType.FIGHTER,  false);
            AddEnemy(250, -1050, 6, EnemyType.FIGHTER,  false);
            AddEnemy(850, -1050, 6, EnemyType.FIGHTER,  false);
            AddEnemy(850, -325, 6, EnemyType.FIGHTER,  false);
            AddEnemy(550, -150, 6, EnemyType.TANK,  false);
            AddEnemy(300, 1000, 0, EnemyType.FIGHTER,  false);
            AddEnemy(800, 1000, 0, EnemyType.FIGHTER, false);
            AddEnemy(1350, 850, 6, EnemyType.FIGHTER,  false);
            AddEnemy(1350, 550, 6, EnemyType.FIGHTER,  false);
            AddEnemy(1300, -600, 6, EnemyType.FIGHTER, false);
            AddEnemy(1000, 850, 0, EnemyType.TANK, false);
            AddEnemy(550, 550, 6, EnemyType.JAMMER,  false);
            AddEnemy(-200, 700, 2, EnemyType.FIGHTER,  false);
            AddEnemy(-200, 1000, 2, EnemyType.FIGHTER, false);
            AddEnemy(-650, 400, 6, EnemyType.JAMMER,  false);
            AddEnemy(-650, 1000, 6, EnemyType.JAMMER,  false);
            AddEnemy(1300, -875, 6, EnemyType.FIGHTER,  false);
            AddEnemy(1400, -750, 6, EnemyType.FIGHTER,  false);

            // The player starts at the top-left corner, close to the exit at (-1100, 1000).
            PlayerStart(-1450, 950, 0);
            // The exit's x of -1100 is midway between the corners at -1150 and -1050 on y 1050.
            AddItem(-1100,    1000,  ItemType.EXIT, false);
            AddItem(-200, 850, ItemType.HEALTH, true);
            AddItem(-1100, 400, ItemType.UPGRADE_STATION, false);
            // The seven ammo drones lie on a 50-unit diagonal grid around (-500, -300). The three
            // at y -250 to -150 pass true, and the rest pass false.
            AddItem(-550, -350, ItemType.AMMO_DRONE, false);
            AddItem(-450, -250, ItemType.AMMO_DRONE, false);
            AddItem(-500, -300, ItemType.AMMO_DRONE, false);
            AddItem(-450, -350, ItemType.AMMO_DRONE, false);
            AddItem(-550, -250, ItemType.AMMO_DRONE, true);
            AddItem(-500, -200, ItemType.AMMO_DRONE, true);
            AddItem(-450, -150, ItemType.AMMO_DRONE, true);
            AddItem(-750, -250, ItemType.HEALTH, false);
            AddItem(550, -850, ItemType.HEALTH, false);
            AddItem(-200, 400, ItemType.GOLD_LARGE, false);
            // This bomb ammo sits at the same position as the trigger added at the start of this
            // method.
            AddItem(1400, 100, ItemType.AMMO_BOMB, false);
            AddItem(-200, -1000, ItemType.GOLD_LARGE, false);
            AddItem(-1400, -1000, ItemType.GOLD_LARGE, false);
            AddItem(-500, -1000, ItemType.GOLD_LARGE, false);
            AddItem(1400, 1000, ItemType.GOLD_LARGE, false);
            AddItem(1400, 400, ItemType.GOLD_LARGE, false);
            AddItem(1350, -1000, ItemType.HEALTH, false);
        }
        /// <summary>
        /// The layout uses 50-unit pieces like Level31, with circles capping most Wide and Tall
        /// segments. The player starts at the top-right corner, and the exit sits at the opposite
        /// bottom-left corner. The bomb ammo and its trigger lie near the exit.
        /// </summary>
        public void Level32()
        {
            //SET LEVEL SIZE
            SetLevelSize(1500, 1200, 50);
            // The first two arguments match the AMMO_BOMB at (-1300, -500) near the end of this
            // method. Two gold items sit 100 units to each side of it.
            AddTrigger(-1300, -500, 100, 100);

            //BLOCKERS

            AddBlockerTall(-1250, -1100, 50, 150, false);
            AddBlockerTall(1250, 1100, 50, 150, false);
            // This Wide reaches 750 ± 800, from x -50 to 1550. Its left end is the Circle at (-50,
            // 350), and its right end passes the level width of 1500.
            AddBlockerWide(750, 350, 800, 50, false);

            AddBlockerTall(1250, 500, 50, 150, false);
            AddBlockerCircle(1250, 950, 50, false);
            AddBlockerCircle(1250, 650, 50, false);
            AddBlockerCircle(-50, 350, 50, false);
            AddBlockerCircle(-50, -350, 50, false);

            AddBlockerWide(-550, -350, 500, 50, false);
            AddBlockerCircle(-1250, -950, 50, false);
            AddBlockerCircle(-1150, -650, 50, false);
            AddBlockerTall(-1050, -500, 50, 150, false);
            AddBlockerCircle(-50, -650, 50, false);

            AddBlockerTall(-50, -500, 50, 150, false);
            AddBlockerCircle(-50, 650, 50, false);
            AddBlockerCircle(-50, 950, 50, false);
            AddBlockerCircle(350, 650, 50, false);
            AddBlockerCircle(350, 950, 50, false);

            AddBlockerTall(350, 800, 50, 150, false);
            AddBlockerCircle(750, 650, 50, false);
            AddBlockerCircle(750, 950, 50, false);
            AddBlockerWide(-1100, 350, 150, 50, false);
            AddBlockerCircle(-1250, 350, 50, false);

            AddBlockerCircle(-950, 350, 50, false);
            AddBlockerCircle(-650, 350, 50, false);
            AddBlockerCircle(-350, 350, 50, false);
            AddBlockerWide(-500, 350, 150, 50, false);
            AddBlockerCircle(-50, -150, 50, false);

            AddBlockerCircle(-50, 150, 50, false);
            AddBlockerTall(-50, 0, 50, 150, false);
            AddBlockerCircle(-950, 650, 50, false);
            AddBlockerCircle(-950, 950, 50, false);
            AddBlockerCircle(-1250, 50, 50, false);

            AddBlockerTall(-1250, 200, 50, 150, false);
            AddBlockerCircle(-650, 950, 50, false);
            AddBlockerCircle(-350, 950, 50, false);
            AddBlockerWide(-500, 950, 150, 50, false);
            AddBlockerCircle(-650, -150, 50, false);

            AddBlockerCircle(-950, -150, 50, false);
            AddBlockerTall(-1050, -800, 50, 150, false);
            AddBlockerCircle(-1050, -650, 50, false);
            AddBlockerCircle(-1050, -950, 50, false);
            AddBlockerCircle(-50, -950, 50, false);

            AddBlockerCircle(450, -650, 50, false);
            AddBlockerCircle(250, -150, 50, false);
            AddBlockerCircle(750, -650, 50, false);
            AddBlockerCircle(750, -950, 50, false);
            AddBlockerCircle(750, -150, 50, false);
            
            AddBlockerCircle(1250, -650, 50, false);
            AddBlockerCircle(1250, -150, 50, false);
            AddBlockerCircle(1250, -950, 50, false);
            // Both Wides reach 1000 ± 250, ending at the Circles on x 750 and 1250 in their rows.
            AddBlockerWide(1000, -950, 250, 50, false);
            AddBlockerWide(1000, -150, 250, 50, false);

            AddBlockerCircle(750, -350, 50, false);
            AddBlockerTall(750, -500, 50, 150, false);
            AddBlockerCircle(450, 150, 50, false);
            AddBlockerCircle(250, -650, 50, false);
            AddBlockerCircle(450, -950, 50, false);

            AddBlockerCircle(1050, -650, 50, false);
            AddBlockerCircle(550, 650, 50, false);
            AddBlockerCircle(550, 950, 50, false);
            AddBlockerTall(550, 1100, 50, 150, false);
            AddBlockerCircle(1250, 50, 50, false);
            
            AddBlockerCircle(-450, -650, 50, false);
            AddBlockerCircle(-650, -650, 50, false);
            AddBlockerCircle(-650, -950, 50, false);
            AddBlockerCircle(-450, -950, 50, false);
            AddBlockerTall(-450, -800, 50, 150, false);

            AddBlockerCornerLL(-1150, 250, 50, false);
            // These three corners, like the Wide at (-1300, -350) below, pass true and sit around
            // the trigger at (-1300, -500). Apart from them, only the corner at (-150, -450) and
            // the Circles stand nearby.
            AddBlockerCornerUL(-1450, -250, 50, true);
            AddBlockerCornerLL(-1450, -450, 50, true);
            AddBlockerCornerLR(-1150, -450, 50, true);
            AddBlockerCornerLL(-950, -450, 50, false);

            AddBlockerCornerUL(-1150, -1150, 50, false);
            AddBlockerCornerUR(-1350, -1150, 50, false);
            AddBlockerCornerLR(-150, -450, 50, false);
            AddBlockerCornerUL(1350, 450, 50, false);
            AddBlockerCornerUR(1450, 450, 50, false);
            
            AddBlockerCornerLL(1350, 1150, 50, false);
            AddBlockerCornerLR(1150, 1150, 50, false);
            AddBlockerCornerLL(650, 1150, 50, false);
            AddBlockerCornerLR(450, 1150, 50, false);
            AddBlockerCornerUR(1150, 450, 50, false);

            AddBlockerCornerLR(1450, 250, 50, false);
            AddBlockerCircle(-1250, 950, 50, false);
            AddBlockerCircle(-1050, -350, 50, false);
            // Reaching 1300 ± 250, this Wide ends at the Circle at (-1050, -350) and runs to x
            // -1550, past the left edge. It is the only Wide in this level that passes true.
            AddBlockerWide(-1300, -350, 250, 50, true);
            AddBlockerCircle(-1450, -650, 50, false);

            // The two 50-reach Wides at x -1100 and -1500 sit on either side of the fake Wide
            // centred at -1300 on the same row y -650. The four corners at x -1450 and -1150 frame
            // that row above and below.
            AddBlockerWide(-1100, -650, 50, 50, false);
            AddBlockerWide(-1500, -650, 50, 50, false);
            AddBlockerCornerUL(-1450, -550, 50, false);
            AddBlockerCornerLL(-1450, -750, 50, false);
            AddBlockerCornerLR(-1150, -750, 50, false);

            AddBlockerCornerUR(-1150, -550, 50, false);
            // The fake Wide closes the row between the two small Wides, directly below the trigger
            // and bomb at (-1300, -500).
            AddBlockerFakeWide(-1300, -650, 150, 50);

            AddEnemy(-1400, -150, 2, EnemyType.TANK, false);
            AddEnemy(550, 800, 2, EnemyType.TANK, false);
            AddEnemy(-950, 800, 2, EnemyType.TANK, false);
            AddEnemy(-50, 500, 2, EnemyType.FIGHTER, false);
            AddEnemy(-50, 1100, 2, EnemyType.FIGHTER, false);

            AddEnemy(-950, -250, 2, EnemyType.FIGHTER, false);
            AddEnemy(-1400,75, 2, EnemyType.FIGHTER, false);
            AddEnemy(100,-1000, 4, EnemyType.FIGHTER, false);
            AddEnemy(600, -1100, 4, EnemyType.FIGHTER, false);
            AddEnemy(1400, -1000, 4, EnemyType.FIGHTER, false);

            AddEnemy(-1300, -800, 2, EnemyType.FIGHTER, false);
            AddEnemy(-1400, -1000, 2, EnemyType.FIGHTER, false);
            AddEnemy(-1050, -1100, 2, EnemyType.SWARM, false);
            AddEnemy(-900, -500, 2, EnemyType.SWARM, false);
            AddEnemy(-200, -500, 2, EnemyType.SWARM, false);

            AddEnemy(-200, -1100, 2, EnemyType.SWARM, false);
            AddEnemy(-1250, 500, 2, EnemyType.SWARM, false);
            AddEnemy(-1250, 800, 2, EnemyType.SWARM, false);
            AddEnemy(-800, -150, 2, EnemyType.SWARM, false);
            AddEnemy(100, -650, 2, EnemyType.SWARM, false);

            AddEnemy(600, -650, 2, EnemyType.SWARM, false);
            AddEnemy(1250, 200, 6, EnemyType.TANK, false);
            AddEnemy(-50, -800, 2, EnemyType.TANK, false);
            AddEnemy(-650, -1100, 4, EnemyType.FIGHTER, false);
            AddEnemy(100, -150, 6, EnemyType.TANK, false);

            AddEnemy(-1200, -150, 2, EnemyType.TANK, false);
            // Only the three CIRCLER enemies pass true as the last argument; every other enemy
            // here passes false.
            AddEnemy(1000, -400, 2, EnemyType.CIRCLER, true);
            AddEnemy(-500, 650, 2, EnemyType.CIRCLER, true);
            AddEnemy(-300, -800, 2, EnemyType.CIRCLER, true);

            // The start at (1350, 1050) is in the opposite corner from the exit at (-1400, -1100).
            PlayerStart(1350, 1050, 0);
            AddItem(-1400, -1100,  ItemType.EXIT, false);
            AddItem(1400, 500, ItemType.UPGRADE_STATION, false);
            AddItem(-1400, 1100, ItemType.GOLD_LARGE, false);
            AddItem(1400,  200, ItemType.GOLD_LARGE, false);
            AddItem(1400, -1100, ItemType.GOLD_LARGE, false);

            AddItem(-1300, -500, ItemType.AMMO_BOMB, false); //unlock first gauntlet area
            AddItem(900, -650, ItemType.HEALTH, false); //after passing the large strafing wall while heading toward more 'gauntlet'
            AddItem(-1100, 950, ItemType.HEALTH, false); //guards the entrance to the box with the exit in it
            AddItem(-650, -800, ItemType.HEALTH, false); // guards the entrance to a room of tanks



            //a room of ammo drones toward the top 
            AddItem(1100,450,ItemType.AMMO_DRONE, false);
            AddItem(1150,500,ItemType.AMMO_DRONE, false);

            AddItem(1150,600,ItemType.AMMO_DRONE, false);
            AddItem(1100,550,ItemType.AMMO_DRONE, false);
            AddItem(1050,500,ItemType.AMMO_DRONE, false);
            AddItem(1000,450,ItemType.AMMO_DRONE, false);
            // The six drones passing true lie on a 50-unit diagonal near the player start. The six
            // passing false lie next to the upgrade station at (1400, 500).
            AddItem(1150,1100,ItemType.AMMO_DRONE, true);
            AddItem(1100,1150,ItemType.AMMO_DRONE, true);

            AddItem(1000,1150,ItemType.AMMO_DRONE, true);
            AddItem(1150,1000,ItemType.AMMO_DRONE, true);
            AddItem(1100,1050,ItemType.AMMO_DRONE, true);
            AddItem(1050,1100,ItemType.AMMO_DRONE, true);
            AddItem(-50, 800, ItemType.HEALTH, true);


            // Together with the large gold at (-1400, 1100), (1400, 200) and (1400, -1100), these
            // complete the level's six gold pickups. Two of them flank the bomb.
            AddItem(-1100, 200, ItemType.GOLD_LARGE, false);
            AddItem(-1400, -500, ItemType.GOLD_LARGE, false);
            AddItem(-1200, -500, ItemType.GOLD_LARGE, false);
        }
	}
}
