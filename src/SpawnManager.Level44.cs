using UnityEngine;

namespace Ralvelia
{
	public partial class SpawnManager
	{
		public void Level44 ()
		{
			SetLevelSize (900.0f, 900.0f, 150.0f);
			AddBlockerLaserCircle (450, 450, 150);
			AddBlockerCircle (450, 750, 50, false);
			AddBlockerCircle (750, 450, 50, false);
			AddBlockerCircle (450, 150, 50, false);
			AddBlockerCircle (150, 450, 50, false);
			AddBlockerTall (450, 850, 50, 100, false);
			AddBlockerWide (850, 450, 100, 50, false);
			AddBlockerTall (450, 50, 50, 100, false);
			AddBlockerWide (50, 450, 100, 50, false);
			AddBlockerTall (-50, 450, 50, 300, false);
			AddBlockerCircle (-50, 150, 50, false);
			AddBlockerCircle (150, -50, 50, false);
			AddBlockerCircle (-50, 750, 50, false);
			AddBlockerCircle (750, -50, 50, false);
			AddBlockerWide (450, -50, 300, 50, false);
			AddBlockerCornerUL (650, 150, 150, false);
			AddBlockerCornerUR (250, 150, 150, false);
			AddBlockerCornerLL (150, 250, 150, false);
			AddBlockerCornerUL (150, 650, 150, false);
			AddBlockerCornerLR (250, 750, 150, false);
			AddBlockerCornerLL (650, 750, 150, false);
			AddBlockerCornerUR (750, 650, 150, false);
			AddBlockerCornerLR (750, 250, 150, false);
			AddBlockerCircle (-250, 450, 150, false);
			AddBlockerCircle (-750, 450, 150, false);
			AddBlockerCircle (450, -250, 150, false);
			AddBlockerCircle (450, -750, 150, false);
			AddBlockerTall (450, -150, 150, 100, false);
			AddBlockerTall (450, -850, 150, 100, false);
			AddBlockerWide (-150, 450, 100, 150, false);
			AddBlockerWide (-850, 450, 100, 150, false);
			AddBlockerCornerLR (-250, 150, 150, false);
			AddBlockerCornerUR (-250, 750, 150, false);
			AddBlockerCornerUL (-750, 750, 150, false);
			AddBlockerCornerLL (-750, 150, 150, false);
			AddBlockerCornerUR (150, -750, 150, false);
			AddBlockerCornerUL (750, -750, 150, false);
			AddBlockerCornerLR (150, -250, 150, false);
			AddBlockerCornerLL (750, -250, 150, false);

			AddBlockerCircle (-50, -50, 50, false);
			AddBlockerCircle (-550, -150, 150, false);
			AddBlockerCircle (-150, -550, 150, false);
			AddBlockerCircle (-750, 150, 50, false);
			AddBlockerCircle (-250, 150, 50, false);
			AddBlockerCircle (-250, -250, 50, false);
			AddBlockerCircle (-450, -450, 50, false);
			AddBlockerCornerLL (-750, -750, 150, false);
			AddBlockerLaserCircle (-800, -150, 100);
			AddBlockerLaserCircle (-150, -800, 100);
			AddBlockerCircle (150, -250, 50, false);
			AddBlockerLaserCircle (450, 450, 100);
			AddBlockerCircle (-650, -550, 50, false);
			AddBlockerWide (-800, -550, 150, 50, false);
			AddBlockerCornerUL (-750, -350, 150, false);
			AddBlockerWide (-500, 750, 250, 50, false);
			AddBlockerCircle (150, -750, 50, false);
			AddBlockerCircle (750, -750, 50, false);
			AddBlockerCircle (750, -250, 50, false);
			AddBlockerCircle (-250, 750, 50, false);
			AddBlockerCircle (-750, 750, 50, false);
			AddBlockerCircle (150, 750, 50, false);
			AddBlockerCircle (150, 150, 50, false);
			AddBlockerCircle (750, 150, 50, false);
			AddBlockerWide (-500, 150, 250, 50, false);
			AddBlockerTall (150, -500, 50, 250, false);
			AddBlockerTall (750, -500, 50, 250, false);

			PlayerStart (-800, -800, 2); // Bottom Left

			AddItem (-850, 750, ItemType.AMMO_KEY);
			AddItem (400, 450, ItemType.GOLD_MED);
			AddItem (450, 400, ItemType.GOLD_MED);
			AddItem (500, 450, ItemType.GOLD_MED);
			AddItem (450, 500, ItemType.GOLD_MED);
			AddItem (-200, -800, ItemType.AMMO_KEY);
			AddItem (-800, -200, ItemType.AMMO_KEY);
			AddItem (-800, -100, ItemType.AMMO_BOMB);
			AddItem (-100, -800, ItemType.AMMO_BOMB);
			AddItem (750, -850, ItemType.AMMO_KEY);
			AddItem (-550, 850, ItemType.GOLD_MED);
			AddItem (850, -550, ItemType.GOLD_MED);
			AddItem (850, -450, ItemType.GOLD_MED);
			AddItem (-450, 850, ItemType.GOLD_MED);
			AddItem (-500, 450, ItemType.GOLD_MED);
			AddItem (150, 250, ItemType.GOLD_SMALL);
			AddItem (150, 650, ItemType.GOLD_SMALL);
			AddItem (250, 750, ItemType.GOLD_SMALL);
			AddItem (250, 150, ItemType.GOLD_SMALL);
			AddItem (650, 150, ItemType.GOLD_SMALL);
			AddItem (750, 250, ItemType.GOLD_SMALL);
			AddItem (650, 850, ItemType.AMMO_DRONE);
			AddItem (450, -500, ItemType.GOLD_MED);
			AddItem (550, 750, ItemType.AMMO_DRONE);
			AddItem (750, 550, ItemType.AMMO_DRONE);
			AddItem (-150, -150, ItemType.GOLD_MED);
			AddItem (850, 650, ItemType.AMMO_DRONE);
			AddItem (150, -850, ItemType.GOLD_SMALL);
			AddItem (750, 50, ItemType.GOLD_SMALL);
			AddItem (-850, 150, ItemType.GOLD_SMALL);
			AddItem (50, 750, ItemType.GOLD_SMALL);
			AddItem (150, -150, ItemType.GOLD_SMALL);
			AddItem (50, 150, ItemType.GOLD_SMALL);
			AddItem (150, 50, ItemType.GOLD_SMALL);
			AddItem (50, -250, ItemType.GOLD_SMALL);
			AddItem (-150, 150, ItemType.GOLD_SMALL);
			AddItem (-250, 250, ItemType.GOLD_SMALL);
			AddItem (-250, 50, ItemType.GOLD_SMALL);
			AddItem (-750, 50, ItemType.GOLD_SMALL);
			AddItem (-750, 250, ItemType.GOLD_SMALL);
			AddItem (-750, 650, ItemType.GOLD_SMALL);
			AddItem (-750, 850, ItemType.GOLD_SMALL);
			AddItem (-250, 650, ItemType.GOLD_SMALL);
			AddItem (-150, 750, ItemType.GOLD_SMALL);
			AddItem (-250, 850, ItemType.GOLD_SMALL);
			AddItem (150, 850, ItemType.GOLD_SMALL);
			AddItem (850, 150, ItemType.GOLD_SMALL);
			AddItem (250, -250, ItemType.GOLD_SMALL);
			AddItem (250, -750, ItemType.GOLD_SMALL);
			AddItem (50, -750, ItemType.GOLD_SMALL);
			AddItem (650, -750, ItemType.GOLD_SMALL);
			AddItem (850, -750, ItemType.GOLD_SMALL);
			AddItem (650, -250, ItemType.GOLD_SMALL);
			AddItem (850, -250, ItemType.GOLD_SMALL);
			AddItem (750, -150, ItemType.GOLD_SMALL);
			AddItem (-550, -550, ItemType.UPGRADE_STATION);
			AddItem (-550, -350, ItemType.GOLD_SMALL);
			AddItem (-350, -550, ItemType.GOLD_SMALL);
			AddItem (-150, -350, ItemType.GOLD_SMALL);
			AddItem (-350, -150, ItemType.GOLD_SMALL);
			AddItem (450, 450, ItemType.GOLD_LARGE);
			AddItem (250, 450, ItemType.GOLD_MED);
			AddItem (450, 250, ItemType.GOLD_MED);
			AddItem (650, 450, ItemType.GOLD_MED);
			AddItem (450, 650, ItemType.GOLD_MED);
			AddItem (750, 850, ItemType.GOLD_MED);
			AddItem (850, 750, ItemType.GOLD_MED);

		}
	}
}
