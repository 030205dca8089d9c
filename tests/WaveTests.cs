using System.IO;
using UnityEngine;
using Ralvelia;
using Xunit;

public class WaveTests {

	static Host Play(int wave) {
		Host host = TestGame.Start();
		host.Run("keys 30", "keys 2 Return", "keys 30", "keys 2 Return", "keys 30", "keys 2 Return", "keys 30", "keys 2 Return", "keys 30");
		host.game.wave_num = wave;
		host.Run("keys 2 Return", "keys 150");
		return host;
	}

	[Fact]
	public void Probe() {
		StringWriter w = new StringWriter();
		Host host = Play(10);
		RGame g = host.game;
		Player pl = g.player_manager.player[0];
		Enemy boss = null;
		foreach (Enemy e in g.enemy_manager.enemy) if (e.alive && e.boss) boss = e;
		boss.hp = 40f;
		for (int f = 0; f < 600 && !boss.dying; f++) {
			Vector2 d = boss.position - pl.position;
			string k = Mathf.Abs(d.x) > Mathf.Abs(d.y) ? (d.x > 0 ? "RightArrow" : "LeftArrow") : (d.y > 0 ? "DownArrow" : "UpArrow");
			host.Run("keys 1 " + k);
			if (f % 30 == 0) w.WriteLine(f + " " + k + " boss " + boss.position + " hp " + boss.hp + " shield " + boss.shield + " pl " + pl.position + " health " + pl.health);
		}
		w.WriteLine("dying " + boss.dying + " " + host.Print());
		host.Run("keys 60");
		w.WriteLine(host.Print());
		foreach (Blocker b in g.blocker_manager.blocker) if (b.alive) w.WriteLine("blocker " + b.type + " " + b.position);
		for (int f = 0; f < 400 && g.wave_num == 10; f += 10) {
			host.Run("keys 10 D");
			w.WriteLine(f + " pl " + pl.position + " gold " + pl.gold + " level " + g.level_gold + " total " + g.total_gold + " sub " + g.sub_state);
		}
		w.WriteLine(host.Print());
		File.WriteAllText("/tmp/wave/probe.txt", w.ToString());
	}
}
