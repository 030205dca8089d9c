/*
 * Keeps a fixed pool of MAX_ITEMS Item objects, all built in the constructor and reused by
 * switching their alive flag. CreateItem fills the slot held in next_item, then FindNextItem picks
 * the lowest-indexed dead slot. Update advances only living items and runs their collision checks.
 */
using UnityEngine;

namespace Ralvelia
{
	public class ItemManager {
		public static int MAX_ITEMS = 400;
		
		public int num_items;
		public int next_item;
		public Item[] item;
		public RGame game;
		
		public ItemManager (RGame g) {
			game = g;
			item = new Item[MAX_ITEMS];	
			for (int i = 0; i < MAX_ITEMS; i++) {
				item[i] = new Item(game);
			}
		}
		
		public void DestroyAll () {
			for (int i = 0; i < MAX_ITEMS; i++) {
				if (item[i].alive) {
					item[i].Destroy(-1);
				}
			}
			num_items = 0;
		}
		
		public void DestroyAllClear () {
			for (int i = 0; i < MAX_ITEMS; i++) {
				item[i].alive = false;
			}
			num_items = 0;
		}
		
		public void DestroyType (ItemType it, int p) {
			for (int i = 0; i < MAX_ITEMS; i++) {
				if (item[i].alive && item[i].type == it) {
					item[i].Destroy(p);
				}
			}
		}
		
		public int CreateItem (Vector2 pos, ItemType it) {
			item[next_item].Create(pos, next_item, it);
			num_items++;
			int temp = next_item;
			FindNextItem();
			return temp;
		}
		
		/// <summary>
		/// Once num_items reaches MAX_ITEMS, slots are overwritten in turn and num_items stays one
		/// below the limit: creating into slot 399 of a full pool sets next_item to 0 and num_items
		/// to 399, so the next item replaces slot 0.
		/// </summary>
		public void FindNextItem () {
			if (num_items < MAX_ITEMS ) {
				for (int i = 0; i < MAX_ITEMS; i++) {
					if (!item[i].alive) {
						next_item = i;
						return;
					}
				}
			} else {
				next_item = (next_item + 1) % MAX_ITEMS;
				num_items--;
			}
		}
		
		
		public void Update () {
			for (int it = 0; it < MAX_ITEMS; it++) {
				if (item[it].alive) {
					item[it].Update();
					if (item[it].speed > 0.001f) {
						item[it].CollideWithBorders();
						item[it].CollideWithBlockers();
					}
					item[it].CollideWithPlayers();
				}
			}
		}
		
		
		/// <summary>
		/// Returns 1 if any living item has the type and 0 otherwise, not a count.
		/// </summary>
		public int CurrentPowerups(ItemType it) {
			for (int i = 0; i < ItemManager.MAX_ITEMS; i++) {
				if (item[i].alive && item[i].type == it) {
					return 1;
				}
			}
			return 0;
		}
		
		public bool Cleared() {
			for (int i = 0; i < ItemManager.MAX_ITEMS; i++) {
				if (item[i].alive) {
					if (item[i].type == ItemType.AMMO_BOMB ||
						item[i].type == ItemType.AMMO_DRONE ||
						item[i].type == ItemType.AMMO_KEY ||
						item[i].type == ItemType.HEALTH ||
						item[i].type == ItemType.GOLD_LARGE ||
						item[i].type == ItemType.GOLD_MED ||
						item[i].type == ItemType.GOLD_SMALL) {
						return false;
					}
				}
			}
			return true;
		}
	}
}
