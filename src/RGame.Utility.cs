/*
 * Gathers the game's shared helpers: copying run state between the live game and five save slots,
 * persisting slots, achievements, options and control bindings to the PlayerPrefs store, and math
 * for angles, ranges, random values, camera transforms and player proximity. Save data moves in
 * two hops: StoreToSlot copies live fields into a Stats slot and SaveToDevice writes every slot to
 * the store and flushes; LoadFromDevice reads them back into the slots and LoadFromSlot pushes one
 * slot into the live game. InitializeGlobals must run before the rest, since it allocates the slot
 * array, achievements and alternating flags that the other methods index. Angles are passed
 * straight to Mathf trig functions, which work in radians.
 */
using UnityEngine;

namespace Ralvelia
{
	public partial class RGame
	{
		/// <summary>
		/// Returns the display name for ship indexes 0 to 3; any other index gives an empty string.
		/// </summary>
		public string ShipName(int ship)
		{
			switch (ship)
			{
			case 0:
				return "DEFENDER";
			case 1:
				return "ANNIHILATOR";
			case 2:
				return "JUGGERNAUT";
			case 3:
				return "BLADE";
			}

	        return string.Empty;
		}
		
		/// <summary>
		/// Copies the live run into slot s, which must be 0 to 4 to fit the slot array built in
		/// InitializeGlobals. Per-player upgrades are packed ten to a player in player_upgrades at
		/// index i*10 plus a fixed offset, e.g. player 2's homing level lands at 27. LoadFromSlot
		/// reads the same offsets, so both methods must change together.
		/// </summary>
		public void StoreToSlot(int s)
		{
			slot[s].new_game_plus = new_game_plus;
			
			slot[s].difficulty = difficulty;
			slot[s].level = wave_num;
			slot[s].total_gold = total_gold;
			slot[s].upgrade_slots_unlocked = upgrade_slots_unlocked;
			
			// Ten matches the upgrade_unlocks count that LoadFromDevice and SaveToDevice read and
			// write per slot.
			for(int i=0; i<10; i++)
				slot[s].upgrade_unlocks[i] = upgrade_unlocks[i];
			
			// The device save keeps four players' entries and forty upgrade values per slot, so
			// the player count here must fit those arrays.
			for(int i=0; i<PlayerManager.MAX_PLAYERS; i++)
			{
				slot[s].player_drones[i] = player_manager.player[i].ammo_drones;
				slot[s].player_bombs[i] = player_manager.player[i].ammo_bombs;
				slot[s].player_keys[i] = player_manager.player[i].ammo_keys;
				slot[s].player_reflex[i] = player_manager.player[i].weapon_reflect;
				slot[s].player_dash[i] = player_manager.player[i].shield_dash;
				
				slot[s].player_upgrades[(i*10)+0] = player_manager.player[i].upgrade_health;
				slot[s].player_upgrades[(i*10)+1] = player_manager.player[i].upgrade_speed;
				slot[s].player_upgrades[(i*10)+2] = player_manager.player[i].upgrade_shield;
				slot[s].player_upgrades[(i*10)+3] = player_manager.player[i].upgrade_push;
				
				slot[s].player_upgrades[(i*10)+4] = player_manager.player[i].upgrade_rapid;
				slot[s].player_upgrades[(i*10)+5] = player_manager.player[i].upgrade_power;
				slot[s].player_upgrades[(i*10)+6] = player_manager.player[i].upgrade_spread;
				slot[s].player_upgrades[(i*10)+7] = player_manager.player[i].upgrade_homing;
				
				slot[s].player_upgrades[(i*10)+8] = player_manager.player[i].upgrade_stun;
				slot[s].player_upgrades[(i*10)+9] = player_manager.player[i].upgrade_drones;
			}
		}
		
		/// <summary>
		/// Exact reverse of StoreToSlot, field for field and offset for offset.
		/// </summary>
		public void LoadFromSlot(int s)
		{
			new_game_plus = slot[s].new_game_plus;
			
			difficulty = slot[s].difficulty;
			wave_num = slot[s].level;
			total_gold = slot[s].total_gold;
			upgrade_slots_unlocked = slot[s].upgrade_slots_unlocked;
			
			for(int i=0; i<10; i++)
				upgrade_unlocks[i] = slot[s].upgrade_unlocks[i];
			
			for(int i=0; i<PlayerManager.MAX_PLAYERS; i++)
			{
				player_manager.player[i].ammo_drones = slot[s].player_drones[i];
				player_manager.player[i].ammo_bombs = slot[s].player_bombs[i];
				player_manager.player[i].ammo_keys = slot[s].player_keys[i];
				player_manager.player[i].weapon_reflect = slot[s].player_reflex[i];
				player_manager.player[i].shield_dash = slot[s].player_dash[i];
				
				player_manager.player[i].upgrade_health = slot[s].player_upgrades[(i*10)+0];
				player_manager.player[i].upgrade_speed = slot[s].player_upgrades[(i*10)+1];
				player_manager.player[i].upgrade_shield = slot[s].player_upgrades[(i*10)+2];
				player_manager.player[i].upgrade_push = slot[s].player_upgrades[(i*10)+3];
				
				player_manager.player[i].upgrade_rapid = slot[s].player_upgrades[(i*10)+4];
				player_manager.player[i].upgrade_power = slot[s].player_upgrades[(i*10)+5];
				player_manager.player[i].upgrade_spread = slot[s].player_upgrades[(i*10)+6];
				player_manager.player[i].upgrade_homing = slot[s].player_upgrades[(i*10)+7];
				
				player_manager.player[i].upgrade_stun = slot[s].player_upgrades[(i*10)+8];
				player_manager.player[i].upgrade_drones = slot[s].player_upgrades[(i*10)+9];
			}
			
			// After the player fields are restored, player 0 refreshes its configuration and its
			// resulting shape becomes player_config, so this must run after the upgrade copy.
			player_manager.player[0].UpdatePlayerConfig(-1);
			player_config = player_manager.player[0].shape;
		}
		
		/// <summary>
		/// Each read passes the current in-memory value as the default, so a key absent from the
		/// store leaves that field unchanged. This is why InitializeGlobals sets option defaults
		/// and creates the slots before calling here.
		/// </summary>
		public void LoadFromDevice()
		{
			Debug.Log("Loading Data");

			can_continue = PreviewLabs.PlayerPrefs.GetBool("can_continue", can_continue);
			can_new_game_plus = PreviewLabs.PlayerPrefs.GetBool("can_new_game_plus", can_new_game_plus);
				
			// Slot keys are "S", the slot number, the field name and, for arrays, the element
			// index, e.g. "S2player_upgrades17"; SaveToDevice builds identical keys.
			for(int i=0; i<5; i++)
			{
				slot[i].new_game_plus = PreviewLabs.PlayerPrefs.GetBool("S"+i+"new_game_plus", slot[i].new_game_plus);
				
				slot[i].difficulty = PreviewLabs.PlayerPrefs.GetInt("S"+i+"difficulty", slot[i].difficulty);
				slot[i].level = PreviewLabs.PlayerPrefs.GetInt("S"+i+"level", slot[i].level);
				
				slot[i].total_gold = PreviewLabs.PlayerPrefs.GetInt("S"+i+"total_gold", slot[i].total_gold);
				
				slot[i].upgrade_slots_unlocked = PreviewLabs.PlayerPrefs.GetInt("S"+i+"upgrade_slots_unlocked", slot[i].upgrade_slots_unlocked);
				
				for(int j=0; j<10; j++)
					slot[i].upgrade_unlocks[j] = PreviewLabs.PlayerPrefs.GetInt("S"+i+"upgrade_unlocks"+j, slot[i].upgrade_unlocks[j]);
				
				for(int j=0; j<(10*4); j++)
					slot[i].player_upgrades[j] = PreviewLabs.PlayerPrefs.GetInt("S"+i+"player_upgrades"+j, slot[i].player_upgrades[j]);
				
				for(int j=0; j<4; j++)
				{
					slot[i].player_drones[j] = PreviewLabs.PlayerPrefs.GetInt("S"+i+"player_drones"+j, slot[i].player_drones[j]);
					slot[i].player_bombs[j] = PreviewLabs.PlayerPrefs.GetInt("S"+i+"player_bombs"+j, slot[i].player_bombs[j]);
					slot[i].player_keys[j] = PreviewLabs.PlayerPrefs.GetInt("S"+i+"player_keys"+j, slot[i].player_keys[j]);
					
					slot[i].player_reflex[j] = PreviewLabs.PlayerPrefs.GetBool("S"+i+"player_reflex"+j, slot[i].player_reflex[j]);
					slot[i].player_dash[j] = PreviewLabs.PlayerPrefs.GetBool("S"+i+"player_dash"+j, slot[i].player_dash[j]);
				}
			}
			
			for(int i=0; i<(int)Achievement.COUNT; i++)
			{
				achievements.achieve_value[i] = PreviewLabs.PlayerPrefs.GetLong("ACH_VALUE" + i, achievements.achieve_value[i]);
				achievements.achieve_complete[i] = PreviewLabs.PlayerPrefs.GetBool("ACH_COMPLETE" + i, achievements.achieve_complete[i]);
			}

			for(int i=0; i<achievements.variety_level_secret.Length; i++)
				achievements.variety_level_secret[i] = PreviewLabs.PlayerPrefs.GetBool("ACH_VARIETY_SECRET" + i, achievements.variety_level_secret[i]);

			for(int i=0; i<achievements.variety_level_volcanic.Length; i++)
				achievements.variety_level_volcanic[i] = PreviewLabs.PlayerPrefs.GetBool("ACH_VARIETY_VOLCANIC" + i, achievements.variety_level_volcanic[i]);

			for(int i=0; i<achievements.variety_level_ship_config.Length; i++)
				achievements.variety_level_ship_config[i] = PreviewLabs.PlayerPrefs.GetBool("ACH_VARIETY_SHIP" + i, achievements.variety_level_ship_config[i]);
			
			
			option_music = PreviewLabs.PlayerPrefs.GetBool("option_music", option_music);
			option_sfx = PreviewLabs.PlayerPrefs.GetBool("option_sfx", option_sfx);
			option_vsync = PreviewLabs.PlayerPrefs.GetBool("option_vsync", option_vsync);
			
			input.left_x_axis_num = PreviewLabs.PlayerPrefs.GetInt("left_x_axis_num", input.left_x_axis_num);
			input.left_y_axis_num = PreviewLabs.PlayerPrefs.GetInt("left_y_axis_num", input.left_y_axis_num);
			input.right_x_axis_num = PreviewLabs.PlayerPrefs.GetInt("right_x_axis_num", input.right_x_axis_num);
			input.right_y_axis_num = PreviewLabs.PlayerPrefs.GetInt("right_y_axis_num", input.right_y_axis_num);

			// Rebuilds the axis settings from the four numbers just read, before the axis
			// directions are loaded.
			input.ConvertNumToAxis();
			
			input.left_x_dir = PreviewLabs.PlayerPrefs.GetInt("left_x_dir", input.left_x_dir);
			input.left_y_dir = PreviewLabs.PlayerPrefs.GetInt("left_y_dir", input.left_y_dir);
			input.right_x_dir = PreviewLabs.PlayerPrefs.GetInt("right_x_dir", input.right_x_dir);
			input.right_y_dir = PreviewLabs.PlayerPrefs.GetInt("right_y_dir", input.right_y_dir);

			input.show_360_names = PreviewLabs.PlayerPrefs.GetBool("show_360_names", input.show_360_names);

			// Key bindings are stored as the integer value of Unity's KeyCode enum and cast back
			// here.
			input.kc_gp_select = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_gp_select", (int)input.kc_gp_select);
			input.kc_gp_back = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_gp_back", (int)input.kc_gp_back);
			input.kc_gp_alt_select = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_gp_alt_select", (int)input.kc_gp_alt_select);
			input.kc_gp_shield = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_gp_shield", (int)input.kc_gp_shield);
			input.kc_gp_bomb = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_gp_bomb", (int)input.kc_gp_bomb);
			input.kc_gp_pause = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_gp_pause", (int)input.kc_gp_pause);
			input.kc_kb_alt_select = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_kb_alt_select", (int)input.kc_kb_alt_select);
			input.kc_kb_shield = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_kb_shield", (int)input.kc_kb_shield);
			input.kc_kb_bomb = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_kb_bomb", (int)input.kc_kb_bomb);
			input.kc_kb_up = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_kb_up", (int)input.kc_kb_up);
			input.kc_kb_down = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_kb_down", (int)input.kc_kb_down);
			input.kc_kb_left = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_kb_left", (int)input.kc_kb_left);
			input.kc_kb_right = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_kb_right", (int)input.kc_kb_right);
		
			input.kc_kb_fire_up = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_kb_fire_up", (int)input.kc_kb_fire_up);
			input.kc_kb_fire_down = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_kb_fire_down", (int)input.kc_kb_fire_down);
			input.kc_kb_fire_left = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_kb_fire_left", (int)input.kc_kb_fire_left);
			input.kc_kb_fire_right = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_kb_fire_right", (int)input.kc_kb_fire_right);

			input.kc_ms_fire = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_ms_fire", (int)input.kc_ms_fire);
			input.kc_ms_shield = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_ms_shield", (int)input.kc_ms_shield);
			input.kc_ms_bomb = (KeyCode)PreviewLabs.PlayerPrefs.GetInt("kc_ms_bomb", (int)input.kc_ms_bomb);
		}

		/// <summary>
		/// Writes launcher settings, every slot, achievement progress, options and bindings, shows
		/// a short notice, then flushes.
		/// </summary>
		public void SaveToDevice()
		{
			Debug.Log("Saving Data");

			// These launcher values come from static fields on UnityLoadingScreen.
			PreviewLabs.PlayerPrefs.SetInt("LAUNCHER_RESOLUTION", UnityLoadingScreen.res_index);
			PreviewLabs.PlayerPrefs.SetBool("LAUNCHER_FULLSCREEN", UnityLoadingScreen.fullscreen);
			PreviewLabs.PlayerPrefs.SetBool("LAUNCHER_CUSTOM", UnityLoadingScreen.custom);
			PreviewLabs.PlayerPrefs.SetInt("LAUNCHER_CUSTOM_INDEX", UnityLoadingScreen.custom_index);
			PreviewLabs.PlayerPrefs.SetInt("LAUNCHER_BLOOM", UnityLoadingScreen.bloom);

			PreviewLabs.PlayerPrefs.SetBool("can_continue", can_continue);
			PreviewLabs.PlayerPrefs.SetBool("can_new_game_plus", can_new_game_plus);
			
			for(int i=0; i<5; i++)
			{
				PreviewLabs.PlayerPrefs.SetBool("S"+i+"new_game_plus", slot[i].new_game_plus);
			
				PreviewLabs.PlayerPrefs.SetInt("S"+i+"difficulty", slot[i].difficulty);
				PreviewLabs.PlayerPrefs.SetInt("S"+i+"level", slot[i].level);
				
				PreviewLabs.PlayerPrefs.SetInt("S"+i+"total_gold", slot[i].total_gold);
				
				PreviewLabs.PlayerPrefs.SetInt("S"+i+"upgrade_slots_unlocked", slot[i].upgrade_slots_unlocked);
				
				for(int j=0; j<10; j++)
					PreviewLabs.PlayerPrefs.SetInt("S"+i+"upgrade_unlocks"+j, slot[i].upgrade_unlocks[j]);
				
				for(int j=0; j<(10*4); j++)
					PreviewLabs.PlayerPrefs.SetInt("S"+i+"player_upgrades"+j, slot[i].player_upgrades[j]);
				
				for(int j=0; j<4; j++)
				{
					PreviewLabs.PlayerPrefs.SetInt("S"+i+"player_drones"+j, slot[i].player_drones[j]);
					PreviewLabs.PlayerPrefs.SetInt("S"+i+"player_bombs"+j, slot[i].player_bombs[j]);
					PreviewLabs.PlayerPrefs.SetInt("S"+i+"player_keys"+j, slot[i].player_keys[j]);
					
					PreviewLabs.PlayerPrefs.SetBool("S"+i+"player_reflex"+j, slot[i].player_reflex[j]);
					PreviewLabs.PlayerPrefs.SetBool("S"+i+"player_dash"+j, slot[i].player_dash[j]);
				}
			}
			
			for(int i=0; i<(int)Achievement.COUNT; i++)
			{
				PreviewLabs.PlayerPrefs.SetLong("ACH_VALUE" + i, achievements.achieve_value[i]);
				PreviewLabs.PlayerPrefs.SetBool("ACH_COMPLETE" + i, achievements.achieve_complete[i]);
			}

			for(int i=0; i<achievements.variety_level_secret.Length; i++)
				PreviewLabs.PlayerPrefs.SetBool("ACH_VARIETY_SECRET" + i, achievements.variety_level_secret[i]);

			for(int i=0; i<achievements.variety_level_volcanic.Length; i++)
				PreviewLabs.PlayerPrefs.SetBool("ACH_VARIETY_VOLCANIC" + i, achievements.variety_level_volcanic[i]);

			for(int i=0; i<achievements.variety_level_ship_config.Length; i++)
				PreviewLabs.PlayerPrefs.SetBool("ACH_VARIETY_SHIP" + i, achievements.variety_level_ship_config[i]);
			
			
			PreviewLabs.PlayerPrefs.SetBool("option_music", option_music);
			PreviewLabs.PlayerPrefs.SetBool("option_sfx", option_sfx);
			PreviewLabs.PlayerPrefs.SetBool("option_vsync", option_vsync);
			
			// Converts the live axis settings into numeric form before the numbers are written,
			// the inverse of ConvertNumToAxis in LoadFromDevice.
			input.ConvertAxisToNum();
			PreviewLabs.PlayerPrefs.SetInt("left_x_axis_num", input.left_x_axis_num);
			PreviewLabs.PlayerPrefs.SetInt("left_y_axis_num", input.left_y_axis_num);
			PreviewLabs.PlayerPrefs.SetInt("right_x_axis_num", input.right_x_axis_num);
			PreviewLabs.PlayerPrefs.SetInt("right_y_axis_num", input.right_y_axis_num);
			
			PreviewLabs.PlayerPrefs.SetInt("left_x_dir", input.left_x_dir);
			PreviewLabs.PlayerPrefs.SetInt("left_y_dir", input.left_y_dir);
			PreviewLabs.PlayerPrefs.SetInt("right_x_dir", input.right_x_dir);
			PreviewLabs.PlayerPrefs.SetInt("right_y_dir", input.right_y_dir);
			
			PreviewLabs.PlayerPrefs.SetBool("show_360_names", input.show_360_names);

			PreviewLabs.PlayerPrefs.SetInt("kc_gp_select", (int)input.kc_gp_select);
			PreviewLabs.PlayerPrefs.SetInt("kc_gp_back", (int)input.kc_gp_back);
			PreviewLabs.PlayerPrefs.SetInt("kc_gp_alt_select", (int)input.kc_gp_alt_select);
			PreviewLabs.PlayerPrefs.SetInt("kc_gp_shield", (int)input.kc_gp_shield);
			PreviewLabs.PlayerPrefs.SetInt("kc_gp_bomb", (int)input.kc_gp_bomb);
			PreviewLabs.PlayerPrefs.SetInt("kc_gp_pause", (int)input.kc_gp_pause);
			PreviewLabs.PlayerPrefs.SetInt("kc_kb_alt_select", (int)input.kc_kb_alt_select);
			PreviewLabs.PlayerPrefs.SetInt("kc_kb_shield", (int)input.kc_kb_shield);
			PreviewLabs.PlayerPrefs.SetInt("kc_kb_bomb", (int)input.kc_kb_bomb);
			PreviewLabs.PlayerPrefs.SetInt("kc_kb_up", (int)input.kc_kb_up);
			PreviewLabs.PlayerPrefs.SetInt("kc_kb_down", (int)input.kc_kb_down);
			PreviewLabs.PlayerPrefs.SetInt("kc_kb_left", (int)input.kc_kb_left);
			PreviewLabs.PlayerPrefs.SetInt("kc_kb_right", (int)input.kc_kb_right);
			
			PreviewLabs.PlayerPrefs.SetInt("kc_kb_fire_up", (int)input.kc_kb_fire_up);
			PreviewLabs.PlayerPrefs.SetInt("kc_kb_fire_down", (int)input.kc_kb_fire_down);
			PreviewLabs.PlayerPrefs.SetInt("kc_kb_fire_left", (int)input.kc_kb_fire_left);
			PreviewLabs.PlayerPrefs.SetInt("kc_kb_fire_right", (int)input.kc_kb_fire_right);

			PreviewLabs.PlayerPrefs.SetInt("kc_ms_fire", (int)input.kc_ms_fire);
			PreviewLabs.PlayerPrefs.SetInt("kc_ms_shield", (int)input.kc_ms_shield);
			PreviewLabs.PlayerPrefs.SetInt("kc_ms_bomb", (int)input.kc_ms_bomb);
			
			// The notice is configured only when CreateUIElement returns a non-negative index. It
			// sits 330 units above screen center on UI layer 1 and lasts 1.5 seconds.
			int element = ui_manager[1].CreateUIElement(SCREEN_CENTER + Vector2.up * 330, 8000, UIElementType.BASIC_TEXT, "SAVING...");
			if (element > -1)
			{
				ui_manager[1].ui_element[element].alpha = 1.0f;
				ui_manager[1].ui_element[element].death_timer = 1.5f;
			}
			
			// Flush runs last so the store commits after every value above is set.
			PreviewLabs.PlayerPrefs.Flush();
		}

		/// <summary>
		/// Shows an achievement popup on UI layer 2 for four seconds. Each popup gets the current
		/// achieve_timer in anim_state3 and then pushes the timer on by four, so popups raised
		/// together receive 0, 4, 8 and so on when the timer starts at zero.
		/// </summary>
		public void NewAchievement(string s, int id)
		{
			int i = ui_manager[2].CreateUIElement(SCREEN_CENTER + Vector2.up * 350, 8100, UIElementType.ACHIEVEMENT_ADD, s);
			if (i > -1)
			{
				ui_manager[2].ui_element[i].flash = true;
				ui_manager[2].ui_element[i].death_timer = 4.0f;
				ui_manager[2].ui_element[i].anim_state3 = achieve_timer;
				achieve_timer += 4.0f;
			}
		}

		/// <summary>
		/// With a gamepad the prompt is the gamepad button name in brackets. Otherwise keyboard and
		/// mouse names combine: both present gives "[mouse/key]", only a key gives "[key]", and no
		/// key gives the mouse name alone, which is "[]" if that is empty too.
		/// </summary>
		public string GetButtonPrompt (int action)
		{
			if (using_game_pad)
				return "[" + input.GetGamepadButtonName(action) + "]";
			else
			{
				string key_name = input.GetKeyboardButtonName(action);
				string mouse_name = input.GetMouseButtonName(action);
				
				if (key_name != string.Empty)
				{
					if (mouse_name != string.Empty)
						return "[" + mouse_name + "/" + key_name + "]";
					else
						return "[" + key_name + "]";
				}
				else
					return "[" + mouse_name + "]";
			}
		}

		/// <summary>
		/// Maps 0 to -1, 1 to 0, 2 to 2, 3 to 1 and any other number to -1, returned as a float.
		/// </summary>
		public float TranslateControllerNumber(int i)
		{
			switch (i)
			{
			case 0:
				return -1;
			case 1:
				return 0;
			case 2:
				return 2;
			case 3:
				return 1;
			default:
				return -1;
			}
		}

		/// <summary>
		/// Allocates shared state, applies option defaults, loads saved data over them and applies
		/// the results to audio and vsync. The order matters because LoadFromDevice writes into the
		/// slots and achievements created here.
		/// </summary>
		public void InitializeGlobals()
		{
			// Twenty independent flags for AlternatingBool, each starting at a random value.
			alternating = new bool[20];
			
			for(int i=0; i<20; i++)
				alternating[i] = RandomBool();
		
			achievements = new Achievements(this);

			slot = new Stats[5];
			for(int i=0; i<5; i++)
				slot[i] = new Stats();
			
			option_sfx = true; // volume on by default
			option_music = true; // volume on by default
			option_vsync = true; // on by default
			
			LoadFromDevice();
			
			// Unity's integer Random.Range excludes its upper bound, so this picks 0 to 3,
			// matching the four ship indexes ShipName knows.
			player_config = Random.Range(0,4);

			// Runs after LoadFromDevice so the check sees the saved axis settings.
			input.CheckForAxisConflict();

			// The loaded option flags drive the sound effect volume (full or muted), music and
			// vsync (one vertical blank or none).
			game_manager.audio_layer_script.volume_fx = (option_sfx)? 1:0;
			game_manager.audio_layer_script.music_enabled = option_music;
			QualitySettings.vSyncCount = (option_vsync)? 1:0;
			
			cheats = false;
			trial_mode = false;
			pause_hide = false;
			half_speed = false;
			dbl_control = false;
			
			brightness_overload = 0.0f;
			pulse_out = pulse = 0.0f;
		}

		/// <summary>
		/// Converts a world position to screen space as pos * scale + center; scale 2 and center
		/// (640,360) take (10,5) to (660,370). OnScreen depends on this.
		/// </summary>
		public Vector2 PositionTransform(Vector2 pos)
		{
			return (pos * camera.scale) + camera.center;
		}
		
		/// <summary>
		/// Scales a length by the camera scale alone, without the center offset, for sizes rather
		/// than positions.
		/// </summary>
		public float ScaleTransform(float scl)
		{
			return scl * camera.scale;
		}
		
		public Vector2 ScaleTransform(Vector2 scl)
		{
			return scl * camera.scale;
		}

		/// <summary>
		/// Only darkens: for brightness below 1 each color channel is multiplied by it and alpha is
		/// kept. Brightness 1 or more returns the color unchanged.
		/// </summary>
		public Color AdjustBrightness(Color color, float brightness)
		{
			Color c = color;
			if (brightness < 1)
			{
				c.r = c.r*brightness;
				c.g = c.g*brightness;
				c.b = c.b*brightness;
			}
			return c;
		}
		
		/// <summary>
		/// Linear map with each range given as max then min. Mapping 5 from max 10, min 0 to max
		/// 200, min 100 gives v1 = 0.5, r2 = 100 and a result of 150. Values outside the first
		/// range extrapolate. A first range of zero width divides by zero, giving infinity or NaN
		/// rather than an exception.
		/// </summary>
		public float MapRange(float range_1_max, float range_1_min, float value_1, float range_2_max, float range_2_min)
		{
			float r1 = range_1_max - range_1_min;
			float v1 = (value_1 - range_1_min) / r1;
			
			float r2 = range_2_max - range_2_min;
			float v2 = ((v1 * r2) + range_2_min);
		
			return v2;
		}
		
		/// <summary>
		/// Linear blend: b_weight 0 returns a and 1 returns b, while a = 0, b = 8 with weight 0.25
		/// gives 2.
		/// </summary>
		public float WeightedAverage(float a, /* second value */ float b, /* b weighting (NOT a)*/ float b_weight)
		{
			return ((a * (1f - b_weight)) + (b * b_weight));
		}

		/// <summary>
		/// The bytes go to Unity's integer Random.Range, whose upper bound is exclusive, so the
		/// result is min to max - 1; min equal to max returns min.
		/// </summary>
		public byte RandomByteRange(byte min, byte max)
		{
			return (byte)Random.Range(min,max);
		}

		/// <summary>
		/// Roughly even odds; Unity's float range includes both ends, so 1.0 can be drawn and
		/// counts as false.
		/// </summary>
		public bool RandomBool()
		{
			float rand = Random.Range(0f, 1f);
			return rand < 0.5f;
		}
		
		/// <summary>
		/// Picks a point inside the arena inset by buffer on every side; y runs from arena_top +
		/// buffer to arena_bottom - buffer.
		/// </summary>
		public Vector2 RandomArenaPosition(float buffer)
		{
			Vector2 v = Vector2.zero;
			
			v.x = Random.Range(arena_left + buffer, arena_right - buffer);
			v.y = Random.Range(arena_top + buffer, arena_bottom - buffer);
			
			return v;
		}
		
		/// <summary>
		/// Flips flag n (0 to 19) and returns the new value, so successive calls with the same n
		/// alternate true and false from a random start.
		/// </summary>
		public bool AlternatingBool (int n)
		{
			alternating[n] = !alternating[n];
			
			return alternating[n];
		}
		
		/// <summary>
		/// Draws a random angle up to DEGREES_360 and converts it to a unit vector with
		/// AngleToVector.
		/// </summary>
		public Vector2 RandomUnitVector()
		{
			float n = Random.Range(0, DEGREES_360);

			return AngleToVector (n);
		}
		
		/// <summary>
		/// Angle 0 gives (0,-1) and a quarter turn (pi/2) gives (1,0); Sin and Cos keep the length
		/// at 1.
		/// </summary>
		public Vector2 AngleToVector(float angle)
		{
			Vector2 v = Vector2.zero;
			
			v.x =  Mathf.Sin (angle);
			v.y = -Mathf.Cos (angle);

			return v;
		}

		/// <summary>
		/// Atan2(-x, y): (0,1) gives 0 and (1,0) gives -pi/2.
		/// </summary>
		public float VectorToAngle(Vector2 vec)
		{
			return Mathf.Atan2 (-vec.x, vec.y);
		}

		/// <summary>
		/// Plain Euclidean distance between the two points.
		/// </summary>
		public float PointDistance(Vector2 vec1, Vector2 vec2)
		{
			Vector2 v = Vector2.zero;
			v.x = vec1.x - vec2.x;
			v.y = vec1.y - vec2.y;
			return v.magnitude;
		}

		/// <summary>
		/// Angle of vec1 - vec2 with y negated: vec1 (1,0) from the origin gives 0 and (0,1) gives
		/// -pi/2. This uses a different convention from VectorToAngle.
		/// </summary>
		public float PointDirection(Vector2 vec1, Vector2 vec2)
		{
			Vector2 v;
			v.x = vec1.x - vec2.x;
			v.y = vec1.y - vec2.y;

			return Mathf.Atan2 (-v.y, v.x);
		}

		/// <summary>
		/// Wraps an angle into the span from minus half a turn to plus half a turn. C# % keeps the
		/// dividend's sign, so 3/4 turn becomes -1/4 turn by the subtraction, and -5/4 turn becomes
		/// -1/4 turn by % alone.
		/// </summary>
		public float ClampAngle(float a1)
		{
			float a = a1 % DEGREES_360;

			if (a > DEGREES_180)
				a -= DEGREES_360;
			else if (a < -DEGREES_180)
				a += DEGREES_360;

			return a;
		}

		/// <summary>
		/// Signed shortest turn from a1 to a2. In turns, a = 0.4 and b = -0.4 give f = -0.8, which
		/// is too long, so a drops a full turn to -0.6 and the result is +0.2.
		/// </summary>
		public float AngleDiff(float a1, float a2)
		{
			float a = ClampAngle (a1);
			float b = ClampAngle (a2);

			float f = (b - a);

			if (Mathf.Abs (f) < DEGREES_180)
				return f;

			if (a > b)
				a -= DEGREES_360;
			else
				a += DEGREES_360;

			f = (b - a);
			return f;
		}

		/// <summary>
		/// Mirrors a point across the horizontal line through ARENA_CENTER and keeps x; with center
		/// y 300, y 100 becomes 500.
		/// </summary>
		public Vector2 FlipPosition(Vector2 pos)
		{
			Vector2 p = pos;
			p.y = ARENA_CENTER.y + (ARENA_CENTER.y - p.y);
			return p;
		}

		/// <summary>
		/// Pushes each living player within range2 away from pos. Strength is full inside range1
		/// and falls linearly to zero at range2; range1 100, range2 300 and distance 200 give score
		/// 0.5.
		/// </summary>
		public void PushNearbyPlayers(Vector2 pos, float range1, float range2, float strength)
		{
			int i;
			Vector2 vec;
			float dist, score;
			for(i=0; i<player_manager.num_players; i++)
			{
				if (player_manager.player[i].alive)
				{
					vec = pos - player_manager.player[i].position;
					dist = vec.magnitude;
					
					if(dist < range2)
					{
						score = Mathf.Min ((range2 - dist) / (range2 - range1), 1f);
						// vec points from the player to pos, so the negated push drives the player
						// away. At distance zero Unity's Normalize leaves a zero vector and no
						// push is applied.
						vec.Normalize();
						player_manager.player[i].AddMotion(vec * -score * strength);
					}
				}
			}
		}
		/// <summary>
		/// Adds a squared-distance penalty of 100000000 (a distance of 10000) to dead players, so
		/// living players are preferred; if all are dead the nearest dead one is still returned.
		/// Ties keep the lower index because the comparison is strict. Index 0 is always read, even
		/// when num_players is zero.
		/// </summary>
		public Vector2 ClosestPlayerPosition(Vector2 pos)
		{
			int closest = 0;
			Vector2 closest_vec = (pos - player_manager.player[0].position);
			
			int i;
			Vector2 v;
			for(i=1; i<player_manager.num_players; i++)
			{
				v = (pos - player_manager.player[i].position);
				
				if ((closest_vec.SqrMagnitude() + (player_manager.player[closest].alive ? 0:100000000))
				    >
				    (v.SqrMagnitude() + (player_manager.player[i].alive ? 0:100000000))
				    )
				{
					closest = i;
					closest_vec = v;
				}
			}

			return player_manager.player[closest].position;
		}
		
		/// <summary>
		/// Same search as ClosestPlayerPosition but on plain distances with a 9999 penalty for dead
		/// players; the distance returned carries no penalty.
		/// </summary>
		public float ClosestPlayerDistance(Vector2 pos)
		{
			int closest = 0;
			Vector2 closest_vec = (pos - player_manager.player[0].position);
			float closest_mag = closest_vec.magnitude;
			
			
			int i;
			Vector2 v;
			float v_mag;
			for(i=1; i<player_manager.num_players; i++)
			{
				v = (pos - player_manager.player[i].position);
				v_mag = v.magnitude;
				
				if ((closest_mag + (player_manager.player[closest].alive ? 0:9999))
				    >
				    (v_mag + (player_manager.player[i].alive ? 0:9999))
				    )
				{
					closest = i;
					closest_mag = v_mag;
					closest_vec = v;
				}
			}

			return closest_mag;
		}

		/// <summary>
		/// Same selection as ClosestPlayerPosition, returning the Player itself.
		/// </summary>
		public Player ClosestPlayer(Vector2 pos)
		{
			int closest = 0;
			Vector2 closest_vec = (pos - player_manager.player[0].position);
			
			int i;
			Vector2 v;
			for(i=1; i<player_manager.num_players; i++)
			{
				v = (pos - player_manager.player[i].position);
				
				if((closest_vec.SqrMagnitude() + (player_manager.player[closest].alive ? 0:100000000))
				   >
				   (v.SqrMagnitude() + (player_manager.player[i].alive ? 0:100000000))
				   )
				{
					closest_vec = v;
					closest = i;
				}
			}
			
			return player_manager.player[closest];
		}
		
		/// <summary>
		/// Subtracts the penalty instead, so dead players rank as near and living players are
		/// preferred as furthest. Ties keep the lower index.
		/// </summary>
		public Player FurthestPlayer(Vector2 pos)
		{
			int furthest = 0;
			Vector2 furthest_vec = (pos - player_manager.player[0].position);
			
			int i;
			Vector2 v;
			for(i=1; i<player_manager.num_players; i++)
			{
				v = (pos - player_manager.player[i].position);

				if((furthest_vec.SqrMagnitude() - (player_manager.player[furthest].alive ? 0:100000000))
				   <
				   (v.SqrMagnitude() - (player_manager.player[i].alive ? 0:100000000))
				   )
				{
					furthest_vec = v;
					furthest = i;
				}
			}
			
			return player_manager.player[furthest];
		}

		/// <summary>
		/// Hits every living enemy within SIDE_BORDER of the screen: ordinary enemies are destroyed
		/// outright and bosses take 6000 damage instead.
		/// </summary>
		public void CreateScreenExplosion()
		{	
			int i;
			for(i=0; i<EnemyManager.MAX_ENEMIES; i++)
			{
				if (enemy_manager.enemy[i].alive && OnScreen(enemy_manager.enemy[i].position, SIDE_BORDER))
				{
					if (!enemy_manager.enemy[i].boss)
					{
						enemy_manager.enemy[i].Destroy(false);
					}
					else
					{
						// The boss's shield flag is cleared only for this ApplyDamage call and
						// then restored, so the hit lands as if unshielded while the boss keeps
						// its earlier shield state.
						bool s = enemy_manager.enemy[i].shield;
						enemy_manager.enemy[i].shield = false;
						enemy_manager.enemy[i].ApplyDamage(6000.0f, enemy_manager.enemy[i].position, Vector2.zero, 0);
						enemy_manager.enemy[i].shield = s;
					}
					
				}
			}
		}
		
		/// <summary>
		/// Tests a world position against the screen rectangle grown by buffer on every side, after
		/// first scaling the buffer by camera.scale_out. Points exactly on an edge count as on
		/// screen.
		/// </summary>
		public bool OnScreen(Vector2 v, float buffer)
		{
			Vector2 sp = PositionTransform(v);
			buffer *= camera.scale_out;
			
			if (sp.x + buffer < 0) return false;
			if (sp.x - buffer > SCREEN_WIDTH) return false;
			if (sp.y + buffer < 0) return false;
			if (sp.y - buffer > SCREEN_HEIGHT) return false;
			
			return true;
		}
	}
}
