using System.IO;
using UnityEngine;
using Ralvelia;
using Xunit;

public class ShopTests {

	static Host NewGame() {
		Host host = TestGame.Start();
		host.Run("keys 30", "keys 2 Return", "keys 30", "keys 2 Return", "keys 30", "keys 2 Return", "keys 30", "keys 2 Return", "keys 30", "keys 2 Return", "keys 150");
		return host;
	}

	static StringWriter log = new StringWriter();
	static void S(Host host, params string[] cmds) {
		RGame g = host.game;
		host.Run(cmds);
		Player p = g.player_manager.player[0];
		log.WriteLine(string.Join(",", cmds) + " => state " + g.game_state + " sub " + g.sub_state + " paused " + g.paused + " shop " + g.show_shop + " ps " + g.pause_state + " pss " + g.player_shop_state[0] + " row " + g.player_shop_row[0] + " sel " + g.player_shop_selection[0] + " ms " + g.menu_selection + " gold " + g.total_gold + " drones " + p.ammo_drones + " bombs " + p.ammo_bombs + " keys " + p.ammo_keys + " uh " + p.upgrade_health + " unl0 " + g.upgrade_unlocks[0] + " unl4 " + g.upgrade_unlocks[4] + " up4 " + p.upgrade_rapid + " pts " + g.player_points_remaining[0] + " cfg " + p.GetPlayerConfig() + " health " + p.health + "/" + p.max_health);
	}

	[Fact]
	public void Scratch() {
		Host host = NewGame();
		RGame g = host.game;
		log.WriteLine("slot " + g.save_slot + " level " + g.slot[g.save_slot].level + " gold " + g.slot[g.save_slot].total_gold + " can_continue " + g.can_continue);
		g.total_gold = 999;
		g.player_manager.player[0].health = 1;
		log.WriteLine("dmg " + g.player_manager.player[0].ApplyDamage(Vector2.zero, Vector2.zero, false));
		S(host, "keys 1");
		for (int k = 0; k < 40 && g.sub_state != 8; k++) host.Run("keys 30");
		S(host, "keys 1");
		log.WriteLine(host.Print());
		S(host, "keys 10");
		log.WriteLine(host.Print());
		S(host, "keys 2 Return", "keys 5"); // retry
		S(host, "keys 10");
		log.WriteLine(host.Print());
		g.player_manager.player[0].health = 1;
		log.WriteLine("dmg " + g.player_manager.player[0].ApplyDamage(Vector2.zero, Vector2.zero, false));
		S(host, "keys 1");
		for (int k = 0; k < 40 && g.sub_state != 8; k++) host.Run("keys 30");
		S(host, "keys 10");
		S(host, "keys 2 DownArrow", "keys 5");
		S(host, "keys 2 Return", "keys 5"); // quit
		S(host, "keys 2 Return", "keys 5"); // yes?
		S(host, "keys 10");
		log.WriteLine(host.Print());
		File.WriteAllText("/tmp/shop_scratch.txt", log.ToString());
	}
}
