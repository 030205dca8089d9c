/*
 * Drives the launcher scene and the main menu through the host with clicks and key presses, then
 * reads the results from the static screen settings, the camera effects, the menu fields and the
 * save slots. The launcher keeps its choices in statics that outlast a test, so both the
 * constructor and Dispose reset them. The save tests store a slot, either directly or by playing,
 * then call TestGame.Restart and read the slot back. The last test watches the demo that plays
 * behind the menus and behind the ending.
 */
using System;
using UnityEngine;
using Ralvelia;
using Xunit;

// The launcher, PRESS START and the main menu, save slots across a restart, and the demo behind the menus.
public class MenuTests : IDisposable {

	// the launcher's rows, from the y steps of UnityLoadingScreen.OnGUI (a click 12 below the row's top)
	const int ROW_MODE = 80 + 12;		// CUSTOM 74..190, STANDARD 194..310
	const int ROW_RES = 113 + 12;		// << 32..132, >> 252..352
	const int ROW_WINDOW = 146 + 12;	// WINDOWED 74..190, FULL SCREEN 194..310
	const int ROW_BLOOM = 187 + 12;		// OFF 32..82, BLOOM ONLY 92..217, BLOOM+FLARES 227..352
	const int ROW_START = 224 + 12;		// START GAME 32..352

	/// <summary>
	/// Captured when the type is initialized, before any test swaps the array, so Dispose can put
	/// the default list back.
	/// </summary>
	static readonly Resolution[] resolutions = Screen.resolutions;

	/// <summary>
	/// xUnit builds a new instance for every test, so this reset runs before each test, just as
	/// Dispose runs after it.
	/// </summary>
	public MenuTests() {
		Dispose();
	}

	// the launcher keeps its choices in statics that UnityCamera.Init and the other tests read
	public void Dispose() {
		Screen.resolutions = resolutions;
		Screen.SetResolution(1280, 720, false);
		UnityLoadingScreen.res_index = -1;
		UnityLoadingScreen.custom = false;
		UnityLoadingScreen.custom_index = 4;
		UnityLoadingScreen.fullscreen = false;
		UnityLoadingScreen.bloom = 2;
	}

	static void Press(Host h, string key) {
		h.Run("keys 2 " + key, "keys 5");
	}

	[Fact]
	public void LauncherStartsTheGameWithTheChosenResolutionScreenAndBloom() {
		Host h = TestGame.Start(0);
		// One frame lets the launcher draw; 1280x720, the starting screen size, is in the list and
		// is shown first.
		h.Run("keys 1");
		Assert.Contains("| 1280x720 |", h.Print());
		// x 300 hits >> and moves on to 1920x1080, x 300 on the window row picks FULL SCREEN, and
		// x 150 on the bloom row picks BLOOM ONLY; the last frame redraws the texts for Print.
		h.Run("click 300 " + ROW_RES, "click 300 " + ROW_WINDOW, "click 150 " + ROW_BLOOM, "keys 1");
		Assert.Contains("| 1920x1080 | >> | << | [ ] WINDOWED  | [x] FULL SCREEN  | [ ] OFF  | [x] BLOOM ONLY", h.Print());

		// The load is delayed: fourteen frames after the click the launcher still shows its
		// message, and two frames later scene 1 is running with the chosen settings applied.
		h.Run("click 200 " + ROW_START, "keys 14");
		Assert.Equal(0, h.scene);
		Assert.Contains("STARTING GAME...", h.Print());
		h.Run("keys 2");
		Assert.Equal(1, h.scene);
		Assert.Equal(1920, Screen.width);
		Assert.Equal(1080, Screen.height);
		Assert.True(Screen.fullScreen);
		// With BLOOM ONLY the overlay bloom runs without lens flares, and the floor glow is on as
		// well.
		BloomFlares bloom = GameObject.Find("Overlay Camera").GetComponent<BloomFlares>();
		Assert.True(bloom.enabled);
		Assert.False(bloom.lensflares);
		Assert.True(GameObject.Find("Floor Camera").GetComponent<GlowEffect>().enabled);
		h.ToMenu();
	}

	[Fact]
	public void LauncherCyclesDistinctResolutionsAndCustomSizesUpToTheLargestScreen() {
		// A duplicate entry and no 1280x720, so the test covers both the de-duplication and the
		// fallback choice.
		Screen.resolutions = new Resolution[] {
			new Resolution { width = 640, height = 480 },
			new Resolution { width = 1024, height = 768 },
			new Resolution { width = 1024, height = 768 },
			new Resolution { width = 1600, height = 900 }
		};
		// Set higher than the number of custom sizes that fit this list's largest screen.
		UnityLoadingScreen.custom_index = 7;
		Host h = TestGame.Start(0);
		h.Run("keys 1");
		// no 1280x720: the widest aspect under 1.8
		Assert.Contains("| 1600x900 |", h.Print());
		// x 300 steps forward through the three distinct sizes, showing 1024x768 only once, and
		// wraps from 1600x900 back to 640x480.
		string[] forward = { "640x480", "1024x768", "1600x900", "640x480" };
		foreach (string r in forward) {
			h.Run("click 300 " + ROW_RES, "keys 1");
			Assert.Contains("| " + r + " |", h.Print());
		}
		// x 100 steps backward and wraps in the other direction.
		string[] back = { "1600x900", "1024x768", "640x480", "1600x900" };
		foreach (string r in back) {
			h.Run("click 100 " + ROW_RES, "keys 1");
			Assert.Contains("| " + r + " |", h.Print());
		}

		// custom sizes stop at the largest that fits 1600x900 (1500x900), where the saved index was capped
		h.Run("click 300 " + ROW_WINDOW, "click 100 " + ROW_MODE, "keys 1");
		Assert.Contains("[x] CUSTOM  | [ ] STANDARD  | 1500x900  | >> | << | [x] WINDOWED  | NOT IN CUSTOM", h.Print());
		// Stepping forward from the largest custom size wraps to the smallest, 600x360.
		h.Run("click 300 " + ROW_RES, "keys 1");
		Assert.Contains("| 600x360  |", h.Print());
		// Two steps back: 600x360 wraps to 1500x900, and the next step gives 1350x810.
		h.Run("click 100 " + ROW_RES, "click 100 " + ROW_RES, "keys 1");
		Assert.Contains("| 1350x810  |", h.Print());

		// x 50 on the bloom row is OFF, so both camera effects start disabled.
		h.Run("click 50 " + ROW_BLOOM, "click 200 " + ROW_START, "keys 16");
		Assert.Equal(1, h.scene);
		Assert.Equal(1350, Screen.width);
		Assert.Equal(810, Screen.height);
		Assert.False(Screen.fullScreen);
		Assert.False(GameObject.Find("Overlay Camera").GetComponent<BloomFlares>().enabled);
		Assert.False(GameObject.Find("Floor Camera").GetComponent<GlowEffect>().enabled);
	}

	[Fact]
	public void NewGameStartsInTheChosenSlotWithTheDifficultyAndShip() {
		Host h = TestGame.Start(1).ToMenu();
		RGame g = h.game;
		Assert.Equal(GameState.GS_MAIN_MENU, g.game_state);
		Press(h, "Return");		// NEW GAME
		// menu_state 1 is the difficulty list; its cursor opens on HOT.
		Assert.Equal(1, g.menu_state);
		Press(h, "DownArrow");	// HOT -> VOLCANIC
		Press(h, "Return");
		Press(h, "DownArrow");
		Press(h, "DownArrow");	// slot 2
		Press(h, "Return");
		// After the slot, menu_state 6 is the ship list; its second entry gives shape 1.
		Assert.Equal(6, g.menu_state);
		Press(h, "DownArrow");	// ANNIHILATOR
		Press(h, "Return");
		// 150 frames carry the game from the menu into the wave.
		h.Run("keys 150");

		Assert.Equal(GameState.GS_GAMEPLAY, g.game_state);
		Assert.False(g.bg_demo);
		Assert.Equal(2, g.difficulty);
		Assert.Equal(2, g.save_slot);
		Assert.Equal(1, g.player_manager.player[0].shape);
		Assert.Contains("wave 1 difficulty 2", h.Print());
		// stored at the level start
		Assert.True(g.can_continue);
		Assert.Equal(1, g.slot[2].level);
		Assert.Equal(2, g.slot[2].difficulty);
	}

	[Fact]
	public void ExitAsksAndQuitsTheGame() {
		Host h = TestGame.Start(1).ToMenu();
		Press(h, "UpArrow");	// wraps to EXIT
		Assert.Equal(5, h.game.menu_selection);
		Press(h, "Return");
		// menu_state 8 is the exit question, which opens on YES, so one Down reaches NO.
		Assert.Equal(8, h.game.menu_state);
		Press(h, "DownArrow");	// NO
		Press(h, "Return");
		Assert.Equal(0, h.game.menu_state);
		Assert.False(Application.quit);
		Press(h, "UpArrow");
		Press(h, "Return");
		Press(h, "Return");		// YES
		Assert.True(Application.quit);
	}

	[Fact]
	public void MenuSkipsLockedEntriesAndLoadSkipsEmptySlots() {
		Host h = TestGame.Start(1).ToMenu();
		RGame g = h.game;
		// nothing saved: NEW GAME+ and CONTINUE are passed over
		Press(h, "DownArrow");
		Assert.Equal(3, g.menu_selection);
		Press(h, "UpArrow");
		Assert.Equal(0, g.menu_selection);

		// Two saved slots with empty ones around them. NEW GAME+ stays locked, so Down now stops
		// at CONTINUE.
		g.slot[1].level = 3;
		g.slot[4].level = 7;
		g.can_continue = true;
		Press(h, "DownArrow");
		Assert.Equal(2, g.menu_selection);
		Press(h, "Return");		// CONTINUE: the first saved slot
		Assert.Equal(5, g.menu_state);
		Assert.Equal(1, g.menu_selection);
		// The load list moves only between saved slots: from 1 to 4, then past the empty ones back
		// to 1.
		Press(h, "DownArrow");
		Assert.Equal(4, g.menu_selection);
		Press(h, "DownArrow");	// wraps past 0
		Assert.Equal(1, g.menu_selection);
		Press(h, "UpArrow");
		Assert.Equal(4, g.menu_selection);
		Press(h, "Return");
		Assert.Equal(4, g.save_slot);
		Assert.True(g.load_data);
	}

	[Fact]
	public void SavedWaveAndGoldSurviveARestartAndContinue() {
		Host h = TestGame.Start(1).ToMenu();
		Press(h, "Return");		// NEW GAME, HOT
		Press(h, "Return");
		Press(h, "DownArrow");	// slot 1
		Press(h, "Return");
		Press(h, "DownArrow");	// ANNIHILATOR
		Press(h, "Return");
		h.Run("keys 150");
		// the wave is left with 37 gold: wave 2 starts and is stored
		h.game.player_manager.player[0].gold = 37;
		// ForceExit leaves the wave; the 200 frames let wave 2 start and be stored.
		h.game.player_manager.ForceExit();
		h.Run("keys 200");
		Assert.Contains("wave 2 difficulty 1 gold 37", h.Print());

		h = TestGame.Restart().ToMenu();
		RGame g = h.game;
		Assert.True(g.can_continue);
		Assert.Equal(2, g.slot[1].level);
		// NEW GAME+ is still locked, so one Down lands on CONTINUE, whose slot list opens on slot
		// 1.
		Press(h, "DownArrow");	// CONTINUE
		Press(h, "Return");
		Assert.Equal(1, g.save_slot);
		Press(h, "Return");
		h.Run("keys 150");
		Assert.Equal(GameState.GS_GAMEPLAY, g.game_state);
		Assert.Contains("wave 2 difficulty 1 gold 37", h.Print());
		Assert.Contains("\"LEVEL 2\"", h.Print());
		Assert.Equal(1, g.player_manager.player[0].shape);
	}

	[Fact]
	public void SlotRoundTripKeepsEveryFieldThroughTheDevice() {
		Host h = TestGame.Start(1);
		RGame g = h.game;
		Player p = g.player_manager.player[0];
		g.new_game_plus = true;
		g.difficulty = 2;
		g.wave_num = 17;
		g.total_gold = 12345;
		g.upgrade_slots_unlocked = 9;
		g.upgrade_unlocks[6] = 2;
		p.ammo_drones = 42;
		p.ammo_bombs = 3;
		p.ammo_keys = 1;
		p.weapon_reflect = true;
		p.shield_dash = false;
		p.upgrade_homing = 2;
		// A field of another player checks that the slot keeps more than player 0.
		g.player_manager.player[3].upgrade_drones = 1;
		g.can_continue = true;
		// Slot 3 is filled and then written to the device before the restart; that is the only way
		// these values reach the new game.
		g.StoreToSlot(3);
		g.SaveToDevice();

		g = TestGame.Restart().game;
		p = g.player_manager.player[0];
		Assert.True(g.can_continue);
		g.LoadFromSlot(3);
		Assert.True(g.new_game_plus);
		Assert.Equal(2, g.difficulty);
		Assert.Equal(17, g.wave_num);
		Assert.Equal(12345, g.total_gold);
		Assert.Equal(9, g.upgrade_slots_unlocked);
		Assert.Equal(2, g.upgrade_unlocks[6]);
		Assert.Equal(42, p.ammo_drones);
		Assert.Equal(3, p.ammo_bombs);
		Assert.Equal(1, p.ammo_keys);
		Assert.Equal(2, p.upgrade_homing);
		Assert.Equal(1, g.player_manager.player[3].upgrade_drones);
		// reflex shots and no dash: the octahedron
		Assert.Equal(2, g.player_config);
	}

	// the demo's generators stand on the level's ten marker points, inside the arena
	static void AssertDemoSpawnsInArena(RGame g) {
		int spawners = 0;
		foreach (Enemy e in g.enemy_manager.enemy) {
			if (!e.alive || !e.spawner) continue;
			spawners++;
			// Exact equality: each spawner must stand on one of the marker points itself.
			Assert.Contains(e.position, g.spawn_pos);
			Assert.InRange(e.position.x, g.arena_left, g.arena_right);
			Assert.InRange(e.position.y, g.arena_top, g.arena_bottom);
		}
		Assert.InRange(spawners, 1, 3);
		// Ten distinct points, so no two markers coincide.
		Assert.Equal(10, new System.Collections.Generic.HashSet<Vector2>(g.spawn_pos).Count);
	}

	[Fact]
	public void DemoPlaysLevel49BehindTheMenusAndLevel50BehindTheEnding() {
		Host h = TestGame.Start(1);
		RGame g = h.game;
		// During 1200 idle frames the game stays at PRESS START while the demo plays.
		h.Run("keys 1200");
		Assert.Equal(GameState.GS_START, g.game_state);
		Assert.True(g.bg_demo);
		Assert.Equal(49, g.wave_num);
		AssertDemoSpawnsInArena(g);
		// the generators were fed, not asked for again every frame
		Assert.InRange(g.demo_enemy_level, 2, 60);
		Assert.True(g.level_kills > 10);
		Assert.True(g.player_manager.player[0].alive);
		Assert.Contains("\"PRESS START\"", h.Print());

		// the demo player backs away from an enemy close by, and not from the arena's centre
		Player pl = g.player_manager.player[0];
		g.enemy_manager.DestroyAll();
		g.projectile_manager.DestroyAll();
		// The tank sits 50 above the player and the arena centre lies 200 to its left. Backing
		// away from the tank gives a negative y with x near 0, while backing away from the centre
		// would give a positive x.
		pl.position = RGame.ARENA_CENTER + Vector2.right * 200;
		pl.movement = Vector2.zero;
		g.enemy_manager.CreateEnemy(pl.position + Vector2.up * 50, 0, EnemyType.TANK);
		h.Run("keys 1");
		Assert.True(pl.movement.y < -0.3f);
		Assert.InRange(pl.movement.x, -0.1f, 0.1f);

		h.ToMenu();
		// Kills keep rising behind the menu, still on level 49.
		int kills = g.level_kills;
		h.Run("keys 600");
		Assert.Equal(49, g.wave_num);
		AssertDemoSpawnsInArena(g);
		Assert.True(g.level_kills > kills);

		// a new game whose last wave is left: the ending plays level 50
		Press(h, "Return");
		Press(h, "Return");
		Press(h, "Return");
		Press(h, "Return");
		h.Run("keys 150");
		// Wave 40 is the last one, so leaving it starts the ending.
		g.wave_num = 40;
		g.player_manager.ForceExit();
		h.Run("keys 600");
		Assert.Equal(GameState.GS_ENDING, g.game_state);
		Assert.True(g.bg_demo);
		Assert.Equal(50, g.wave_num);
		Assert.True(g.demo_player_level >= 8);
		AssertDemoSpawnsInArena(g);
	}
}
