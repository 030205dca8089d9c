using System;
using UnityEngine;
using Ralvelia;
using Xunit;
using Xunit.Abstractions;

public class MenuTests {
	readonly ITestOutputHelper o;
	public MenuTests(ITestOutputHelper o) { this.o = o; }

	void P(Host h, string tag) {
		RGame g = h.game;
		o.WriteLine(tag + ": " + g.game_state + " sub " + g.sub_state + " menu_state " + g.menu_state + " sel " + g.menu_selection + " diff " + g.difficulty + " slot " + g.save_slot + " cfg " + g.player_config + " wave " + g.wave_num + " gold " + g.total_gold + " demo " + g.bg_demo);
	}

	[Fact]
	public void Explore2() {
		Host h = TestGame.Start(1);
		h.Run("keys 30", "keys 2 Return", "keys 30");
		h.Run("keys 2 Return", "keys 5", "keys 2 Return", "keys 5", "keys 2 DownArrow", "keys 5", "keys 2 Return", "keys 5", "keys 2 DownArrow", "keys 5", "keys 2 Return", "keys 150");
		P(h, "play");
		h.game.player_manager.player[0].gold = 37;
		h.game.player_manager.ForceExit();
		h.Run("keys 200");
		P(h, "after exit");
		o.WriteLine(h.Print());
		h = TestGame.Restart();
		h.Run("keys 30", "keys 2 Return", "keys 30");
		P(h, "menu2");
		h.Run("keys 2 DownArrow", "keys 5"); P(h, "down");
		h.Run("keys 2 Return", "keys 5"); P(h, "load");
		h.Run("keys 2 Return", "keys 150"); P(h, "loaded");
		o.WriteLine(h.Print());
	}

	[Fact]
	public void Explore3() {
		Host h = TestGame.Start(0);
		h.Run("keys 1"); o.WriteLine(h.Print());
		h.Run("click 300 120", "keys 1"); o.WriteLine(h.Print());
		h.Run("click 100 120", "keys 1"); o.WriteLine(h.Print());
		h.Run("click 100 120", "keys 1"); o.WriteLine(h.Print());
		h.Run("click 300 120", "keys 1"); o.WriteLine(h.Print());
		h.Run("click 300 155", "keys 1"); o.WriteLine(h.Print());
		h.Run("click 100 90", "keys 1"); o.WriteLine(h.Print());
		h.Run("click 300 120", "keys 1"); o.WriteLine(h.Print());
		h.Run("click 50 195", "keys 1"); o.WriteLine(h.Print());
		h.Run("click 200 234"); o.WriteLine(h.Print());
		for (int i = 0; i < 20 && h.scene == 0; i++) { h.Run("keys 1"); o.WriteLine(i + " " + h.Print()); }
		o.WriteLine(Screen.width + "x" + Screen.height + " " + Screen.fullScreen);
		BloomFlares b = GameObject.Find("Overlay Camera").GetComponent<BloomFlares>();
		o.WriteLine(b.enabled + " " + b.lensflares + " " + GameObject.Find("Floor Camera").GetComponent<GlowEffect>().enabled);
	}

	[Fact]
	public void Explore4() {
		Host h = TestGame.Start(1);
		for (int i = 0; i < 8; i++) {
			h.Run("keys 300");
			RGame g = h.game;
			Player p = g.player_manager.player[0];
			o.WriteLine(i + " " + g.game_state + " wave " + g.wave_num + " bgsub " + g.bg_sub_state + " lvl " + g.demo_player_level + " elvl " + g.demo_enemy_level + " p " + p.alive + " " + p.position + " hp " + p.health + "/" + p.max_health + " kills " + g.achievements.achieve_value[1] + " burst " + g.achievements.achieve_value[2] + " gold " + g.achievements.achieve_value[0]+ " d5 " + g.achievements.achieve_value[5] + " d6 " + g.achievements.achieve_value[6] + " lk " + g.level_kills);
			o.WriteLine(h.Print().Substring(0, 200));
			foreach (Enemy e in g.enemy_manager.enemy) if (e.alive) o.WriteLine("  enemy " + e.type + " spawner " + e.spawner + " at " + e.position);
		}
	}

	[Fact]
	public void Explore() {
		Host h = TestGame.Start(1);
		h.Run("keys 30", "keys 2 Return", "keys 30");
		P(h, "menu");
		h.Run("keys 2 Return", "keys 5"); P(h, "newgame");
		h.Run("keys 2 DownArrow", "keys 5"); P(h, "down");
		h.Run("keys 2 Return", "keys 5"); P(h, "diff");
		h.Run("keys 2 DownArrow", "keys 2", "keys 2 DownArrow", "keys 5"); P(h, "slotdown");
		h.Run("keys 2 Return", "keys 5"); P(h, "slot");
		h.Run("keys 2 DownArrow", "keys 2", "keys 2 DownArrow", "keys 2", "keys 2 DownArrow", "keys 5"); P(h, "ship");
		h.Run("keys 2 Return", "keys 1"); P(h, "go");
		h.Run("keys 150"); P(h, "play");
		o.WriteLine(h.Print());
		o.WriteLine(h.game.player_manager.player[0].shape + " " + h.game.slot[2].level + " " + h.game.slot[2].difficulty + " " + h.game.can_continue);
	}
}
