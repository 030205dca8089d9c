// The start: a stand-in for the engine's player. It builds each scene's objects as the scripts look them up,
// runs the frames at 60 a second of game time and feeds input read as text commands, one a line:
//   keys N K1 K2 ...   hold those keys (KeyCode names) for N frames; no key names: N idle frames
//   mouse X Y          move the mouse to screen point X, Y (pixels from the top left)
//   click X Y          click there for one frame (the GUI's buttons and the left mouse button)
//   axis NAME V        set an input axis (the name may hold spaces: Mouse X)
//   print              write one line of what the game holds
using System;
using System.IO;
using System.Text;
using UnityEngine;
using Ralvelia;
using Camera = UnityEngine.Camera;

public class Host {
	public int scene = -1;
	public UnityLoadingScreen launcher;
	public UnityManager manager;
	public TextWriter output = Console.Out;

	public RGame game { get { return manager.game; } }

	public static void Main(string[] args) {
		Host host = new Host();
		host.LoadScene(0);
		host.Run(Console.In);
	}

	public void LoadScene(int n) {
		GameObject.scene.Clear();
		scene = n;
		if (n == 0) {
			launcher = new GameObject("Launcher").AddComponent<UnityLoadingScreen>();
			launcher.bg_texture = new Texture2D();
		} else {
			GameObject audio = new GameObject("AudioLayer");
			UnityAudioLayer audio_layer = audio.AddComponent<UnityAudioLayer>();
			for (int i = 0; i < audio_layer.sound_effects.Length; i++) audio_layer.sound_effects[i] = new AudioClip { name = "effect " + i };
			for (int i = 0; i < audio_layer.music_clips.Length; i++) audio_layer.music_clips[i] = new AudioClip { name = "music " + i };

			GameObject main_camera = new GameObject("Main Camera");
			main_camera.AddComponent<Camera>();
			main_camera.AddComponent<UnityCamera>();
			GameObject overlay = new GameObject("Overlay Camera");
			overlay.AddComponent<Camera>();
			overlay.AddComponent<BloomFlares>();
			GameObject floor = new GameObject("Floor Camera");
			floor.AddComponent<Camera>();
			floor.AddComponent<GlowEffect>();

			GameObject game_object = new GameObject("Game");
			game_object.AddComponent<BoxCollider>();
			manager = game_object.AddComponent<UnityManager>();
			string[] layers = Enum.GetNames(typeof(UNITY_RENDER_LAYER));
			manager.render_layer = new GameObject[layers.Length];
			manager.render_layer_script = new UnityRenderLayer[layers.Length];
			for (int i = 0; i < layers.Length; i++) {
				manager.render_layer[i] = new GameObject(layers[i]);
				manager.render_layer[i].AddComponent<UnityRenderLayer>().material = new Material();
			}
		}
		Send("Awake");
	}

	void Send(string message) {
		foreach (GameObject g in GameObject.scene.ToArray())
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) c.SendMessage(message);
	}

	public void Frame() {
		Time.deltaTime = 1 / 60f;
		Send("Update");
		GUI.drawn.Clear();
		Send("OnGUI");
		Send("LateUpdate");
		Input.EndFrame();
		GUI.click = null;
		if (Application.level_to_load >= 0) {
			int level = Application.level_to_load;
			Application.level_to_load = -1;
			LoadScene(level);
		}
	}

	// runs one command; false once the game quits
	public bool Command(string line) {
		string[] w = line.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return !Application.quit;
		switch (w[0]) {
		case "keys":
			Input.held.Clear();
			for (int i = 2; i < w.Length; i++) Input.held.Add((KeyCode)Enum.Parse(typeof(KeyCode), w[i]));
			for (int f = int.Parse(w[1]); f > 0 && !Application.quit; f--) Frame();
			Input.held.Clear();
			break;
		case "mouse":
			Input.mousePosition = new Vector3(float.Parse(w[1]), Screen.height - float.Parse(w[2]), 0);
			break;
		case "click":
			Input.mousePosition = new Vector3(float.Parse(w[1]), Screen.height - float.Parse(w[2]), 0);
			GUI.click = new Vector2(float.Parse(w[1]), float.Parse(w[2]));
			Input.held.Add(KeyCode.Mouse0);
			Frame();
			Input.held.Remove(KeyCode.Mouse0);
			break;
		case "axis":
			Input.axes[string.Join(" ", w, 1, w.Length - 2)] = float.Parse(w[w.Length - 1]);
			break;
		case "print":
			output.WriteLine(Print());
			break;
		default:
			throw new ArgumentException("unknown command: " + line);
		}
		return !Application.quit;
	}

	public void Run(TextReader input) {
		string line;
		while ((line = input.ReadLine()) != null)
			if (!Command(line)) return;
	}

	public string Print() {
		StringBuilder s = new StringBuilder("scene " + scene);
		if (scene == 0) {
			s.Append(" | launcher: ").Append(string.Join(" | ", GUI.drawn));
			return s.ToString();
		}
		RGame g = game;
		s.Append(" | " + g.game_state + " sub " + g.sub_state + " | wave " + g.wave_num + " difficulty " + g.difficulty);
		s.Append(" gold " + g.total_gold + " level gold " + g.level_gold);
		for (int i = 0; i < g.player_manager.player.Length; i++) {
			Player p = g.player_manager.player[i];
			if (p.alive) s.Append(" | player " + i + " at " + p.position + " health " + p.health);
		}
		int enemies = 0, projectiles = 0, items = 0, blockers = 0, particles = 0;
		foreach (Enemy e in g.enemy_manager.enemy) if (e.alive) enemies++;
		foreach (Projectile p in g.projectile_manager.projectile) if (p.alive) projectiles++;
		foreach (Item it in g.item_manager.item) if (it.alive) items++;
		foreach (Blocker b in g.blocker_manager.blocker) if (b.alive) blockers++;
		foreach (ParticleManager pm in g.particle_manager)
			foreach (ParticleStruct pt in pm.particle) if (pt.alive) particles++;
		s.Append(" | enemies " + enemies + " projectiles " + projectiles + " items " + items + " blockers " + blockers + " particles " + particles);
		foreach (UIManager um in g.ui_manager)
			foreach (UIElement e in um.ui_element)
				if (e.alive) s.Append(" | ui " + um.index + " " + e.type + Quote(e.display_string) + Quote(e.display_string2) + Quote(e.display_string3));
		AudioSource music = GameObject.Find("AudioLayer").GetComponent<AudioSource>();
		s.Append(" | music " + manager.audio_layer_script.current_track + (music.isPlaying ? " playing" : " stopped"));
		s.Append(" | quads");
		for (int i = 0; i < manager.render_layer_script.Length; i++)
			s.Append(" " + manager.render_layer[i].name + " " + manager.render_layer_script[i].quadIndex);
		return s.ToString();
	}

	static string Quote(string t) {
		return string.IsNullOrEmpty(t) ? "" : " \"" + t + "\"";
	}
}
