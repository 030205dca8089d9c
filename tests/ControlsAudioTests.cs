using System.Linq;
using UnityEngine;
using Xunit;
using Ralvelia;

// Controls menus, achievements (menu, unlocking, saving) and the sound layer, played through the host.
public class ControlsAudioTests {

	// each key pressed for two frames, with two idle frames after it
	static void Press(Host host, params string[] keys) {
		foreach (string k in keys) host.Run("keys 2 " + k, "keys 2");
	}

	static string[] Ui(Host host, int manager) {
		// Only live elements are listed, as "type display_string". An element with empty text
		// still shows as its type and a space, as in "ACHIEVEMENT_MENU ".
		return host.game.ui_manager[manager].ui_element.Where(e => e.alive).Select(e => e.type + " " + e.display_string).ToArray();
	}

	[Fact]
	public void KeyboardAndMouseRebindingIsKeptAcrossARestart() {
		Host host = TestGame.Start().ToMenu();
		// options, MOUSE+KB CONTROLS
		Press(host, "DownArrow", "DownArrow", "Return", "DownArrow", "DownArrow", "DownArrow", "DownArrow", "Return");
		Assert.Equal(GameState.GS_CONTROLS, host.game.game_state);
		// KB: ALT SELECT takes X; MOUSE: BOMB (two up, wrapping) takes mouse button 3
		Press(host, "Return", "X", "UpArrow", "UpArrow", "Return", "Mouse3");
		Assert.Equal(KeyCode.X, host.game.input.kc_kb_alt_select);
		Assert.Equal(KeyCode.Mouse3, host.game.input.kc_ms_bomb);
		// back leaves (no conflict) and saves
		Press(host, "Escape");
		Assert.Equal(GameState.GS_MAIN_MENU, host.game.game_state);

		host = TestGame.Restart();
		Assert.Equal(KeyCode.X, host.game.input.kc_kb_alt_select);
		// Prompt 4 is the bomb's. Mouse button 3 is the binding rebound before the restart, and F
		// is the keyboard bomb key, untouched here.
		Assert.Equal("[Mouse 3/F]", host.game.GetButtonPrompt(4));
	}

	[Fact]
	public void AGamepadButtonConflictKeepsTheMenuOpenAndTheAxesAreKept() {
		Host host = TestGame.Start().ToMenu();
		// options, GAMEPAD CONTROLS
		Press(host, "DownArrow", "DownArrow", "Return", "DownArrow", "DownArrow", "DownArrow", "Return");
		Assert.Equal(GameState.GS_CONTROLS_GAMEPAD, host.game.game_state);
		// SHIELD takes button 4, the bomb's: back is refused with the warning
		Press(host, "DownArrow", "DownArrow", "DownArrow", "Return", "JoystickButton4");
		// Cleared just before back, so the warning sound found below can only come from that
		// press.
		AudioSource.played_at_point.Clear();
		Press(host, "Escape");
		Assert.Equal(GameState.GS_CONTROLS_GAMEPAD, host.game.game_state);
		// Back is refused. The gamepad menu stays open on sub_state 3 until a key is pressed.
		Assert.Equal(3, host.game.sub_state);
		Assert.Contains(AudioSource.played_at_point, c => c.name == "effect 18");
		// any key returns to the list; SHIELD takes button 3 and back is accepted
		Press(host, "Return", "Return", "JoystickButton3");
		Assert.False(host.game.input.GamepadButtonConflicts());
		// LEFT X: select cycles the axis, shield inverts it
		Press(host, "DownArrow", "DownArrow", "DownArrow", "DownArrow", "Return", "LeftShift", "Escape");
		Assert.Equal(GameState.GS_MAIN_MENU, host.game.game_state);
		Assert.Equal("Axis2 (Invert)", host.game.input.GetGamepadAxisName(0));

		host = TestGame.Restart();
		Assert.Equal(KeyCode.JoystickButton3, host.game.input.kc_gp_shield);
		Assert.Equal("Axis2 (Invert)", host.game.input.GetGamepadAxisName(0));
	}

	[Fact]
	public void ConflictChecksFlagTwoActionsOnOneButtonButNotTheSharedOnes() {
		InputManager input = TestGame.Start().game.input;
		// defaults: select and fire share LMB, back and pause share Escape
		Assert.False(input.MouseKBConflicts());
		Assert.False(input.GamepadButtonConflicts());

		// LeftShift already belongs to another keyboard action, so this conflict is keyboard only.
		// Each binding is put back at once, so every check sees one conflict at a time.
		input.kc_kb_bomb = KeyCode.LeftShift;
		Assert.True(input.KBConflicts());
		Assert.False(input.MouseConflicts());
		input.kc_kb_bomb = KeyCode.F;

		// Mouse1 already belongs to another mouse action. The combined mouse and keyboard check
		// reports it too.
		input.kc_ms_fire = KeyCode.Mouse1;
		Assert.True(input.MouseConflicts());
		Assert.True(input.MouseKBConflicts());
		input.kc_ms_fire = KeyCode.Mouse0;

		// Back and pause may share Escape, but pause may not take button 0 from the action that
		// holds it.
		input.kc_gp_pause = KeyCode.JoystickButton0;
		Assert.True(input.GamepadButtonConflicts());
	}

	[Fact]
	public void TheAchievementsMenuShowsEachProgressAndTheDemoAddsNone() {
		Host host = TestGame.Start().ToMenu();
		// the demo behind the menu kills enemies meanwhile
		host.Run("keys 900");
		Press(host, "DownArrow", "Return");
		host.Run("keys 30");
		Assert.Equal(GameState.GS_ACHIEVEMENTS, host.game.game_state);
		Assert.Contains("ACHIEVEMENT_MENU ", Ui(host, 1));
		// -1 in every row shows the demo's kills added no progress at all.
		Assert.All(host.game.achievements.achieve_value, v => Assert.Equal(-1L, v));
		int quads = host.game.url_top.quadIndex;

		// each row's "-" becomes "1,000": four characters more a row
		for (int i = 0; i < (int)Achievement.COUNT; i++) host.game.achievements.achieve_value[i] = 1000;
		host.Run("keys 1");
		// "-" is one quad and "1,000" is five, so the top layer grows by 4 × COUNT quads within
		// one frame.
		Assert.Equal(quads + 4 * (int)Achievement.COUNT, host.game.url_top.quadIndex);

		Press(host, "Return");
		host.Run("keys 5");
		Assert.Equal(GameState.GS_MAIN_MENU, host.game.game_state);
	}

	[Fact]
	public void AnAchievementUnlockedInPlayShowsAndIsKeptAcrossARestart() {
		Host host = TestGame.Start().ToMenu();
		// new game, normal, slot 1, first ship
		Press(host, "Return", "Return", "Return", "Return");
		host.Run("keys 150");
		Assert.Equal(1, host.game.wave_num);
		// straight to the exit, without a kill
		Player p = host.game.player_manager.player[0];
		// Standing on the exit ends the wave with zero kills, which is what LEVEL_KILLS_MIN needs.
		p.position = host.game.item_manager.item.First(it => it.alive && it.type == ItemType.EXIT).position;
		host.Run("keys 150");
		Assert.Equal(2, host.game.wave_num);
		Assert.Contains("ACHIEVEMENT_ADD FINISH A LEVEL WITHOUT A KILL", Ui(host, 2));

		host = TestGame.Restart();
		Achievements a = host.game.achievements;
		Assert.True(a.achieve_complete[(int)Achievement.LEVEL_KILLS_MIN]);
		// LEVEL_DONE counts finished levels, so it is one after this run.
		Assert.Equal(1L, a.achieve_value[(int)Achievement.LEVEL_DONE]);
		Assert.Equal(1, a.GetAchievementCount());
	}

	[Fact]
	public void AnAchievementCompletesExactlyWhenItsTargetIsReached() {
		Host host = TestGame.Start();
		RGame game = host.game;
		Achievements a = game.achievements;
		// Cleared so these calls count as play, not as the demo.
		game.bg_demo = false;

		int buy = (int)Achievement.STAT_BUY;
		// Nine adds leave BUY one short of its target of 10. The tenth completes it.
		for (int i = 0; i < 9; i++) a.AchieveAdd(buy);
		Assert.False(a.achieve_complete[buy]);
		a.AchieveAdd(buy);
		a.AchieveAdd(buy);
		Assert.True(a.achieve_complete[buy]);
		// Single: AchieveAdd ran eleven times, yet the popup was added only once.
		Assert.Single(Ui(host, 2), "ACHIEVEMENT_ADD BUY 10 BOMBS OR KEYS");

		int most = (int)Achievement.LEVEL_KILLS_MAX;
		// AchieveMax keeps the highest value. 30 after 49 changes nothing, and 50 reaches the
		// target.
		a.AchieveMax(most, 49);
		a.AchieveMax(most, 30);
		Assert.Equal(49L, a.achieve_value[most]);
		Assert.False(a.achieve_complete[most]);
		a.AchieveMax(most, 50);
		Assert.True(a.achieve_complete[most]);

		int least = (int)Achievement.LEVEL_KILLS_MIN;
		// AchieveMin keeps the lowest value. 3 is not yet complete, and only 0 completes it.
		a.AchieveMin(least, 3);
		a.AchieveMin(least, 5);
		Assert.Equal(3L, a.achieve_value[least]);
		Assert.False(a.achieve_complete[least]);
		a.AchieveMin(least, 0);
		Assert.True(a.achieve_complete[least]);

		// the same ship twice counts once
		int ships = (int)Achievement.VARIETY_SHIP_CONFIG;
		a.AchieveVariety(ships, 1);
		a.AchieveVariety(ships, 1);
		a.AchieveVariety(ships, 0);
		a.AchieveVariety(ships, 2);
		// Ships 1, 1, 0 and 2 are three distinct ships. Ship 3 is the fourth and completes it.
		Assert.Equal(3L, a.achieve_value[ships]);
		Assert.False(a.achieve_complete[ships]);
		a.AchieveVariety(ships, 3);
		Assert.True(a.achieve_complete[ships]);

		// four done; the one that counts the others is at 4 of 19
		Assert.Equal(4, a.GetAchievementCount());
		Assert.Equal(4L, a.achieve_value[(int)Achievement.STAT_ACHIEVEMENTS]);
	}

	static string Music(Host host) {
		// The music field is cut from the printed status, between " | music " and the next " | ".
		// The clip name on AudioLayer is added after it, e.g. "5 playing music 5".
		return host.Print().Split(" | music ")[1].Split(" | ")[0] + " " + GameObject.Find("AudioLayer").GetComponent<AudioSource>().clip.name;
	}

	[Fact]
	public void MusicFollowsTheStateAndMinusAndEqualsSwitchSoundAndMusic() {
		Host host = TestGame.Start();
		host.Run("keys 30");
		Assert.Equal("5 playing music 5", Music(host));
		// '=' stops the music
		Press(host, "Equals");
		Assert.Equal("5 stopped music 5", Music(host));

		// '-': PRESS START and the demo are silent
		AudioSource.played_at_point.Clear();
		Press(host, "Minus", "Return");
		host.Run("keys 30");
		Assert.Equal(GameState.GS_MAIN_MENU, host.game.game_state);
		Assert.Empty(AudioSource.played_at_point);
		// '-' again: moving in the menu beeps
		Press(host, "Minus", "DownArrow");
		Assert.Contains(AudioSource.played_at_point, c => c.name == "effect 19");

		// wave 1 takes track 0, silent until '=' starts it
		Press(host, "UpArrow", "Return", "Return", "Return", "Return");
		host.Run("keys 150");
		Assert.Equal(GameState.GS_GAMEPLAY, host.game.game_state);
		// The music stays switched off from the earlier '=', so the wave's track is chosen but not
		// played.
		Assert.Equal("0 stopped music 0", Music(host));
		Press(host, "Equals");
		Assert.Equal("0 playing music 0", Music(host));
	}
}
