/*
 * Holds a fixed pool of MAX_FRIENDLIES drones built once and reused by slot. CreateFriendly
 * revives slot num, and Update steps each alive drone before resolving its collisions.
 */
using UnityEngine;

namespace Ralvelia {
	public class FriendlyManager {
		public static int MAX_FRIENDLIES = 4;
		public int num_friendlies;
        public RGame game;
		public Friendly[] friendly;

		public FriendlyManager (RGame g) {
            game = g;
			friendly = new Friendly[MAX_FRIENDLIES];
			for (int i = 0; i < MAX_FRIENDLIES; i++) {
				friendly[i] = new Friendly(game);
			}
		}

		public void DestroyAll () {
			for (int i = 0; i < MAX_FRIENDLIES; i++) {
				friendly[i].alive = false;
				friendly[i].active = false;
			}
			num_friendlies = 0;
		}

		public void CreateFriendly (Vector2 p, float rot, int num) {
			friendly[num].Create(p, num, rot);
			num_friendlies++;
		}

		public void Update () {
			for (int i = 0; i < MAX_FRIENDLIES; i++) {
				if (friendly[i].alive) {
					friendly[i].Update();
					// Blockers are tested only on frames with no border contact.
					if (!friendly[i].CollideWithBorders()) {
						friendly[i].CollideWithBlockers();
					}
				}
			}
		}
	}
}
