using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the host does, with a preferences file of the test's own.
public static class TestGame {

	/// <summary>
	/// A random name under the temp folder gives each test fresh preferences, so nothing saved by
	/// one test is read by another.
	/// </summary>
	public static string NewPrefs() {
		return Path.Combine(Path.GetTempPath(), "inferno-test-" + Path.GetRandomFileName() + ".txt");
	}

	// the launcher (scene 0), or with scene 1 the game as START GAME opens it
	public static Host Start(int scene = 1, string prefs = null) {
		// Set before Load so that Load reads this test's file.
		PreviewLabs.PlayerPrefs.file_path = prefs ?? NewPrefs();
		PreviewLabs.PlayerPrefs.Load();
		// Input, GUI, application and audio state live in statics that outlast a host, so they are
		// reset here. Tests run one at a time, so no other test touches them meanwhile.
		Input.held.Clear();
		Input.held_before.Clear();
		Input.axes.Clear();
		GUI.click = null;
		Application.level_to_load = -1;
		Application.quit = false;
		AudioSource.played_at_point.Clear();
		// A fixed seed makes every start play out the same.
		Random.InitState(1);
		Host host = new Host();
		host.output = new StringWriter();
		host.LoadScene(scene);
		return host;
	}

	// the game started again on the same preferences file, as after quitting the host
	public static Host Restart() {
		// file_path still holds what the last Start set, so the same preferences are loaded again.
		return Start(1, PreviewLabs.PlayerPrefs.file_path);
	}

	// PRESS START, into the main menu
	public static Host ToMenu(this Host host) {
		host.Run("keys 30", "keys 2 Return", "keys 30");
		return host;
	}

	// a new game from the menus (the first difficulty offered, slot and ship), on the given wave
	// (set while the ship menu is up), played until the ship is in
	public static Host NewGame(int wave = 1) {
		Host host = Start().ToMenu();
		host.Run("keys 2 Return", "keys 30", "keys 2 Return", "keys 30", "keys 2 Return", "keys 30");
		// Set after the slot and ship choices and before the last Return, so the game begins on
		// this wave.
		host.game.wave_num = wave;
		host.Run("keys 2 Return", "keys 140");
		return host;
	}

	public static void Run(this Host host, params string[] commands) {
		foreach (string c in commands) host.Command(c);
	}
}
