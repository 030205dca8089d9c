using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using Ralvelia;

public class ControlsAudioTests {
	ITestOutputHelper o;
	public ControlsAudioTests(ITestOutputHelper o) { this.o = o; }

	[Fact]
	public void Scratch() {
		Host host = TestGame.Start();
		host.Run("keys 30", "keys 2 Return", "keys 30");
		o.WriteLine(host.Print());
		// options
		host.Run("keys 2 DownArrow", "keys 2", "keys 2 DownArrow", "keys 2", "keys 2 Return", "keys 10");
		o.WriteLine(host.game.menu_state + " sel " + host.game.menu_selection);
		host.Run("keys 2 DownArrow", "keys 2", "keys 2 DownArrow", "keys 2", "keys 2 DownArrow", "keys 2", "keys 2 DownArrow", "keys 2", "keys 2 Return", "keys 10");
		o.WriteLine(host.Print());
		// rebind alt select (sel 0) to G
		host.Run("keys 2 Return", "keys 2", "keys 2 X", "keys 5");
		o.WriteLine(host.game.input.kc_kb_alt_select + " sub " + host.game.sub_state);
		// rebind shield (1) to F -> conflict with bomb
		host.Run("keys 2 DownArrow", "keys 2", "keys 2 Return", "keys 2", "keys 2 F", "keys 5");
		o.WriteLine(host.game.input.kc_kb_shield + " sub " + host.game.sub_state + " conflict " + host.game.input.MouseKBConflicts());
		host.Run("keys 2 Escape", "keys 5");
		o.WriteLine(host.Print());
		o.WriteLine("ach " + string.Join(",", host.game.achievements.achieve_value));
		host.Run("keys 3000");
		o.WriteLine("ach " + string.Join(",", host.game.achievements.achieve_value));
		o.WriteLine(host.Print());
	}
}
