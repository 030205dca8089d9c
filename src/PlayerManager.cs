using UnityEngine;

namespace Ralvelia {

	/// <summary>
	/// Holds a fixed pool of MAX_PLAYERS players; only slots 0..num_players-1 take part in updates
	/// and wave checks.
	/// </summary>
	public class PlayerManager {
		// 4 slots: Friendly.Create takes player[0..3], damage_multiplier has an entry for 0..4 players
		public static int MAX_PLAYERS = 4;

		public int num_players;	// players in the game (the main menu sets it); not the live count
		public Player[] player;
		public RGame game;

		private Vector2 center;	// the point the camera follows

		public PlayerManager (RGame g) {
			game = g;
			// Every slot gets a Player even when fewer play, so player[i] is never null for i
			// below MAX_PLAYERS.
			player = new Player[MAX_PLAYERS];
			for (int i = 0; i < MAX_PLAYERS; i++) {
				player[i] = new Player(game);
			}
			num_players = 1;	// the demo behind the start screen runs before the main menu sets it
			center = RGame.ARENA_CENTER;
		}

		public void InitializePlayerData () {
			for (int i = 0; i < MAX_PLAYERS; i++) {
				player[i].InitializePlayerData();
			}
		}

		public void InitializePlayerDemoData () {
			for (int i = 0; i < MAX_PLAYERS; i++) {
				player[i].InitializePlayerDemoData();
			}
		}

		// SpawnManager.PlayerStart: every player starts at the level's start point
		public void CreatePlayers (Vector2 p, float rot) {
			for (int i = 0; i < num_players; i++) {
				player[i].Create(p, rot, i);
			}
		}

		public void DestroyAll () {
			// Clears every slot, not just the first num_players.
			for (int i = 0; i < MAX_PLAYERS; i++) {
				player[i].alive = false;
			}
		}

		// Player.Update moves the player and collides it with the borders and blockers itself
		public void Update () {
			for (int i = 0; i < num_players; i++) {
				if (player[i].alive) {
					player[i].Update();
				}
			}
		}

		// the wave is lost: no player is left and none got out
		public bool Killed () {
			// With num_players at 0 the loop never runs and the wave counts as lost.
			for (int i = 0; i < num_players; i++) {
				if (player[i].alive || player[i].exited) {
					return false;
				}
			}
			return true;
		}

		// the wave is left: no player is left and at least one got out
		public bool PlayersExited () {
			bool exited = false;
			for (int i = 0; i < num_players; i++) {
				if (player[i].alive) {
					return false;
				}
				if (player[i].exited) {
					exited = true;
				}
			}
			return exited;
		}

		// the bonus timer ran out: every player still in leaves
		public void ForceExit () {
			for (int i = 0; i < num_players; i++) {
				if (player[i].alive) {
					player[i].Exit();
				}
			}
		}

		// entering the shop banks the gold the players carry, as Player.Exit does
		public void GatherLevelGold () {
			for (int i = 0; i < num_players; i++) {
				if (player[i].alive) {
					game.AddTotalGold(player[i].gold);
					// Zeroed after banking so the same gold can't be counted a second time.
					player[i].gold = 0;
				}
			}
			game.AddLevelGold();
		}

		// the middle of the live players; with none left the camera stays where it was
		public Vector2 GetCenter () {
			Vector2 sum = Vector2.zero;
			int n = 0;
			for (int i = 0; i < num_players; i++) {
				if (player[i].alive) {
					sum += player[i].position;
					n++;
				}
			}
			if (n > 0) {
				// Two live players at (0,0) and (10,4) give a center of (5,2).
				center = sum / n;
			}
			return center;
		}

		// a new level: forget the last level's point
		public void ResetCenter () {
			center = RGame.ARENA_CENTER;
		}
	}
}
