/*
 * Tracks the input bindings for keyboard, mouse and gamepad and turns raw Unity input into
 * per-action hold counters. Each call to Update adds one to a count_ field while any of its bound
 * keys, buttons, stick directions or triggers is held, and sets it to 0 once none is. Pushed
 * methods therefore test for a count of exactly 1, and Pushing methods for any count above 0.
 * Rebinding takes two steps through game.captured_input: a Capture method stores the first input
 * pressed, then an Assign method copies it into the binding chosen by index. The Get...Name
 * methods map action indices to display strings, which the conflict checks compare in pairs.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Ralvelia {
	public class InputManager {
		/// <summary>
		/// When true, Update stops counting the mouse fire button, so count_fire stays 0 and
		/// PushingFire returns false.
		/// </summary>
		public bool gamepad_active;

		/// <summary>
		/// Hold counters: each grows by one on every Update while its input is down and drops to 0
		/// on the first Update it is up, so the value 1 marks the press itself.
		/// </summary>
		public int count_menu_up;
		public int count_menu_down;
		public int count_menu_left;
		public int count_menu_right;
		public int count_move_up;
		public int count_move_down;
		public int count_move_left;
		public int count_move_right;
		public int count_select;
		public int count_back;
		public int count_alt_select;
		public int count_shield;
		public int count_bomb;
		public int count_pause;

		public int count_fire;
		public int count_fire_up;
		public int count_fire_down;
		public int count_fire_left;
		public int count_fire_right;
		
		public int count_lt;
		public int count_rt;

		/// <summary>
		/// Unity Input Manager axis names read through Input.GetAxis; CycleAxis rotates them only
		/// among Axis1 to Axis5.
		/// </summary>
		public string left_x_axis = "Axis1";
		public string left_y_axis = "Axis2";
		public string right_x_axis = "Axis4";
		public string right_y_axis = "Axis5";
		
		/// <summary>
		/// Numeric mirrors of the axis names; ConvertAxisToNum and ConvertNumToAxis copy one set
		/// onto the other, and CycleAxis changes only the strings.
		/// </summary>
		public int left_x_axis_num = 1;
		public int left_y_axis_num = 2;
		public int right_x_axis_num = 4;
		public int right_y_axis_num = 5;
		
		/// <summary>
		/// Read only in Update's trigger block, which runs off the Mac with show_360_names and
		/// no_axis_conflict both true.
		/// </summary>
		public string trigger_right_axis = "Axis10";
		public string trigger_left_axis = "Axis9";

		/// <summary>
		/// Always 1 or -1; InvertAxis flips the sign and GetGamepadAxisName appends " (Invert)" for
		/// -1.
		/// </summary>
		public int left_x_dir = 1;
		public int left_y_dir = 1;
		public int right_x_dir = 1;
		public int right_y_dir = 1;

		/// <summary>
		/// Picks pad-style names in GamepadButtonTranslate and, together with no_axis_conflict,
		/// turns on trigger handling in Update.
		/// </summary>
		public bool show_360_names = true;
		/// <summary>
		/// While false, Update ignores both trigger axes; CheckForAxisConflict sets it back to
		/// true.
		/// </summary>
		public bool no_axis_conflict = true;


		// Keyboard Scancodes
		public KeyCode kc_kb_up = KeyCode.W;
		public KeyCode kc_kb_down = KeyCode.S;
		public KeyCode kc_kb_left = KeyCode.A;
		public KeyCode kc_kb_right = KeyCode.D;
		
		/// <summary>
		/// Gamepad bindings for off the Mac; InitMac replaces all six when the constructor detects
		/// a Mac.
		/// </summary>
		public KeyCode kc_gp_select = KeyCode.JoystickButton0;
		public KeyCode kc_gp_back = KeyCode.JoystickButton1;
		public KeyCode kc_gp_alt_select = KeyCode.JoystickButton2;
		public KeyCode kc_gp_shield = KeyCode.JoystickButton5;
		public KeyCode kc_gp_bomb = KeyCode.JoystickButton4;
		public KeyCode kc_gp_pause = KeyCode.JoystickButton7;
		
		public KeyCode kc_kb_select = KeyCode.Return;
		public KeyCode kc_kb_back = KeyCode.Escape;
		public KeyCode kc_kb_alt_select = KeyCode.Space;
		public KeyCode kc_kb_shield = KeyCode.LeftShift;
		public KeyCode kc_kb_bomb = KeyCode.F;
		/// <summary>
		/// Back and pause share Escape by default, so one Escape press advances both count_back and
		/// count_pause.
		/// </summary>
		public KeyCode kc_kb_pause = KeyCode.Escape;

		/// <summary>
		/// Fire keys and the menu keys below share the arrows by default, and Update counts both
		/// sets from the same press.
		/// </summary>
		public KeyCode kc_kb_fire_up = KeyCode.UpArrow;
		public KeyCode kc_kb_fire_down = KeyCode.DownArrow;
		public KeyCode kc_kb_fire_left = KeyCode.LeftArrow;
		public KeyCode kc_kb_fire_right = KeyCode.RightArrow;
		
		public KeyCode kc_kb_menu_up = KeyCode.UpArrow;
		public KeyCode kc_kb_menu_down = KeyCode.DownArrow;		
		public KeyCode kc_kb_menu_left = KeyCode.LeftArrow;
		public KeyCode kc_kb_menu_right = KeyCode.RightArrow;
		
		/// <summary>
		/// Select and fire share Mouse0 by default; Update counts the select click only while
		/// game.mouse_menu_selection is above -1.
		/// </summary>
		public KeyCode kc_ms_select = KeyCode.Mouse0;		
		public KeyCode kc_ms_fire = KeyCode.Mouse0;

		public KeyCode kc_ms_shield = KeyCode.Mouse1;
		public KeyCode kc_ms_bomb = KeyCode.Mouse2;
		
		// LB and RB (InitMac moves them); off the Mac, LT and RT press them too (Update)
		public KeyCode lb_kc = KeyCode.JoystickButton4;
		public KeyCode rb_kc = KeyCode.JoystickButton5;
		
		/// <summary>
		/// Shared game state: Update writes aim and mouse fields into it, and rebinding passes keys
		/// through its captured_input.
		/// </summary>
		RGame game;
		
		/// <summary>
		/// One-update flags raised by the trigger axes; Update clears them first and ORs them into
		/// the matching counters later in the same call.
		/// </summary>
		public bool gpto_select;
		public bool gpto_back;
		public bool gpto_alt_select;
		public bool gpto_shield;
		public bool gpto_bomb;
		public bool gpto_pause;
		public bool gpto_shield_continuous;
		
		
		/// <summary>
		/// InitMac runs here, so on a Mac the bindings are replaced before the first Update.
		/// </summary>
		public InputManager(RGame g) {
			game = g;
			if (game.game_manager.mac) {
				InitMac();
			}
		}
		/// <summary>
		/// Parses each axis name into its numeric mirror, for example "Axis4" gives 4.
		/// </summary>
		public void ConvertAxisToNum () {
			left_x_axis_num = ConvertToNum (left_x_axis);
			left_y_axis_num = ConvertToNum (left_y_axis);
			right_x_axis_num = ConvertToNum (right_x_axis);
			right_y_axis_num = ConvertToNum (right_y_axis);
		}
		
		/// <summary>
		/// Rebuilds the names from the numbers, the reverse of ConvertAxisToNum.
		/// </summary>
		public void ConvertNumToAxis () {
			left_x_axis = "Axis" + left_x_axis_num.ToString();
			left_y_axis = "Axis" + left_y_axis_num.ToString();
			right_x_axis = "Axis" + right_x_axis_num.ToString();
			right_y_axis = "Axis" + right_y_axis_num.ToString();
		}
		
		/// <summary>
		/// Drops the first four characters and parses the rest: "Axis10" gives 10. int.Parse throws
		/// if what remains is not a number.
		/// </summary>
		public int ConvertToNum (string s) {
			return int.Parse(s.Remove(0,4));
		}

		
		
		// Returns the name of what's currently mapped to a mouse button
		public string GetMouseButtonName(int action) {
			switch (action) {
				case 0:
					return MouseButtonTranslate(kc_ms_select);
				case 1:
					return string.Empty;
				case 2:	
					return string.Empty;
				case 3:	
					return MouseButtonTranslate(kc_ms_shield);
				case 4:	
					return MouseButtonTranslate(kc_ms_bomb);
				case 5:	
					return string.Empty;
				case 6:	
					return MouseButtonTranslate(kc_ms_fire);
				case 7:	
					return string.Empty;
				case 8:	
					return string.Empty;
				case 9:	
					return string.Empty;
				case 10:
					return string.Empty;
				case 11:
					return string.Empty;
				case 12:
					return string.Empty;
				case 13:
					return string.Empty;
				case 14:
					return string.Empty;
				default: 
					return string.Empty;	
			}
		}
		// converts the Keycode back into a human-readable string
		
		public string MouseButtonTranslate (KeyCode kc) {			
			// Buttons past the middle one are numbered from Mouse0, since the Mouse KeyCodes are
			// consecutive: Mouse4 gives "Mouse 4".
			switch (kc) {
				case KeyCode.Mouse0:
					return "LMB";
				case KeyCode.Mouse1:
					return "RMB";
				case KeyCode.Mouse2:
					return "MMB";
				default:
					int n = (int)kc - (int)KeyCode.Mouse0;
					return "Mouse " + n.ToString();
			}
		}
		
		
		// Returns the name of what's currently mapped
		public string GetKeyboardButtonName(int action) {
			// Indices: 0 select, 1 back, 2 alt select, 3 shield, 4 bomb, 5 pause, 7 to 10 fire up,
			// down, left, right, 11 to 14 move up, down, left, right; 6 has no keyboard key.
			switch (action) {
				case 0:
					return KeyboardTranslate(kc_kb_select);
				case 1:
					return KeyboardTranslate(kc_kb_back);
				case 2:	
					return KeyboardTranslate(kc_kb_alt_select);
				case 3:	
					return KeyboardTranslate(kc_kb_shield);
				case 4:	
					return KeyboardTranslate(kc_kb_bomb);
				case 5:	
					return KeyboardTranslate(kc_kb_pause);
				case 6:
					return string.Empty;
				case 7:
					return KeyboardTranslate(kc_kb_fire_up);
				case 8:
					return KeyboardTranslate(kc_kb_fire_down);
				case 9:
					return KeyboardTranslate(kc_kb_fire_left);
				case 10:
					return KeyboardTranslate(kc_kb_fire_right);
				case 11:
					return KeyboardTranslate(kc_kb_up);
				case 12:
					return KeyboardTranslate(kc_kb_down);
				case 13:
					return KeyboardTranslate(kc_kb_left);
				case 14:
					return KeyboardTranslate(kc_kb_right);
				default: 
					return string.Empty;	
			}
		}
		
		/// <summary>
		/// Selection numbers follow their own order, not the action indices of the name methods: 0
		/// alt select, 1 shield, 2 bomb, 3 to 6 fire directions, 7 to 10 movement, 11 to 13 mouse
		/// fire, shield and bomb. Select, back and pause have no case. The key comes from
		/// game.captured_input, so a Capture call must fill it first; any other selection changes
		/// nothing.
		/// </summary>
		public void AssignMouseKB(int selection) {
			switch (selection) {
				case 0:
					kc_kb_alt_select = game.captured_input;
					break;
				case 1:
					kc_kb_shield = game.captured_input;
					break;
				case 2:
					kc_kb_bomb = game.captured_input;
					break;
				case 3:
					kc_kb_fire_up = game.captured_input;
					break;
				case 4:
					kc_kb_fire_down = game.captured_input;
					break;
				case 5:
					kc_kb_fire_left = game.captured_input;
					break;
				case 6:
					kc_kb_fire_right = game.captured_input;
					break;
				case 7:
					kc_kb_up = game.captured_input;
					break;	
				case 8:
					kc_kb_down = game.captured_input;
					break;	
				case 9:
					kc_kb_left = game.captured_input;
					break;	
				case 10:
					kc_kb_right = game.captured_input;
					break;	
				case 11:
					kc_ms_fire = game.captured_input;
					break;
				case 12:
					kc_ms_shield = game.captured_input;
					break;
				case 13:
					kc_ms_bomb = game.captured_input;
					break;
			}
		}
		// converts the Keycode back into a human-readable string
		public string KeyboardTranslate (KeyCode kc) {
			// Uses the KeyCode enum name, for example "LeftShift".
			return kc.ToString();
		}
		
		
		/// <summary>
		/// Only indices 0 to 5 have gamepad bindings; the rest return an empty string.
		/// </summary>
		public string GetGamepadButtonName(int action) {
			switch (action) {
				case 0:
					return GamepadButtonTranslate(kc_gp_select);
				case 1:
					return GamepadButtonTranslate(kc_gp_back);
				case 2:
					return GamepadButtonTranslate(kc_gp_alt_select);
				case 3:
					return GamepadButtonTranslate(kc_gp_shield);
				case 4:
					return GamepadButtonTranslate(kc_gp_bomb);
				case 5:
					return GamepadButtonTranslate(kc_gp_pause);
				case 6:
					return string.Empty;
				case 7:
					return string.Empty;
				case 8:
					return string.Empty;
				case 9:
					return string.Empty;
				case 10:
					return string.Empty;
				case 11:
					return string.Empty;
				case 12:
					return string.Empty;
				case 13:
					return string.Empty;
				case 14:
					return string.Empty;
				default:
					return string.Empty;	
			}
		}
		
		/// <summary>
		/// Cases 0 to 5 match the indices of GetGamepadButtonName; other values are ignored.
		/// </summary>
		public void AssignGamepad(int selection) {
			switch (selection) {
				case 0:
					kc_gp_select = game.captured_input;
					break;
				case 1:
					kc_gp_back = game.captured_input;
					break;
				case 2:
					kc_gp_alt_select = game.captured_input;
					break;
				case 3:	
					kc_gp_shield = game.captured_input;
					break;
				case 4:	
					kc_gp_bomb = game.captured_input;
					break;
				case 5:
					kc_gp_pause = game.captured_input;
					break;
			}
		}
		
		
		/// <summary>
		/// Index 0 to 3 picks left x, left y, right x, right y; with left_y_dir at -1 and the
		/// default name this gives "Axis2 (Invert)".
		/// </summary>
		public string GetGamepadAxisName(int axis) {
			switch (axis) {
				case 0:		
					return left_x_axis + (left_x_dir == -1?" (Invert)":string.Empty);
				case 1:		
					return left_y_axis + (left_y_dir == -1?" (Invert)":string.Empty);
				case 2:		
					return right_x_axis + (right_x_dir == -1?" (Invert)":string.Empty);
				case 3:		
					return right_y_axis + (right_y_dir == -1?" (Invert)":string.Empty);
				default:
					return string.Empty;
			}
		}
		
		
		/// <summary>
		/// Both checks run on separate lines, so each logs its first clash before the results are
		/// combined.
		/// </summary>
		public bool MouseKBConflicts() {
			bool b1 = MouseConflicts();
			bool b2 = KBConflicts();
			return (b1 || b2);
		}
		
		/// <summary>
		/// A pair clashes when both names are non-empty and equal. Pairs whose first index is 0 are
		/// skipped, so the default LMB on both select (0) and fire (6) is not reported.
		/// </summary>
		public bool MouseConflicts() {
			string s1 = string.Empty;
			string s2 = string.Empty;
			for (int i = 0; i < 14; i++) {
				// for keyboard only, alt selection doesn't conflict with select for now
				if (i == 0) 
					continue;
				for (int j = i + 1; j < 15; j++) {
					s1 = GetMouseButtonName(i);
					s2 = GetMouseButtonName(j);
					if (s1 != string.Empty && s2 != string.Empty && s1 == s2) {
						Debug.Log(i.ToString() + ": " + s1 + " - " + j.ToString() + ": " + s2);
						return true;
					}
				}
			}
			return false;
		}
		
		
		/// <summary>
		/// Pairs whose first index is 1 or 5 are skipped, so the default Escape on back and pause
		/// is not reported, while a pair with 5 second, such as bomb (4) and pause (5), is still
		/// compared. Binding bomb to UpArrow clashes with fire up (7) and returns true.
		/// </summary>
		public bool KBConflicts() {
			string s1 = string.Empty;
			string s2 = string.Empty;
			for (int i = 1; i < 14; i++) {
				// for keyboard only, alt selection doesn't conflict with select for now, back button cannot be re-assigned
				if (i == 0 || i == 1 || i == 5) 
					continue;
				for (int j = i + 1; j < 15; j++) {
					s1 = GetKeyboardButtonName(i);
					s2 = GetKeyboardButtonName(j);
					if (s1 != string.Empty && s2 != string.Empty && s1 == s2) {
						Debug.Log(i.ToString() + ": " + s1 + " - " + j.ToString() + ": " + s2);
						return true;
					}
				}
			}
			return false;
		}
		
		
		/// <summary>
		/// Compares display names, not KeyCodes, over indices 0 to 5; binding bomb to the shield
		/// button makes pair (3, 4) equal and returns true.
		/// </summary>
		public bool GamepadButtonConflicts() {
			string s1 = string.Empty;
			string s2 = string.Empty;
			for (int i = 0; i < 14; i++) {
				for (int j = i + 1; j < 15; j++) {
					s1 = GetGamepadButtonName(i);
					s2 = GetGamepadButtonName(j);
					if (s1 != string.Empty && s2 != string.Empty && s1 == s2) {
						Debug.Log(i.ToString() + ": " + s1 + " - " + j.ToString() + ": " + s2);
						return true;
					}
				}
			}
			return false;
		}
		
		
		/// <summary>
		/// Mac pads report the same buttons under other numbers, so each platform has its own
		/// table. Off the Mac, LB and RB read "LB/LT" and "RB/RT" because Update lets the triggers
		/// press them. Unlisted buttons count from JoystickButton0: JoystickButton12 gives "Btn
		/// 12".
		/// </summary>
		public string GamepadButtonTranslate (KeyCode kc) {
			
			if (show_360_names) {
				if (!game.game_manager.mac) {
					switch (kc) {
						case KeyCode.JoystickButton0:
							return "A";
						case KeyCode.JoystickButton1:
							return "B";
						case KeyCode.JoystickButton2:
							return "X";
						case KeyCode.JoystickButton3:
							return "Y";
						case KeyCode.JoystickButton4:
							return "LB/LT";
						case KeyCode.JoystickButton5:
							return "RB/RT";
						case KeyCode.JoystickButton6:
							return "Back";
						case KeyCode.JoystickButton7:
							return "Start";
						case KeyCode.JoystickButton8:
							return "LClick";
						case KeyCode.JoystickButton9:
							return "RClick";
						default:
							int n1 = (int)kc - (int)KeyCode.JoystickButton0;
							return "Btn " + n1.ToString();
					}
				} else {
					switch (kc) {
						case KeyCode.JoystickButton16:
							return "A";
						case KeyCode.JoystickButton17:
							return "B";
						case KeyCode.JoystickButton18:
							return "X";
						case KeyCode.JoystickButton19:
							return "Y";
						case KeyCode.JoystickButton13:
							return "LB";
						case KeyCode.JoystickButton14:
							return "RB";
						case KeyCode.JoystickButton10:
							return "Back";
						case KeyCode.JoystickButton9:
							return "Start";
						case KeyCode.JoystickButton11:
							return "LClick";
						case KeyCode.JoystickButton12:
							return "RClick";
						default:
							int n1 = (int)kc - (int)KeyCode.JoystickButton0;
							return "Btn " + n1.ToString();
					}
				}
			} else {
				int n = (int)kc - (int)KeyCode.JoystickButton0;
				return "Btn " + n.ToString();
			}

		}
		
		/// <summary>
		/// Scans every KeyCode from Backspace to LeftAlt, or Mouse0 to Mouse6, in enum order;
		/// GetKeyDown makes only a fresh press count, and the lowest code wins. With nothing
		/// pressed it returns false and leaves captured_input unchanged.
		/// </summary>
		public bool CaptureMouseKBInput(bool keyboard) {
			if (keyboard) {
				for (int i = (int)KeyCode.Backspace; i <= (int)KeyCode.LeftAlt; i++) {
					if (Input.GetKeyDown((KeyCode)i)) {
						game.captured_input = (KeyCode)i;
						return true;
					}
				}
			} else {
				for (int i = (int)KeyCode.Mouse0; i <= (int)KeyCode.Mouse6; i++) {
					if (Input.GetKeyDown((KeyCode)i)) {
						game.captured_input = (KeyCode)i;
						return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Same scan over JoystickButton0 to JoystickButton19, the codes that
		/// GamepadButtonTranslate can name.
		/// </summary>
		public bool CaptureGamepadInput() {
			for (int i = (int)KeyCode.JoystickButton0; i <= (int)KeyCode.JoystickButton19; i++) {
				if (Input.GetKeyDown((KeyCode)i)) {
					game.captured_input = (KeyCode)i;
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Advances the chosen stick axis one step around Axis1 to Axis5: "Axis5" wraps to "Axis1".
		/// Any other name, or an axis index outside 0 to 3, is left as it is. The _num mirrors keep
		/// their old values until ConvertAxisToNum runs.
		/// </summary>
		public void CycleAxis(int axis) {
			string test = string.Empty;
			switch (axis) {
				case 0:
					test = left_x_axis;
					break;
				case 1:
					test = left_y_axis;
					break;
				case 2:
					test = right_x_axis;
					break;
				case 3:
					test = right_y_axis;
					break;
			}
			string temp = string.Empty;
			switch (test) {
				case "Axis1":
					temp = "Axis2";
					break;
				case "Axis2":
					temp = "Axis3";
					break;
				case "Axis3":
					temp = "Axis4";
					break;
				case "Axis4":
					temp = "Axis5";
					break;
				case "Axis5":
					temp = "Axis1";
					break;
			}
			
			if (temp != string.Empty) {
				switch (axis) {
					case 0:
						left_x_axis = temp;
						break;
					case 1:
						left_y_axis = temp;
						break;
					case 2:
						right_x_axis = temp;
						break;
					case 3:
						right_y_axis = temp;
						break;
				}
			}
			
			CheckForAxisConflict();
		}
		
		/// <summary>
		/// Sets the flag to true on every call, so after CycleAxis, Update handles the triggers
		/// again.
		/// </summary>
		public void CheckForAxisConflict() {
			no_axis_conflict = true;
		}
		
		/// <summary>
		/// Flips the chosen direction between 1 and -1, so calling twice restores it; other indices
		/// do nothing.
		/// </summary>
		public void InvertAxis(int axis) {
			switch (axis) {
				case 0:
					left_x_dir *= -1;
					break;
				case 1:
					left_y_dir *= -1;
					break;
				case 2:
					right_x_dir *= -1;
					break;
				case 3:
					right_y_dir *= -1;
					break;
			}
		}

		
		/// <summary>
		/// Mac numbering: face buttons move to 16 to 19, LB and RB to 13 and 14, Start to 9. The
		/// right stick moves to Axis3 and Axis4, with names and numbers set together so both stay
		/// in step.
		/// </summary>
		public void InitMac () {
			kc_gp_select = KeyCode.JoystickButton16;
			kc_gp_back = KeyCode.JoystickButton17;
			kc_gp_alt_select = KeyCode.JoystickButton18;
			kc_gp_shield = KeyCode.JoystickButton14;
			kc_gp_bomb = KeyCode.JoystickButton13;
			kc_gp_pause = KeyCode.JoystickButton9;
			
			lb_kc = KeyCode.JoystickButton13;
			rb_kc = KeyCode.JoystickButton14;
			
			right_x_axis = "Axis3";
			right_y_axis = "Axis4";
			right_x_axis_num = 3;
			right_y_axis_num = 4;
		}
		
		
		public void Update () {
			// With the mouse locked, mouse deltas move the aim point, with y negated, and the
			// point is held within aim_max of the origin. With aim_max 10, a point of (8, 8),
			// length about 11.3, scales to about (7.07, 7.07).
			if (game.mouse_locked) {
				game.aim_pos.x += Input.GetAxis("Mouse X") * game.aim_sensitivity;
				game.aim_pos.y += -Input.GetAxis("Mouse Y") * game.aim_sensitivity;
				if (game.aim_pos.magnitude > game.aim_max) {
					game.aim_pos.Normalize();
					game.aim_pos = game.aim_pos * game.aim_max;
				}
			} else {
				// Vector2 is a struct, so mpos keeps the previous position for the comparison
				// below.
				Vector2 mpos = game.mouse_position;
				Ray ray = game.game_manager.overlay_camera.ScreenPointToRay(Input.mousePosition);
				// The hit point is made relative to SCREEN_CENTER with y flipped. On a miss,
				// mouse_position and mouse_moved keep their last values.
				if (game.game_manager.box.Raycast(ray, out game.raycast_hit, Mathf.Infinity)) {
					game.mouse_position.x = RGame.SCREEN_CENTER.x + game.raycast_hit.point.x;
					game.mouse_position.y = RGame.SCREEN_CENTER.y - game.raycast_hit.point.y;
					
					if (game.mouse_position != mpos) {
						game.mouse_moved = true;
					} else game.mouse_moved = false;
				}
			}
			
			
			// A stick tilt past 0.5 counts as a menu direction; a negative y reading counts as up.
			if (Input.GetAxis(left_y_axis) < -0.5f || Input.GetKey(kc_kb_menu_up)) {
				count_menu_up++;
			} else count_menu_up = 0;
			if (Input.GetAxis(left_y_axis) > 0.5f || Input.GetKey(kc_kb_menu_down)) {
				count_menu_down++;
			} else count_menu_down = 0;			
			if (Input.GetAxis(left_x_axis) > 0.5f || Input.GetKey(kc_kb_menu_right)) {
				count_menu_right++;			
			} else count_menu_right = 0;
			if (Input.GetAxis(left_x_axis) < -0.5f || Input.GetKey(kc_kb_menu_left)) {
				count_menu_left++;			
			} else count_menu_left = 0;
			
			// Movement and directional fire come from the keyboard only.
			if (Input.GetKey(kc_kb_up)) {
				count_move_up++;			
			} else count_move_up = 0;
			if (Input.GetKey(kc_kb_down)) {
				count_move_down++;			
			} else count_move_down = 0;
			if (Input.GetKey(kc_kb_left)) {
				count_move_left++;			
			} else count_move_left = 0;
			if (Input.GetKey(kc_kb_right)) {
				count_move_right++;			
			} else count_move_right = 0;
			
			if (Input.GetKey(kc_kb_fire_up)) {
				count_fire_up++;			
			} else count_fire_up = 0;
			
			if (Input.GetKey(kc_kb_fire_down)) {
				count_fire_down++;			
			} else count_fire_down = 0;
			
			if (Input.GetKey(kc_kb_fire_left)) {
				count_fire_left++;			
			} else count_fire_left = 0;
			
			if (Input.GetKey(kc_kb_fire_right)) {
				count_fire_right++;			
			} else count_fire_right = 0;
			
			if (!gamepad_active && Input.GetKey(kc_ms_fire)) {
				count_fire++;
			} else count_fire = 0;
			
			// The flags must be cleared before the trigger block, or a trigger press from an
			// earlier Update would keep feeding the counters below.
			gpto_select = false;
			gpto_back = false;
			gpto_alt_select = false;
			gpto_shield = false;
			gpto_shield_continuous = false;
			gpto_bomb = false;
			gpto_pause = false;
			
			// 360 pad: LT and RT press whatever is mapped to LB and RB (lb_kc, rb_kc)
			if (show_360_names && !game.game_manager.mac && no_axis_conflict) {
				// A trigger counts as pulled past 0.1. On the first Update of a pull, every action
				// bound to lb_kc gets its one-update flag: with the defaults, LT gives bomb and RT
				// gives shield.
				if (Input.GetAxis(trigger_left_axis) > 0.1f) {
					count_lt++;
				} else count_lt = 0;
				if (count_lt == 1) {
					if (kc_gp_select == lb_kc) gpto_select = true;
					if (kc_gp_back == lb_kc) gpto_back = true;
					if (kc_gp_alt_select == lb_kc) gpto_alt_select = true;
					if (kc_gp_shield == lb_kc) gpto_shield = true;
					if (kc_gp_bomb == lb_kc) gpto_bomb = true;
					if (kc_gp_pause == lb_kc) gpto_pause = true;
				}
				// The one-update flag would let count_shield fall back to 0 on the next Update, so
				// this flag keeps PushingShield true for as long as the trigger is held.
				if (count_lt > 0) {
					if (kc_gp_shield == lb_kc) gpto_shield_continuous = true;
				}
				
				if (Input.GetAxis(trigger_right_axis) > 0.1f) {
					count_rt++;
				} else count_rt = 0;
				if (count_rt == 1) {
					if (kc_gp_select == rb_kc) gpto_select = true;
					if (kc_gp_back == rb_kc) gpto_back = true;
					if (kc_gp_alt_select == rb_kc) gpto_alt_select = true;
					if (kc_gp_shield == rb_kc) gpto_shield = true;
					if (kc_gp_bomb == rb_kc) gpto_bomb = true;
					if (kc_gp_pause == rb_kc) gpto_pause = true;
				}
				if (count_rt > 0) {
					if (kc_gp_shield == rb_kc) gpto_shield_continuous = true;
				}
			}
			
			// Each action is held if any of its sources is: gamepad button, keyboard key, mouse
			// button where bound, or a trigger flag.
			if (Input.GetKey(kc_gp_select) || Input.GetKey(kc_kb_select) || (Input.GetKey(kc_ms_select) && game.mouse_menu_selection > -1) || gpto_select) {
				count_select++;			
			} else count_select = 0;
			if (Input.GetKey(kc_gp_back) || Input.GetKey(kc_kb_back) || gpto_back) {
				count_back++;			
			} else count_back = 0;
			if (Input.GetKey(kc_gp_alt_select) || Input.GetKey(kc_kb_alt_select) || gpto_alt_select) {
				count_alt_select++;			
			} else count_alt_select = 0;
			// Held by RT alone, count_shield goes 1 then 0, so PushedShield fires once per pull.
			if (Input.GetKey(kc_gp_shield) || Input.GetKey(kc_kb_shield) || Input.GetKey(kc_ms_shield) || gpto_shield) {
				count_shield++;			
			} else count_shield = 0;
			if (Input.GetKey(kc_gp_bomb) || Input.GetKey(kc_kb_bomb) || Input.GetKey(kc_ms_bomb) || gpto_bomb) {
				count_bomb++;			
			} else count_bomb = 0;
			if (Input.GetKey(kc_gp_pause) || Input.GetKey(kc_kb_pause) || gpto_pause) {
				count_pause++;			
			} else count_pause = 0;
		}
		
		
		
		
		/// <summary>
		/// True on every Update while the mouse fire binding is held and no gamepad is active.
		/// </summary>
		public bool PushingFire() {
			if (count_fire > 0) return true;
			return false;
		}
		
		/// <summary>
		/// True only on the first Update of a press; holding the input longer does not repeat it.
		/// </summary>
		public bool PushedSelect() {
			if (count_select == 1) return true;
			return false;
		}
		
		public bool PushedBack() {
			if (count_back == 1) return true;
			return false;
		}
		
		public bool PushedAltSelect() {
			if (count_alt_select == 1) return true;
			return false;
		}
		
		public bool PushedPause() {
			if (count_pause == 1) return true;
			return false;
		}
		
		public bool PushedBomb() {
			if (count_bomb == 1) return true;
			return false;			
		}
		
		public bool PushedShield() {
			if (count_shield == 1) return true;
			return false;			
		}
		
		/// <summary>
		/// Also true while a trigger bound to the shield is held, covering the drop of count_shield
		/// after the trigger's first Update.
		/// </summary>
		public bool PushingShield() {
			if (count_shield > 0 || gpto_shield_continuous) return true;
			return false;			
		}
		
		/// <summary>
		/// A held stick or arrow key gives one menu step per press, since the count passes 1 only
		/// once.
		/// </summary>
		public bool PushedMenuUp() {
			if (count_menu_up == 1) return true;
			return false;
		}
		
		public bool PushedMenuDown() {
			if (count_menu_down == 1) return true;
			return false;
		}
		
		public bool PushedMenuLeft() {
			if (count_menu_left == 1) return true;
			return false;
		}
		
		public bool PushedMenuRight() {
			if (count_menu_right == 1) return true;
			return false;
		}
		
	}
}
