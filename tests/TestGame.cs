using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the host does, with a preferences file of the test's own.
public static class TestGame {

	public static string NewPrefs() {
		return Path.Combine(Path.GetTempPath(), "inferno-test-" + Path.GetRandomFileName() + ".txt");
	}

	// the launcher (scene 0), or with scene 1 the game as START GAME opens it
	public static Host Start(int scene = 1, string prefs = null) {
		PreviewLabs.PlayerPrefs.file_path = prefs ?? NewPrefs();
		PreviewLabs.PlayerPrefs.Load();
		Input.held.Clear();
		Input.held_before.Clear();
		Input.axes.Clear();
		GUI.click = null;
		Application.level_to_load = -1;
		Application.quit = false;
		AudioSource.played_at_point.Clear();
		Random.InitState(1);
		Host host = new Host();
		host.output = new StringWriter();
		host.LoadScene(scene);
		return host;
	}

	// the game started again on the same preferences file, as after quitting the host
	public static Host Restart() {
		return Start(1, PreviewLabs.PlayerPrefs.file_path);
	}

	public static void Run(this Host host, params string[] commands) {
		foreach (string c in commands) host.Command(c);
	}
}
