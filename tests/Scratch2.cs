using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using Ralvelia;

public class ScratchDemo {
	ITestOutputHelper o;
	public ScratchDemo(ITestOutputHelper o) { this.o = o; }

	[Fact]
	public void Demo() {
		Host host = TestGame.Start();
		host.Run("keys 30", "keys 2 Return", "keys 30", "keys 2 Return", "keys 30", "keys 2 Return", "keys 30", "keys 2 Return", "keys 30", "keys 2 Return", "keys 150");
		foreach (Item it in host.game.item_manager.item) if (it.alive && it.type == ItemType.EXIT) host.game.player_manager.player[0].position = it.position;
		for (int k = 0; k < 8; k++) {
			host.Run("keys 30");
			o.WriteLine(host.Print());
			o.WriteLine("ach " + string.Join(",", host.game.achievements.achieve_value) + " kills " + host.game.level_kills);
		}
		foreach (UIElement e in host.game.ui_manager[2].ui_element) if (e.alive) o.WriteLine(" ui2 " + e.type + " " + e.display_string);
		string f = PreviewLabs.PlayerPrefs.file_path;
		Host h2 = TestGame.Restart();
		o.WriteLine("after restart " + string.Join(",", h2.game.achievements.achieve_value) + " " + h2.game.achievements.achieve_complete[17]);
	}
}
