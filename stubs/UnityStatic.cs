// Stand-in for the Unity engine: input, screen, time, application and immediate-mode GUI.
// Not Unity itself: their state is set by whoever runs the frames (the host), and read by the scripts.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	// the keys and buttons that the scripts name; keyboard keys run Backspace..LeftAlt, then the mouse, then the gamepad
	public enum KeyCode {
		None = 0,
		Backspace, Tab, Return, Escape, Space, Minus, Equals,
		A, D, F, S, W, X,
		UpArrow, DownArrow, RightArrow, LeftArrow, LeftShift, LeftAlt,
		Mouse0, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
		JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4,
		JoystickButton5, JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9,
		JoystickButton10, JoystickButton11, JoystickButton12, JoystickButton13, JoystickButton14,
		JoystickButton15, JoystickButton16, JoystickButton17, JoystickButton18, JoystickButton19
	}

	public static class Input {
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static HashSet<KeyCode> held_before = new HashSet<KeyCode>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;

		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return held.Contains(k) && !held_before.Contains(k); }

		public static bool anyKeyDown {
			get {
				foreach (KeyCode k in held) if (!held_before.Contains(k)) return true;
				return false;
			}
		}

		public static float GetAxis(string name) {
			float v;
			return name != null && axes.TryGetValue(name, out v) ? v : 0;
		}

		// the frame is over: what is held now was held before
		public static void EndFrame() {
			held_before = new HashSet<KeyCode>(held);
		}
	}

	public struct Resolution {
		public int width;
		public int height;
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
		public static bool fullScreen;
		public static bool lockCursor;
		public static Resolution[] resolutions = {
			new Resolution { width = 800, height = 600 },
			new Resolution { width = 1280, height = 720 },
			new Resolution { width = 1920, height = 1080 }
		};

		public static void SetResolution(int w, int h, bool full) {
			width = w;
			height = h;
			fullScreen = full;
		}
	}

	public static class Time {
		public static float deltaTime = 1 / 60f;
	}

	public static class QualitySettings {
		public static int vSyncCount;
	}

	public enum RuntimePlatform {
		LinuxPlayer, OSXEditor, OSXPlayer, OSXDashboardPlayer, OSXWebPlayer
	}

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		// the level asked for by LoadLevel, -1 while none is; the host loads it
		public static int level_to_load = -1;
		public static bool quit;

		public static void LoadLevel(int level) { level_to_load = level; }
		public static void Quit() { quit = true; }
	}

	public static class Debug {
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class GUI {
		public static GUISkin skin;
		// the texts drawn this frame, and the point clicked this frame (null if none), in GUI coordinates
		public static List<string> drawn = new List<string>();
		public static Vector2? click;

		public static void Box(Rect r, string text) { if (text != string.Empty) drawn.Add(text); }

		public static bool Button(Rect r, string text) {
			drawn.Add(text);
			return click.HasValue && r.Contains(click.Value);
		}

		// a click flips the toggle
		public static bool Toggle(Rect r, bool value, string text) {
			drawn.Add((value ? "[x] " : "[ ] ") + text);
			return click.HasValue && r.Contains(click.Value) ? !value : value;
		}

		public static void DrawTexture(Rect r, Texture2D texture) { }
	}
}
