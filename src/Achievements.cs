using UnityEngine;

namespace Ralvelia {

	// The lifetime counters behind the achievements menu (UIElement.DrawAchievementsMenu shows
	// achieve_names and achieve_value, and lights achieve_complete). SaveToDevice/LoadFromDevice
	// (RGame.Utility.cs) keep ids 0..19 and the three variety arrays.
	// An achievement completes once its value reaches achieve_target (AchieveMin: falls to it);
	// it is then announced with RGame.NewAchievement, and each one adds starting gold (GetAchievementCount).
	// The demo that plays behind the menus (bg_demo) kills enemies and loses drones: it adds nothing.
	public class Achievements {
		public RGame game;

		public long[] achieve_value;		// -1 until first counted (the menu shows "-")
		public bool[] achieve_complete;

		public string[] achieve_names = {
			"COLLECT 1,000,000 IN GOLD",
			"DESTROY 10,000 ENEMIES",
			"DESTROY 500 ENEMIES WITH BOMBS",
			"BUY 10 BOMBS OR KEYS",
			"BLOCK 1,000 SHOTS WITH SHIELD",
			"LOSE 100 LIVES",
			"LOSE 100 DRONES",
			"CARRY 99 DRONES",
			"FINISH A BOSS WITH A BOMB",
			"EARN EVERY OTHER ACHIEVEMENT",
			"FINISH A LEVEL IN EVERY SHIP",
			"FINISH EVERY BONUS LEVEL",
			"FINISH EVERY LEVEL ON VOLCANIC",
			"FINISH 200 LEVELS",
			"FINISH 25 LEVELS UNHARMED",
			"CLEAR 25 LEVELS COMPLETELY",
			"DESTROY 50 ENEMIES IN A LEVEL",
			"FINISH A LEVEL WITHOUT A KILL",
			"FINISH THE GAME",
			"FINISH NEW GAME+"
		};

		public long[] achieve_target = {
			1000000,	// gold pickups count gold * 10 (Item.cs)
			10000,
			500,
			10,
			1000,
			100,
			100,
			99,			// Player.AddDrone stops at 99
			1,
			(int)Achievement.COUNT - 1,
			4,			// ship configs 0..3 (the ship menu wraps % 4)
			8,			// bonus waves 41..48 (GetBonusExit); 49 and 50 are the demo levels
			40,			// waves 1..40 on difficulty 2 ("VOLCANIC")
			200,
			25,
			25,
			50,			// the largest levels place 50 to 65 enemies
			0,			// the exit is open from the start
			1,
			1
		};

		// which ship configs, bonus waves and volcanic waves were finished, for AchieveVariety
		public bool[] variety_level_ship_config = new bool[4];
		public bool[] variety_level_secret = new bool[8];		// index wave_num - 41
		public bool[] variety_level_volcanic = new bool[41];	// index wave_num (1..40), 0 unused

		public Achievements (RGame g) {
			game = g;
			// Sized by Achievement.COUNT; achieve_names and achieve_target must list their 20
			// entries in enum order.
			achieve_value = new long[(int)Achievement.COUNT];
			achieve_complete = new bool[(int)Achievement.COUNT];
			for (int i = 0; i < (int)Achievement.COUNT; i++) {
				achieve_value[i] = -1L;
			}
		}

		public void AchieveAdd (int id) {
			AchieveAddValue(id, 1);
		}

		public void AchieveAddValue (int id, long v) {
			// Nothing the background demo does is counted, so nothing there can complete.
			if (game.bg_demo)
				return;
			// A first count replaces the -1 "never counted" mark with 0 before adding, so a first
			// AchieveAddValue(id, 5) leaves 5, not 4.
			if (achieve_value[id] < 0L)
				achieve_value[id] = 0L;
			achieve_value[id] += v;
			MaybeComplete(id);
		}

		public void AchieveMax (int id, int v) {
			// Keeps the highest value seen; any v of 0 or more replaces the initial -1 without a
			// reset step.
			if (v > achieve_value[id])
				achieve_value[id] = v;
			MaybeComplete(id);
		}

		public void AchieveMin (int id, int v) {
			// The -1 mark would always be the smallest, so the first value replaces it outright;
			// after that only a smaller v is kept.
			if (achieve_value[id] < 0L || v < achieve_value[id])
				achieve_value[id] = v;
			// Unlike MaybeComplete, this completes when the value falls to the target or below:
			// with a target of 0, only a call with v of 0 or less completes it.
			if (!achieve_complete[id] && achieve_value[id] <= achieve_target[id])
				Complete(id);
		}

		// marks entry index of the id's variety array; the value is how many are marked
		public void AchieveVariety (int id, int index) {
			bool[] variety;
			switch ((Achievement)id) {
				case Achievement.VARIETY_SHIP_CONFIG:
					variety = variety_level_ship_config;
					break;
				case Achievement.VARIETY_SECRET:
					variety = variety_level_secret;
					break;
				// Any id other than the ship and bonus ones marks the volcanic array. index must
				// be inside the chosen array's length (4, 8 or 41).
				default:
					variety = variety_level_volcanic;
					break;
			}
			variety[index] = true;

			int n = 0;
			for (int i = 0; i < variety.Length; i++) {
				if (variety[i])
					n++;
			}
			// The value is recounted rather than added, so marking an index twice counts it once.
			achieve_value[id] = n;
			MaybeComplete(id);
		}

		/// <summary>
		/// Counts STAT_ACHIEVEMENTS too, so the result runs 0..20.
		/// </summary>
		public int GetAchievementCount () {
			int n = 0;
			for (int i = 0; i < (int)Achievement.COUNT; i++) {
				if (achieve_complete[i])
					n++;
			}
			return n;
		}

		// a count that reaches its target completes the achievement
		void MaybeComplete (int id) {
			// The complete flag makes each achievement announce once, however far its value later
			// climbs.
			if (!achieve_complete[id] && achieve_value[id] >= achieve_target[id])
				Complete(id);
		}

		void Complete (int id) {
			achieve_complete[id] = true;
			game.NewAchievement(achieve_names[id], id);
			// Every other completion adds one to STAT_ACHIEVEMENTS, whose target is COUNT - 1
			// (19), so the last of the others completes it in turn; the check keeps it from
			// counting itself.
			if (id != (int)Achievement.STAT_ACHIEVEMENTS)
				AchieveAdd((int)Achievement.STAT_ACHIEVEMENTS);
		}
	}

	// Achievement ids: the index into the Achievements arrays; SaveToDevice keeps all 20.
	// STAT_KILL_BURST and STAT_KILL_BOSS are counted by the bomb (RGame.CreateExplosion),
	// LEVEL_* by WaveDoneAchievements, STAT_ACHIEVEMENTS by Complete.
	public enum Achievement {
		STAT_GOLD,				// 0
		STAT_KILL,				// 1
		STAT_KILL_BURST,		// 2
		STAT_BUY,				// 3
		STAT_SHIELD_BLOCK,		// 4
		STAT_DEATH,				// 5
		STAT_DRONE_LOST,		// 6
		STAT_DRONE_COUNT,		// 7
		STAT_KILL_BOSS,			// 8
		STAT_ACHIEVEMENTS,		// 9
		VARIETY_SHIP_CONFIG,	// 10
		VARIETY_SECRET,			// 11
		VARIETY_VOLCANIC,		// 12
		LEVEL_DONE,				// 13
		LEVEL_NO_DAMAGE,		// 14
		LEVEL_CLEARED,			// 15
		LEVEL_KILLS_MAX,		// 16
		LEVEL_KILLS_MIN,		// 17
		GAME_COMPLETE,			// 18
		GAME_COMPLETE_PLUS,		// 19
		COUNT
	}
}
