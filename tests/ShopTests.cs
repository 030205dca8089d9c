using UnityEngine;
using Ralvelia;
using Xunit;

// The shop and upgrade station, the pause menu, the died menu and the ending.
public class ShopTests {

	static void MoveOnto(Host host, ItemType type) {
		// Every live item of the type moves the player, so when there are several the last one
		// wins.
		foreach (Item it in host.game.item_manager.item)
			if (it.alive && it.type == type) host.game.player_manager.player[0].position = it.position;
	}

	// presses a key and leaves some idle frames for the menus
	static void Press(Host host, params string[] keys) {
		foreach (string k in keys) host.Run("keys 2 " + k, "keys 10");
	}

	static void EnterShop(Host host) {
		MoveOnto(host, ItemType.UPGRADE_STATION);
		// An idle frame, then Space while on the station, then ten frames for the shop to come up.
		host.Run("keys 2", "keys 2 Space", "keys 10");
	}

	// the spawn's flash over, the last point of health taken by a hit
	static void Die(Host host) {
		Player p = host.game.player_manager.player[0];
		host.Run("keys 300");
		// At health 1 a single hit kills, and ApplyDamage reports it by returning true.
		p.health = 1;
		Assert.True(p.ApplyDamage(p.position, Vector2.zero, false));
		host.Run("keys 130");
	}

	static bool HasUI(Host host, int manager, UIElementType type) {
		return host.game.ui_manager[manager].TypeExists(type);
	}

	[Fact]
	public void TheShopUnlocksAndTogglesUpgradesBuysItemsChangesShipAndExitsBackToTheWave() {
		Host host = TestGame.NewGame();
		RGame g = host.game;
		Player p = g.player_manager.player[0];
		g.total_gold = 5000;
		g.upgrade_slots_unlocked = 2;
		p.gold = 30;
		EnterShop(host);
		Assert.True(g.paused && g.show_shop);
		Assert.True(HasUI(host, 2, UIElementType.SHOP_PLAYER));
		Assert.Equal(5030, g.total_gold);	// the carried gold is banked

		Press(host, "Return");	// HEALTH is unlocked: a point turns it on
		Assert.Equal(1, p.upgrade_health);
		// Two unlocked slots give two points, so one is left after HEALTH.
		Assert.Equal(1, g.player_points_remaining[0]);
		Press(host, "RightArrow", "RightArrow", "RightArrow", "RightArrow", "Return", "Return");	// unlock RAPID
		Assert.Equal(1, g.upgrade_unlocks[4]);
		Assert.Equal(5030 - g.d_upgrade_price[1] * g.upgrade1_prices[4], g.total_gold);
		Press(host, "Return");
		Assert.Equal(1, p.upgrade_rapid);
		// RAPID takes the second point, so none are left.
		Assert.Equal(0, g.player_points_remaining[0]);

		int gold = g.total_gold;
		Press(host, "Escape", "DownArrow", "Return", "RightArrow", "Return", "Return");	// ITEMS: a bomb
		Assert.Equal(1, p.ammo_bombs);
		Assert.Equal(gold - g.d_bomb_price[1], g.total_gold);

		gold = g.total_gold;
		Press(host, "Escape", "DownArrow", "DownArrow", "Return", "DownArrow", "Return", "Return");	// CONFIGURATION: ship 1
		Assert.Equal(1, p.GetPlayerConfig());
		Assert.Equal(gold - g.d_ship_price[1], g.total_gold);

		Press(host, "Escape", "UpArrow", "Return");	// EXIT SHOP
		Assert.False(g.paused || g.show_shop);
		Assert.False(HasUI(host, 2, UIElementType.SHOP_PLAYER));
		Assert.Equal(4, g.sub_state);
		// Leaving with HEALTH on gives both 4 max health and 4 health.
		Assert.Equal(4, p.max_health);
		Assert.Equal(4, p.health);

		// the configuration menu opened while the shop still fades in fades in with it, backdrop and all
		EnterShop(host);
		host.Run("keys 1 Escape", "keys 1", "keys 1 DownArrow", "keys 1", "keys 1 DownArrow", "keys 1", "keys 1 Return", "keys 1");
		Assert.Equal(11, g.player_shop_state[0]);
		UIElement shop = g.ui_manager[2].ui_element[g.player_shop_ui[0]];
		// An alpha under 0.9 shows the shop is still fading in.
		Assert.True(shop.alpha < 0.9f);
		// nothing in the shop's part of the screen keeps the backdrop's full opacity
		UnityRenderLayer top = g.url_top;
		int backdrops = 0;
		// Vertices are relative to the screen centre with y flipped, so the shop's screen position
		// is converted before the 300 range test. Only vertices with the backdrop's blue and an
		// alpha over 0.7 count.
		for (int v = 0; v < top.quadIndex * 4; v++)
			if (Mathf.Abs(top.b_colors[v].b - g.C_ui_bg1.b * RGame.CONVERT) < 0.001f && top.b_colors[v].a > 0.7f
				&& (top.b_vertices[v] - new Vector3(shop.position.x - RGame.SCREEN_CENTER.x, RGame.SCREEN_CENTER.y - shop.position.y, 0)).magnitude < 300) backdrops++;
		Assert.Equal(0, backdrops);
	}

	[Fact]
	public void EscapePausesTheWaveAndThePauseMenuResumesOrQuitsToTheMenu() {
		Host host = TestGame.NewGame();
		RGame g = host.game;
		Player p = g.player_manager.player[0];
		Press(host, "Escape");
		Assert.True(g.paused);
		Assert.True(HasUI(host, 2, UIElementType.PAUSE_MENU));
		Vector2 at = p.position;
		// Thirty frames of D while paused leave the player where it was.
		host.Run("keys 30 D");
		Assert.Equal(at, p.position);

		Press(host, "Escape");	// back: continue
		Assert.False(g.paused);
		host.Run("keys 30 D");
		Assert.NotEqual(at, p.position);

		Press(host, "Escape", "DownArrow", "DownArrow", "Return");	// QUIT asks, NO first
		Assert.True(g.paused);
		Press(host, "UpArrow", "Return");
		host.Run("keys 10");
		Assert.Equal(GameState.GS_MAIN_MENU, g.game_state);
		Assert.False(g.paused);
		Assert.True(HasUI(host, 1, UIElementType.MAIN_MENU));
	}

	[Fact]
	public void DyingOpensTheDiedMenuWhoseRetryReloadsTheSlotAndQuitReturnsToTheMenu() {
		Host host = TestGame.NewGame();
		RGame g = host.game;
		// The slot is stored at level 2 with 345 gold. RETRY must drop the 999 gold in play.
		Stats s = g.slot[g.save_slot];
		s.level = 2;
		s.total_gold = 345;
		g.total_gold = 999;
		Die(host);
		Assert.Equal(8, g.sub_state);
		Assert.True(HasUI(host, 2, UIElementType.DIED_MENU));

		Press(host, "Return");	// RETRY
		host.Run("keys 10");
		Assert.Equal(4, g.sub_state);
		Assert.Equal(2, g.wave_num);
		Assert.Equal(345, g.total_gold);
		Player p = g.player_manager.player[0];
		Assert.True(p.alive);
		Assert.Equal(p.max_health, p.health);

		Die(host);
		Press(host, "DownArrow", "Return", "UpArrow", "Return");	// QUIT, YES
		host.Run("keys 10");
		Assert.Equal(GameState.GS_MAIN_MENU, g.game_state);
	}

	[Fact]
	public void LeavingTheFinalWavePlaysTheEndingAndNewGamePlusStaysUnlockedAfterARestart() {
		Host host = TestGame.NewGame();
		RGame g = host.game;
		Assert.False(g.can_new_game_plus);
		g.wave_num = 40;
		MoveOnto(host, ItemType.EXIT);
		host.Run("keys 120");
		Assert.Equal(GameState.GS_ENDING, g.game_state);
		Assert.Contains("ENDING \"THE END\"", host.Print());
		Assert.True(g.slot[g.save_slot].new_game_plus);
		// Finishing writes the slot back to level 1 with new_game_plus set.
		Assert.Equal(1, g.slot[g.save_slot].level);

		host.Run("keys 300");
		Assert.Contains("\"NEW GAME+ UNLOCKED\"", host.Print());
		host.Run("keys 240");
		// After 300 + 240 frames the credits show, at sub_state 3.
		Assert.Equal(3, g.sub_state);
		Assert.Contains("CREDIT_TITLE \"INFERNO+\"", host.Print());
		Press(host, "Return");	// skips the credits
		host.Run("keys 60");
		Assert.Equal(GameState.GS_MAIN_MENU, g.game_state);

		host = TestGame.Restart();
		Assert.True(host.game.can_new_game_plus);
		Assert.True(host.game.slot[0].new_game_plus);
	}

	[Fact]
	public void ItemsAreBoughtOnlyWithTheGoldForThemAndBelowTheirCap() {
		Host host = TestGame.NewGame();
		RGame g = host.game;
		Player p = g.player_manager.player[0];
		EnterShop(host);
		int price = g.d_drone_price[g.difficulty];

		// One short of the price: neither the check nor the purchase succeeds, and no gold is
		// taken.
		g.total_gold = price - 1;
		Assert.False(g.CanBuyItem(0));
		Assert.False(g.AddItem(0, p));
		Assert.Equal(0, p.ammo_drones);
		Assert.Equal(price - 1, g.total_gold);
		g.total_gold = price;
		Assert.True(g.AddItem(0, p));
		Assert.Equal(1, p.ammo_drones);
		Assert.Equal(0, g.total_gold);
		// Ten drones' worth less one covers drones but not items 3 or 4, so those cost more.
		g.total_gold = price * 10 - 1;
		Assert.False(g.CanBuyItem(3));
		Assert.True(g.CanBuyItem(0));
		Assert.False(g.CanBuyItem(4));

		// through the menu: short of gold shows the error and takes nothing
		g.total_gold = g.d_key_price[g.difficulty] - 1;
		// ITEMS, then two lefts to selection 2. Return is short of gold, so state 9 shows the
		// error; the next Return goes back to state 7.
		Press(host, "Escape", "DownArrow", "Return", "LeftArrow", "LeftArrow", "Return");
		Assert.Equal(2, g.player_shop_selection[0]);
		Assert.Equal(9, g.player_shop_state[0]);
		Assert.Equal(0, p.ammo_keys);
		Assert.Equal(g.d_key_price[g.difficulty] - 1, g.total_gold);
		Press(host, "Return");
		Assert.Equal(7, g.player_shop_state[0]);

		// at the cap the item cannot be picked
		g.total_gold = 100000;
		// At 10 keys, Return does nothing and the 100000 gold is untouched.
		p.ammo_keys = 10;
		Press(host, "Return");
		Assert.Equal(7, g.player_shop_state[0]);
		Assert.Equal(10, p.ammo_keys);
		Assert.Equal(100000, g.total_gold);
		p.ammo_drones = 90;
		// 90 drones are still under their cap; item 3 is not.
		Assert.True(g.CanIncreaseItem(0, p));
		Assert.False(g.CanIncreaseItem(3, p));
	}

	[Fact]
	public void UpgradesUnlockOnlyWithGoldAndToggleOnlyWithPointsRemaining() {
		Host host = TestGame.NewGame();
		RGame g = host.game;
		Player p = g.player_manager.player[0];
		EnterShop(host);
		int price = g.d_upgrade_price[g.difficulty] * g.upgrade1_prices[5];

		g.total_gold = price - 1;
		Assert.False(g.UnlockUpgrade(5));
		Assert.Equal(0, g.upgrade_unlocks[5]);
		Assert.Equal(price - 1, g.total_gold);
		g.total_gold = price;
		Assert.True(g.UnlockUpgrade(5));
		Assert.Equal(1, g.upgrade_unlocks[5]);
		Assert.Equal(0, g.total_gold);
		// Level 2 is priced with upgrade2_prices; one short keeps it locked.
		g.total_gold = g.d_upgrade_price[g.difficulty] * g.upgrade2_prices[5] - 1;
		Assert.False(g.CanUnlock(5));

		// the shop's points: none at wave 1, so a toggle changes nothing
		g.upgrade_slots_unlocked = 0;
		Press(host, "Return");
		Assert.Equal(0, p.upgrade_health);
		Assert.Equal(0, g.player_points_remaining[0]);

		g.upgrade_slots_unlocked = 1;
		Assert.Equal(1, g.CalculatePointsRemaining(0));
		g.TogglePlayerUpgrade(1, 1, 1, p);	// level 2 wanted, one point: level 1
		Assert.Equal(1, p.upgrade_speed);
		Assert.Equal(0, g.CalculatePointsRemaining(0));
		g.TogglePlayerUpgrade(2, 0, 0, p);
		Assert.Equal(0, p.upgrade_shield);
		g.TogglePlayerUpgrade(1, 0, 0, p);	// off again: the point comes back
		Assert.Equal(0, p.upgrade_speed);
		Assert.Equal(1, g.CalculatePointsRemaining(0));

		g.upgrade_slots_unlocked = 3;
		// With three slots, speed level 2 uses two points. Going back to level 1 leaves 3 − 1 = 2.
		g.TogglePlayerUpgrade(1, 1, g.CalculatePointsRemaining(0), p);
		Assert.Equal(2, p.upgrade_speed);
		g.TogglePlayerUpgrade(1, 0, g.CalculatePointsRemaining(0), p);	// level 2 back to 1
		Assert.Equal(1, p.upgrade_speed);
		Assert.Equal(2, g.CalculatePointsRemaining(0));
	}

	// two players share the keys: each confirms with its own cursor, and each ship choice stays its own
	[Fact]
	public void EachPlayerInTheShopConfirmsWithItsOwnCursor() {
		Host host = TestGame.NewGame();
		RGame g = host.game;
		Player p = g.player_manager.player[0], p2 = g.player_manager.player[1];
		// Two players are set by hand, with the second ship created, so the shop serves both.
		g.player_manager.num_players = 2;
		p2.Create(p.position, 0, 1);
		g.total_gold = 100000;
		EnterShop(host);

		int[] state = g.player_shop_state, row = g.player_shop_row;
		state[0] = state[1] = 11;	// CONFIGURATION: ship 1 and ship 2, then CONFIRM for both
		row[0] = 1;
		row[1] = 2;
		Press(host, "Return", "Return");
		Assert.Equal(1, p.GetPlayerConfig());
		Assert.Equal(2, p2.GetPlayerConfig());
		row[0] = 3;	// the second player picks the ship it has: nothing to confirm; the first asks for ship 3
		Press(host, "Return");
		Assert.Equal(12, state[0]);
		Assert.Equal(11, state[1]);
		state[1] = 12;	// the first player cancels, the second confirms ship 3
		g.old_selection[1] = 3;
		row[0] = 1;
		row[1] = 0;
		Press(host, "Return");
		Assert.Equal(1, p.GetPlayerConfig());
		Assert.Equal(3, p2.GetPlayerConfig());

		state[0] = 5;	// the first player is done, its cursor on the second row
		row[0] = 1;
		state[1] = 2;	// CONFIRM unlocking HEALTH level 2
		row[1] = 0;
		g.player_shop_selection[1] = 0;
		Press(host, "Return");
		Assert.Equal(2, g.upgrade_unlocks[0]);
		state[1] = 8;	// CONFIRM buying a bomb
		row[1] = 0;
		g.player_shop_selection[1] = 1;
		Press(host, "Return");
		Assert.Equal(1, p2.ammo_bombs);
		// The bomb goes to the second player only, though both players share the keys.
		Assert.Equal(0, p.ammo_bombs);
		state[1] = 3;	// points left: the second row locks in, and with both done the shop closes
		row[0] = 0;
		row[1] = 1;
		Press(host, "Return");
		Assert.False(g.show_shop);
	}
}
