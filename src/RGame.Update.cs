/*
 * Per-frame entry point and front-end screen logic for the game, plus effects on enemies, door
 * opening, upgrade text, arena positioning and score formatting. Update copies next_game_state
 * into game_state, then measures frame time and updates input and music. It then calls the handler
 * for the current state and sets cursor locking. Each screen handler runs a small sub_state
 * machine: step 0 builds its UI element, step 1 reads input, and a later step requests the next
 * state through next_game_state, which Update applies on the following frame. The handlers share
 * menu_selection, sub_state, state_timer and menu_ui, so a handler that changes screens resets
 * sub_state and menu_selection for the screen that follows.
 */
using UnityEngine;

namespace Ralvelia
{
	public partial class RGame
	{		
		/// <summary>
		/// Hits every alive, non-dying enemy whose squared distance is under range² plus its size².
		/// The two squares are added, not (range+size)²: for range 10 and size 3 the limit is 109,
		/// a reach of about 10.44. Non-boss enemies are destroyed outright and counted as burst
		/// kills. Bosses take 150 damage instead and add boss stats only if that damage leaves them
		/// dying.
		/// </summary>
		public void CreateExplosion(Vector2 position, float range)
		{
			// Squared so each enemy needs no square root.
			float r = range * range;
			float d;
			Vector2 dp = Vector2.zero;
			
			// Walks every slot up to MAX_ENEMIES; the alive flag filters out unused slots.
			for (int i = 0; i < EnemyManager.MAX_ENEMIES; i++)
			{
				if (enemy_manager.enemy[i].alive && !enemy_manager.enemy[i].dying)
				{									
					dp = enemy_manager.enemy[i].position - position;						
					d = dp.SqrMagnitude();
					
					if (d < r + (enemy_manager.enemy[i].size * enemy_manager.enemy[i].size))
					{
						if(!enemy_manager.enemy[i].boss)
						{
							enemy_manager.enemy[i].Destroy(false);
							achievements.AchieveAdd((int)Achievement.STAT_KILL_BURST);
						}
						else if(!enemy_manager.enemy[i].dying)
						{
							// The shield flag is cleared for the ApplyDamage call and put back
							// afterward, so the blast is applied with the flag false while the
							// boss keeps its own shield state.
							bool shield = enemy_manager.enemy[i].shield;
							enemy_manager.enemy[i].shield = false;
							enemy_manager.enemy[i].ApplyDamage(150.0f, enemy_manager.enemy[i].position, Vector2.zero, 0);
							enemy_manager.enemy[i].shield = shield;
							// Checked after the damage, so the stats count only when this blast is
							// the one that started the boss dying.
							if(enemy_manager.enemy[i].dying)
							{
								achievements.AchieveAdd((int)Achievement.STAT_KILL_BURST);
								achievements.AchieveAdd((int)Achievement.STAT_KILL_BOSS);
							}
						}
					}
				}
			}			
		}
		
		/// <summary>
		/// Pushes each alive, non-stationary enemy inside range directly away from position, with a
		/// linear falloff m = (range - distance) / range that is 1 at the centre and 0 at the edge.
		/// For range 100 and distance 25, m = 0.75, so a normal enemy gets strength·0.75 of motion
		/// and 2.25 added to refire. Large enemies get 30% of the push and no refire change.
		/// </summary>
		public void StunNearbyEnemies(Vector2 position, float range, float strength)
		{
			float r = range * range;
			Vector2 dp = Vector2.zero;
			
			for (int i = 0; i < EnemyManager.MAX_ENEMIES; i++)
			{
				if (enemy_manager.enemy[i].alive && !enemy_manager.enemy[i].stationary)
				{											
					dp = enemy_manager.enemy[i].position - position;						
					
					float d = dp.SqrMagnitude();

					if (d < r)
					{
						// Dividing by the distance makes dp a unit direction before it is scaled
						// by strength and falloff.
						float m = Mathf.Sqrt(d);
						dp /= m;
						m = (range - m) / range;
						enemy_manager.enemy[i].AddMotion(dp * (!enemy_manager.enemy[i].large ? strength : strength * 0.3f) * m);
						if(!enemy_manager.enemy[i].large)
						{
							enemy_manager.enemy[i].refire += m * 3.0f;
						}						
					}
				}
			}			
		}		
		
		// Opens the closest data door
		public void OpenClosestDoor(Vector2 pos)
		{
			// Acts only while opened_door is false and sets it at once, so later calls do nothing
			// while the flag stays true, even if no door was found.
			if (!opened_door)
			{
				opened_door = true;
				
				// Find the closest door
				int door = -1;
				// A large starting distance so the first laser blocker found always replaces it.
				float dist = 100000000.0f;
				float val;
				Vector2 v = Vector2.zero;
				for (int i = 0; i < blocker_manager.num_blockers; i++)
				{
					// is this a data door
					if (blocker_manager.blocker[i].type == BlockerType.LASER_CIRCLE || blocker_manager.blocker[i].type == BlockerType.LASER_BOX)
					{
						// calculate distance to door
						v = pos - blocker_manager.blocker[i].position;
						// Uses the real distance. The comparison is strict, so on a tie the
						// blocker with the lower index is kept.
						val = v.magnitude;
						if (val < dist)
						{
							dist = val;
							door = i;
						}
					}
				}
				
				// door stays -1 when there is no LASER_CIRCLE or LASER_BOX blocker; nothing is
				// deactivated in that case.
				if (door != -1)
				{
					blocker_manager.blocker[door].Deactivate(false);
				}
			}
		}
		
		/// <summary>
		/// Deactivates every LASER_CIRCLE and LASER_BOX blocker. Unlike OpenClosestDoor, it ignores
		/// opened_door and leaves it unchanged.
		/// </summary>
		public void OpenAllDoors()
		{
			for (int i = 0; i < blocker_manager.num_blockers; i++)
			{
				// is this a data door
				if (blocker_manager.blocker[i].type == BlockerType.LASER_CIRCLE || blocker_manager.blocker[i].type == BlockerType.LASER_BOX)
				{
					blocker_manager.blocker[i].Deactivate(false);
				}
			}
		}

		// return the name of the given upgrade
		public string GetUpgradeName(int u)
		{
			// Upgrade indices run 0–9. Names 3 and 7 depend on player 0's shield_dash and
			// weapon_reflect flags. Any other index gives an empty string.
			switch (u)
			{
			case 0:
				return "EXTRA HEALTH";
			case 1:
				return "SUPER SPEED";
			case 2:
				return "SHIELD ENERGY";
			case 3:
				return (player_manager.player[0].shield_dash ? "ELECTRO SHIELD" : "REPULSOR SHIELD");
			case 4:
				return "RAPID FIRE";
			case 5:
				return "POWER SHOTS";
			case 6:
				return "SPREAD FIRE";
			case 7:
				return (player_manager.player[0].weapon_reflect ? "REFLEX SHOTS" : "HOMING SHOTS");
			case 8:
				return "STUN-PUSH";
			case 9:
				return "EXTRA DRONES";
			}
			
			return string.Empty;
		}
		
		// return the description of the given upgrade
		public string GetUpgradeDescription(int u)
		{
			// Uses the same 0–9 indices as GetUpgradeName, but these texts never depend on player
			// flags; other indices give an empty string.
			switch (u)
			{
			case 0:
				return "TAKE MORE HITS";
			case 1:
				return "FAST MOVEMENT";
			case 2:
				return "OPTIMIZED USAGE";
			case 3:
				return "PUSHES ENEMIES";
			case 4:
				return "FASTER FIRING";
			case 5:
				return "MORE DAMAGE";
			case 6:
				return "WIDER FIRING";
			case 7:
				return "SEEKING SHOTS";
			case 8:
				return "EXTRA POWERS";
			case 9:
				return "SIMULTANEOUS DRONES";
			}
			
			return string.Empty;
		}		
		
		
		///////////////////////////////////////
		// POSITIONING UTILITY FUNCTIONS     //
		
		// return the center of the screen
		public Vector2 GetCenter()
		{
			Vector2 c = Vector2.zero;

			// Half the screen size on each axis.
			c.x = SCREEN_WIDTH / 2;
			c.y = SCREEN_HEIGHT / 2;
			
			return c;				
		}
		
		// return a random position buffered from the screen sides
		public Vector2 RandomScreenOffset(float offset)
		{
			Vector2 v = Vector2.zero;
			
			// Keeps SIDE_BORDER/TOP_BORDER plus offset clear on both sides of each axis.
			v.x = Random.Range(SIDE_BORDER + offset, SCREEN_WIDTH - (SIDE_BORDER + offset));
			v.y = Random.Range(TOP_BORDER + offset, SCREEN_HEIGHT - (TOP_BORDER + offset));			
				
			return v;
		}
		
		// caps the given position to the playable screen area
		public Vector2 CapToArena(Vector2 pos, float buffer)
		{
			// Clamps each axis on its own, using arena bounds shrunk by buffer. The right and
			// bottom tests are in else branches, so if buffer exceeds half the arena the left or
			// top bound wins.
			Vector2 p = pos;
			if (p.x < arena_left + buffer)
			{
				p.x = arena_left + buffer;
			}
			else if (p.x > arena_right - buffer)
			{
				p.x = arena_right - buffer;
			}
			if (p.y < arena_top + buffer)
			{
				p.y = arena_top + buffer;
			}
			else if (p.y > arena_bottom - buffer)
			{
				p.y = arena_bottom - buffer;
			}			
			
			return p;			
		}
		
		// returns a random start position avoiding the players
		public Vector2 GetGoodRandomPosition(float h, float w, float range)
		{
			Vector2 p = Vector2.zero;
			
			// w pads the x range and h pads the y range.
			p.x = Random.Range(arena_left + w, arena_right - w);
			p.y = Random.Range(arena_top + h, arena_bottom - h);
			
			// On a point too close to a player it retries recursively with range cut by 5% each
			// time (100 → 95 → 90.25 …). The shrinking range lets a later try accept a point even
			// when the arena is crowded.
			if (ClosestPlayerDistance(p) < range)
			{
				return GetGoodRandomPosition(h, w, range * 0.95f);
			}
			else
			{
				return p;
			}			
		}
		
		/// <summary>
		/// Formats the value times ten with commas every three digits. The leading group is
		/// unpadded and inner groups are zero-padded by PadThousandString. Example: 123456 becomes
		/// 1234560, which takes the million branch: "1" + "," + "234" + "," + "560" = "1,234,560".
		/// Scaled values under 1000, including negatives, are printed plainly.
		/// </summary>
		public string ConvertToScore(long i)
		{		
			string str = string.Empty;
			
			// The ×10 happens before branching, so thresholds apply to the scaled number: 100
			// already reaches the thousands branch as 1000 → "1,000".
			i *= 10;
			
			if (i >= 1000000000)
			{
				// (i - i%1e9)/1e9 is the whole count of billions. Above 999 billion this group
				// simply grows longer, with no further commas.
				str += ((i-(i%1000000000))/1000000000).ToString();
				str += ",";
				// Extracts digits 7–9 (the millions) as a 0–999 value for padding.
				str += PadThousandString((i%1000000000-i%1000000)/1000000);
				str += ",";
				str += PadThousandString((i%1000000-i%1000)/1000);
				str += ",";
				str += PadThousandString(i%1000);
				
				return str;
			}
			else if (i >= 1000000)
			{
				str += ((i-(i%1000000))/1000000).ToString();
				str += ",";
				str += PadThousandString((i%1000000-i%1000)/1000);
				str += ",";
				str += PadThousandString(i%1000);
				
				return str;
			}
			else if (i >= 1000)
			{
				str += ((i-(i%1000))/1000).ToString();
				str += ",";
				str += PadThousandString(i%1000);
				
				return str;
			}
			else
			{
				return i.ToString();
			}
		}
		
		/// <summary>
		/// Same grouping as ConvertToScore without the ×10 scale: 1234567 gives "1,234,567" and 999
		/// gives "999".
		/// </summary>
		public string ConvertToScore2(long i)
		{		
			string str = string.Empty;
			
			if (i >= 1000000000)
			{
				str += ((i-(i%1000000000))/1000000000).ToString();
				str += ",";
				str += PadThousandString((i%1000000000-i%1000000)/1000000);
				str += ",";
				str += PadThousandString((i%1000000-i%1000)/1000);
				str += ",";
				str += PadThousandString(i%1000);
				
				return str;
			}
			else if (i >= 1000000)
			{
				str += ((i-(i%1000000))/1000000).ToString();
				str += ",";
				str += PadThousandString((i%1000000-i%1000)/1000);
				str += ",";
				str += PadThousandString(i%1000);
				
				return str;
			}
			else if (i >= 1000)
			{
				str += ((i-(i%1000))/1000).ToString();
				str += ",";
				str += PadThousandString(i%1000);
				
				return str;
			}
			else
			{
				return i.ToString();
			}
		}		
		
		/// <summary>
		/// Pads a 0–999 group to three digits: 7 → "007", 42 → "042", 512 → "512".
		/// </summary>
		public string PadThousandString(long i)
		{
			if (i >= 100)
			{
				return i.ToString();
			}
			else if (i >= 10)
			{
				return "0" + i.ToString();
			}
			else
			{
				return "00" + i.ToString();
			}
		}		
		
		
		//////////////////////////////
		// INITIALIZE
		public void Initialize()
		{
			// Both fields are set because Update copies next_game_state into game_state each
			// frame. Setting only game_state would be overwritten on the next Update.
			game_state = next_game_state = GameState.GS_START;			
			state_timer = 0.0f;
			sub_state = 0;
			
			// initialize the camera
			Vector2 p1 = Vector2.right * arena_left + Vector2.up * arena_top;
			// Camera limits come from the arena corners: (left, top) to (right, bottom).
			Vector2 p2 = Vector2.right * arena_right + Vector2.up * arena_bottom;
			camera.InitializeCamera(SCREEN_CENTER, SCREEN_CENTER, p1, p2, SCREEN_CENTER, 1.0f);	
			camera.focus = ARENA_CENTER;
			
			hard_mode = false; // Force non-hard mode at start
			wave_num = 1;
			difficulty = 1;
			// Runs after hard_mode, wave_num and difficulty are set.
			AdjustBGColor();
		}
		
		
		//////////////////////
		// UPDATE           //
		public void Update()
		{
			// advance the next game state
			game_state = next_game_state;
			
			// Determine current frametime (capped at FRAMETIME_MINIMUM)
			FRAMETIME_ACTUAL = Mathf.Min(FRAMETIME_MINIMUM, Time.deltaTime);
			// slow_frametime marks frames whose capped time still exceeds FRAMETIME_TOO_SLOW.
			if (FRAMETIME_ACTUAL > FRAMETIME_TOO_SLOW)
			{
				slow_frametime = true;
			}
			else
			{
				slow_frametime = false;
			}
			// Scale factor against the ideal frame: a frame twice as long as FRAMETIME_IDEAL gives
			// 2.0.
			FRAMETIME_RATIO = (FRAMETIME_ACTUAL / FRAMETIME_IDEAL);
			// Counts down by the frame time and stops at zero.
			achieve_timer = Mathf.Max(0.0f, achieve_timer - FRAMETIME_ACTUAL);
			
			// Input is refreshed before the state handler runs, so the Pushed* queries below see
			// this frame's presses.
			input.Update();
			UpdateMusicTrack();
			
			// Handlers request a change through next_game_state, which only takes effect at the
			// start of the next Update. The current handler therefore finishes its frame in the
			// old state.
			switch (game_state)
			{
			case GameState.GS_START:
				StartUpdate();
				break;
			case GameState.GS_CONTROLS:
				ControlsUpdate();
				break;
			case GameState.GS_CONTROLS_GAMEPAD:
				ControlsGamepadUpdate();
				break;	
			case GameState.GS_ACHIEVEMENTS:
				AchievementsUpdate();
				break;				
			case GameState.GS_MAIN_MENU:
				MainMenuUpdate();
				break;
			case GameState.GS_GAMEPLAY:
				GameplayUpdate();
				break;
			case GameState.GS_ENDING:
				EndingUpdate();
				break;
			}
			
			if (game_state == GameState.GS_GAMEPLAY)
			{
				// special case for paused game
				if (paused || sub_state == 8)
				{
					// Lowers music_volume by 3 per second while paused or when sub_state is 8,
					// never below 0.3.
					music_volume = Mathf.Max(0.3f, music_volume - FRAMETIME_ACTUAL * 3.0f);
					mouse_locked = false;
				}
				else
				{
					mouse_locked = true;
				}
			}
			else
			{
				mouse_locked = false;
			}
			// The cursor is locked only in unpaused gameplay; every other state and the paused
			// case unlock it.
			Screen.lockCursor = mouse_locked;
			
			// Cleared after the handlers run, so a hover value set during a frame counts only in
			// that frame; MouseSelectUpdate treats -1 as no hover.
			mouse_menu_selection = -1;
		}
		
		// UPDATE START SCREEN
		public void StartUpdate()
		{
			Vector2 p = SCREEN_CENTER;
			state_timer += FRAMETIME_ACTUAL;
			
			// Step 0 shows the prompt once, step 1 waits for select, and step 2 switches to the
			// main menu.
			switch (sub_state)
			{
			case 0:
				PlayMusicTrack(5);
				// The element index is kept in start_ui so step 1 can set its anim_state3.
				start_ui = ui_manager[1].CreateUIElement(p + Vector2.up * 140.0f, 7000, UIElementType.JUST_TEXT, "PRESS START");
				sub_state = 1;
				break;
			case 1:
				if (input.PushedSelect())
				{
					ui_manager[1].ui_element[start_ui].anim_state3 = 1.0f;
					ui_manager[1].DestroyAll();
					sub_state = 2;
					state_timer = 0.0f;
					audio.PlayCue((int)GlobalGame.Cue.menu_select);
				}
				break;
			case 2:
				// state_timer was zeroed in step 1 and is increased at the top of each call, so
				// this passes on the next frame with a positive frame time.
				if (state_timer > 0.0f)
				{
					next_game_state = GameState.GS_MAIN_MENU;
					sub_state = 0;
					state_timer = 0.0f;
					menu_selection = 0;
				}
				break;
			}
			
			// run the demo game behind the menu
			MenuUpdate();
		}		
		
		/// <summary>
		/// Same three steps as StartUpdate, but shows the achievement menu and leaves on either
		/// select or back. Both routes return to the main menu.
		/// </summary>
		public void AchievementsUpdate()
		{
			Vector2 p = SCREEN_CENTER;
			state_timer += FRAMETIME_ACTUAL;
			
			switch (sub_state)
			{
			case 0:
				PlayMusicTrack(5);
				start_ui = ui_manager[1].CreateUIElement(p, 7000, UIElementType.ACHIEVEMENT_MENU);
				sub_state = 1;
				menu_selection = 0;
				break;
			case 1:
				if (input.PushedSelect() || input.PushedBack())
				{
					ui_manager[1].ui_element[start_ui].anim_state3 = 1.0f;
					ui_manager[1].DestroyAll();
					sub_state = 2;
					state_timer = 0.0f;
					// Re-queries back only to choose which cue plays.
					if(input.PushedBack())
					{
						audio.PlayCue(17);
					}
					else
					{
						audio.PlayCue((int)GlobalGame.Cue.menu_select);
					}
				}
				break;
			case 2:
				if (state_timer > 0.0f)
				{
					next_game_state = GameState.GS_MAIN_MENU;
					sub_state = 0;
					state_timer = 0.0f;
					menu_selection = 0;
				}
				break;
			}
			
			// run the demo game behind the menu
			MenuUpdate();
		}

		/// <summary>
		/// Copies the hovered item into menu_selection when the mouse moved and is over an item. It
		/// returns true and plays a cue (20 with the shop shown, 19 otherwise) only if the
		/// selection actually changed. Callers in this file ignore the result.
		/// </summary>
		public bool MouseSelectUpdate()
		{
			if(mouse_moved && mouse_menu_selection != -1)
			{
				int old_selection = menu_selection;
				menu_selection = mouse_menu_selection;
				if(old_selection != menu_selection)
				{
					if(show_shop)
					{
						audio.PlayCue(20);
					}
					else
					{
						audio.PlayCue(19);
					}
					return true;
				}
			}
			return false;
		}
		
		// UPDATE MAIN MENU
		public void MainMenuUpdate()
		{
			// Runs before keyboard handling, so a select pressed this frame acts on the hovered
			// item.
			MouseSelectUpdate();
			
			Vector2 p = Vector2.zero;
			state_timer += FRAMETIME_ACTUAL;
			int i;
			
			switch (sub_state)
			{
			case 0:
				p = SCREEN_CENTER;
				menu_ui = ui_manager[1].CreateUIElement(p, 7000, UIElementType.MAIN_MENU);
				// Clears all four controller assignments and resets to one player each time the
				// main menu is entered.
				for (i = 0; i < 4; i++)
				{
					player_controller[i] = -1;
				}
				player_manager.num_players = 1;
				sub_state = 1;
				menu_state = 0;
				PlayMusicTrack(5);
				Debug.Log("Main menu, phase 1");
				break;
			case 1:
				// menu_state picks the sub-screen. The new-game path goes 0 → 1 (difficulty) → 2
				// (slot) → 4 (overwrite, only for used slots) → 6 (players) → 3. The load path
				// goes 0 → 5 → 3. Options is 7, quit is 8, and 3 hands off to sub_state 2.
				switch (menu_state)
				{
				case 0:
					// While hide_ui is set, any key only brings the menu back; back hides it
					// again.
					if (hide_ui)
					{
						if(Input.anyKeyDown)
						{
							hide_ui = false;
							audio.PlayCue(20);
						}
					}
					else
					{	
						if (input.PushedBack())
						{							
							hide_ui = true;
							audio.PlayCue(17);						
						}
						// Back is tested outside this else-if chain, so it can act in the same
						// frame as one navigation or select action.
						if (input.PushedMenuUp())
						{
							// previous selection
							MainMenuSelectionChange(false);
							audio.PlayCue(19);
						}
						else if (input.PushedMenuDown())
						{
							// next selection
							MainMenuSelectionChange(true);
							audio.PlayCue(19);
						}
						else if (input.PushedSelect())
						{
							switch(menu_selection)
							{
							case 0:
								// play new game
								menu_state = 1;
								// The difficulty list opens with index 1 highlighted.
								menu_selection = 1;
								new_game_plus = false;
								wave_num = 1;
								difficulty = 1;
								new_game = true;
								load_data = false;
								ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
								audio.PlayCue((int)GlobalGame.Cue.menu_select);
								break;
							case 1:
								// play NEW GAME+
								menu_state = 1;
								menu_selection = 1;
								new_game_plus = true;
								wave_num = 1;
								difficulty = 1;
								new_game = true;
								load_data = false;
								ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
								audio.PlayCue((int)GlobalGame.Cue.menu_select);
								break;
							case 2:
								// load game
								menu_state = 5;
								load_data = true;
								new_game = false;
								menu_selection = 4;
								// Starting from 4, the advance wraps to slot 0 and moves forward
								// to the first slot whose level is above zero.
								ChangeLoadSlot(true);
								save_slot = menu_selection;
								ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
								audio.PlayCue((int)GlobalGame.Cue.menu_select);
								break;
							case 3:
								// view achievements
								{
									next_game_state = GameState.GS_ACHIEVEMENTS;
									sub_state = 0;
									ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
									ui_manager[1].DestroyAll();
									audio.PlayCue((int)GlobalGame.Cue.menu_select);									
								}
								break;
							case 4:
								// options
								menu_state = 7;
								menu_selection = 0;
								ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
								audio.PlayCue((int)GlobalGame.Cue.menu_select);
								break;
							case 5:
								// quit
								menu_state = 8;
								menu_selection = 0;
								ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
								audio.PlayCue((int)GlobalGame.Cue.menu_select);
								break;
							}
						}
					}
					break;
				case 1:
					// pick a difficulty
					if (cheats && input.PushedAltSelect())
					{
						// Cheat stepping through waves 1, 6, 11 … 46; the next step, 51, wraps
						// back to 1.
						wave_num += 5;
						if (wave_num > 50)
						{
							wave_num = 1;
						}
						audio.PlayCue(19);
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
					}
					
					if (input.PushedMenuUp())
					{
						// previous selection
						menu_selection = ((menu_selection + 2) % 3);
						audio.PlayCue(19);
					}
					else if (input.PushedMenuDown())
					{
						// next selection
						menu_selection = ((menu_selection + 1) % 3);
						audio.PlayCue(19);
					}
					else if (input.PushedSelect())
					{
						// difficulty is the list index 0–2. Slot choice then opens at slot 0 with
						// need_to_save set.
						difficulty = menu_selection;					
						menu_state = 2;
						save_slot = 0;
						need_to_save = true;
						menu_selection = 0;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue((int)GlobalGame.Cue.menu_select);
					}
					else if (input.PushedBack())
					{
						menu_selection = 0;
						menu_state = 0;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue(17);
					}
					break;
				case 2:
					// select a saved file
					if (input.PushedMenuUp())
					{
						// previous selection
						menu_selection = ((menu_selection + 4) % 5);
						audio.PlayCue(19);
					}
					else if (input.PushedMenuDown())
					{
						// next selection
						menu_selection = ((menu_selection + 1) % 5);
						audio.PlayCue(19);
					}
					else if (input.PushedSelect())
					{
						save_slot = menu_selection;
						// A slot with level above 0 holds data, so it asks to overwrite with item
						// 1 highlighted; an empty slot goes straight to player choice.
						if(slot[save_slot].level > 0)
						{
							menu_state = 4;
							menu_selection = 1;
						}
						else
						{
							menu_state = 6;
							menu_selection = 0;
						}
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue((int)GlobalGame.Cue.menu_select);
					}
					else if (input.PushedBack())
					{
						// Back returns to the difficulty list with the earlier choice highlighted.
						menu_selection = difficulty;
						menu_state = 1;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue(17);
					}
					break;
				case 3:
					// transition to play the game
					sub_state = 2;
					ui_manager[1].DestroyAll();
					state_timer = 0.0f;
					break;
				case 4:
					// overwrite saved game?
					if (input.PushedMenuUp())
					{
						// previous selection
						menu_selection = ((menu_selection + 1) % 2);
						audio.PlayCue(19);
					}
					else if (input.PushedMenuDown())
					{
						// next selection
						menu_selection = ((menu_selection + 1) % 2);
						audio.PlayCue(19);
					}
					else if (input.PushedSelect())
					{
						if (menu_selection == 0)
						{
							menu_state = 6;
						}
						else
						{
							menu_state = 2;
							menu_selection = save_slot;
						}
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue((int)GlobalGame.Cue.menu_select);
					}
					else if (input.PushedBack())
					{
						menu_state = 2;
						menu_selection = save_slot;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue(17);
					}
					break;
				case 5:
					// select a saved file
					if (input.PushedMenuUp())
					{
						// previous selection
						ChangeLoadSlot(false);
						audio.PlayCue(19);
					}
					else if (input.PushedMenuDown())
					{
						// next selection
						ChangeLoadSlot(true);
						audio.PlayCue(19);
					}
					else if (input.PushedSelect())
					{
						// The load path skips player configuration and goes straight to the
						// hand-off state.
						save_slot = menu_selection;
						menu_state = 3;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue((int)GlobalGame.Cue.menu_select);
					}
					else if (input.PushedBack())
					{
						menu_state = 0;
						menu_selection = 0;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue(17);
					}
					break;					
				case 6:
					// select player configuration
					if (input.PushedMenuUp())
					{
						// previous selection
						menu_selection = ((menu_selection + 3) % 4);
						audio.PlayCue(19);
					}
					else if (input.PushedMenuDown())
					{
						// next selection
						menu_selection = ((menu_selection + 1) % 4);
						audio.PlayCue(19);
					}
					else if (input.PushedSelect())
					{						
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						menu_state = 3;
						ui_manager[1].DestroyAll();
						// player_config stores the chosen index 0–3 before the hand-off.
						player_config = menu_selection;
						menu_selection = 0;
						state_timer = 0.0f;
					}
					else if (input.PushedBack())
					{
						menu_state = 0;
						menu_selection = 0;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue(17);
					}
					break;	
				case 7:
					// show options
					if (input.PushedMenuUp())
					{
						// previous selection
						menu_selection = ((menu_selection + 5) % 6);
						audio.PlayCue(19);
					}
					else if (input.PushedMenuDown())
					{
						// next selection
						menu_selection = ((menu_selection + 1) % 6);
						audio.PlayCue(19);
					}
					else if (input.PushedSelect())
					{						
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						switch (menu_selection)
						{
						case 0:
							// toggle vsync
							option_vsync = !option_vsync;
							// Unity's vSyncCount of 1 syncs to every vertical blank and 0 turns
							// sync off.
							QualitySettings.vSyncCount = (option_vsync ? 1 : 0);
							audio.PlayCue((int)GlobalGame.Cue.menu_select);
							break;
						case 1:
							// toggle sfx
							option_sfx = !option_sfx;
							game_manager.audio_layer_script.volume_fx = (option_sfx ? 1.0f : 0.0f);
							audio.PlayCue((int)GlobalGame.Cue.menu_select);
							break;
						case 2:
							// toggle music
							option_music = !option_music;
							game_manager.audio_layer_script.music_enabled = option_music;
							// The track is replayed after music_enabled changes so the new setting
							// is applied at once.
							game_manager.audio_layer_script.PlayCurrentTrack();
							audio.PlayCue((int)GlobalGame.Cue.menu_select);
							break;
						case 3:
							// show gamepad controls
							audio.PlayCue((int)GlobalGame.Cue.menu_select);
							next_game_state = GameState.GS_CONTROLS_GAMEPAD;
							sub_state = 0;
							ui_manager[1].DestroyAll();
							break;
						case 4:
							// show mouse/kb controls
							next_game_state = GameState.GS_CONTROLS;
							sub_state = 0;
							audio.PlayCue((int)GlobalGame.Cue.menu_select);
							ui_manager[1].DestroyAll();
							break;
						case 5:
							// return to main menu
							menu_state = 0;
							menu_selection = 0;
							audio.PlayCue(17);
							// Options are saved when leaving this screen, whether through item 5
							// or back.
							SaveToDevice();
							break;
						}						
					}
					else if (input.PushedBack())
					{
						menu_state = 0;
						menu_selection = 0;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue(17);
						SaveToDevice();
					}
					break;
				case 8:
					// confirm quit menu
					if (input.PushedMenuUp())
					{
						// previous selection
						menu_selection = ((menu_selection + 1) % 2);
						audio.PlayCue(19);
					}
					else if (input.PushedMenuDown())
					{
						// next selection
						menu_selection = ((menu_selection + 1) % 2);
						audio.PlayCue(19);
					}
					else if (input.PushedSelect())
					{
						if (menu_selection == 0)
						{
							// Unity ignores Application.Quit in the editor, and the lines after it
							// still run this frame.
							Application.Quit();
							ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
							audio.PlayCue((int)GlobalGame.Cue.menu_select);
						}
						else
						{
							menu_state = 0;
							menu_selection = 0;
							ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
							audio.PlayCue((int)GlobalGame.Cue.menu_select);
						}
					}
					else if (input.PushedBack())
					{
						menu_state = 0;
						menu_selection = 0;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue(17);
					}
					break;					
				}
				break;
			case 2:	
				// transition to play the game
				ResetGameplay(true);
				next_game_state = GameState.GS_GAMEPLAY;
				bg_demo = false;
				sub_state = 0;
				state_timer = 0.0f;
				break;
			}
			
			// run the demo game behind the menu
			MenuUpdate();
		}
		
		/// <summary>
		/// Moves one step through the five slots and recurses past any slot with level ≤ 0. From
		/// slot 4 with slots 0 and 1 empty and slot 2 used, it goes 0 → 1 → 2.
		/// </summary>
		public void ChangeLoadSlot(bool increase)
		{
			if(increase)
			{
				menu_selection = (menu_selection + 1) % 5;
			}
			else
			{
				menu_selection = (menu_selection + 4) % 5;
			}
			// If this slot is empty, passthrough
			if(slot[menu_selection].level <= 0)
			{
				ChangeLoadSlot(increase);
			}
		}
		
		/// <summary>
		/// Steps through the six main items and recurses to skip item 1 without can_new_game_plus
		/// and item 2 without can_continue. Moving down from 0 with both locked goes 1 → 2 → 3.
		/// </summary>
		public void MainMenuSelectionChange(bool increase)
		{
			if (increase)
			{
				menu_selection = ((menu_selection + 1) % 6);
			}
			else
			{
				menu_selection = ((menu_selection + 5) % 6);
			}
			// If we're on New Game +, have we unlocked it
			if(menu_selection == 1)
			{
				if(!can_new_game_plus)
				{
					MainMenuSelectionChange(increase);
				}
			}
			// If we're on Load Save, have we saved
			else if(menu_selection == 2)
			{
				if(!can_continue)
				{
					MainMenuSelectionChange(increase);
				}			
			}
		}
		
		
		// UPDATE MENU GAMEPAD CONTROLS
		public void ControlsGamepadUpdate( )
		{
			// Mouse hover applies only while browsing the list, so it cannot move the selection
			// during capture or the warning.
			if(sub_state == 1)
			{
				MouseSelectUpdate();
			}
			
			Vector2 p = Vector2.zero;
			state_timer += FRAMETIME_ACTUAL;
			
			switch (sub_state)
			{
			case 0:
				p = SCREEN_CENTER;
				menu_ui = ui_manager[1].CreateUIElement(p, 7000, UIElementType.CONTROLS_GAMEPAD_MENU);
				sub_state = 1;
				menu_selection = 0;
				PlayMusicTrack(5);
				break;
			case 1:
				// Twelve items: 0–5 are rebinding slots, 6 toggles show_360_names, 7–10 are axes
				// and 11 exits.
				if (input.PushedMenuUp())
				{
					menu_selection = ((menu_selection + 11) % 12);
					audio.PlayCue(19);
				}
				else if (input.PushedMenuDown())
				{
					menu_selection = ((menu_selection + 1) % 12);
					audio.PlayCue(19);
				}
				else if(input.PushedShield())
				{
					if(menu_selection > 6 && menu_selection < 11)
					{
						// Items 7–10 map to axis indices 0–3.
						input.InvertAxis(menu_selection - 7);
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue(19);						
					}
				}
				else if (input.PushedSelect())
				{
					if(menu_selection == 11)
					{
						// Leaving is blocked while gamepad bindings conflict; the warning in
						// sub_state 3 shows instead. The same rule applies to back.
						if(!input.GamepadButtonConflicts())
						{
							next_game_state = GameState.GS_MAIN_MENU;
							sub_state = 0;
							menu_selection = 0;
							SaveToDevice();
							ui_manager[1].DestroyAll();
							ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
							audio.PlayCue((int)GlobalGame.Cue.menu_select);
						}
						else
						{
							sub_state = 3;
							ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
							audio.PlayCue(18);
						}
					}
					else if (menu_selection == 6)
					{
						input.show_360_names = !input.show_360_names;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue(18);
					}
					else if (menu_selection < 6)
					{
						sub_state = 2;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue((int)GlobalGame.Cue.menu_select);
					}
					else	//axis commands
					{
						input.CycleAxis(menu_selection - 7);
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue((int)GlobalGame.Cue.menu_select);
					}
				}
				else if (input.PushedBack())
				{
					if(!input.GamepadButtonConflicts())
					{
						next_game_state = GameState.GS_MAIN_MENU;
						sub_state = 0;
						menu_selection = 0;
						SaveToDevice();
						ui_manager[1].DestroyAll();
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue((int)GlobalGame.Cue.menu_select);
					}
					else
					{
						sub_state = 3;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue(18);
					}
				}
				break;
				
			case 2:
				// wait for a keypress
				if (Input.GetKeyDown(KeyCode.Escape))
				{
					sub_state = 1;
					ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
					audio.PlayCue(17);
				}
				else if (input.CaptureGamepadInput())
				{
					input.AssignGamepad(menu_selection);
					// Returns to the list through sub_state 4, which switches back to 1 on the
					// following frame.
					sub_state = 4;
					ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
					audio.PlayCue((int)GlobalGame.Cue.menu_select);
				}
				break;
				
			case 3:
				// edit conflict -- warning
				if (Input.anyKeyDown)
				{
					sub_state = 1;
					ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
					audio.PlayCue(17);
				}
				break;
				
			case 4:
				// edit completed -- return to menu
				sub_state = 1;
				break;
				
			}
			MenuUpdate();
		}		
		
		// UPDATE MENU CONTROLS
		public void ControlsUpdate( )
		{
			// Same layout as the gamepad screen, with fifteen items: 0–13 are rebinding entries
			// and 14 exits.
			if(sub_state == 1)
			{
				MouseSelectUpdate();
			}
			
			Vector2 p = Vector2.zero;
			state_timer += FRAMETIME_ACTUAL;
			
			switch (sub_state)
			{
			case 0:
				p = SCREEN_CENTER;
				menu_ui = ui_manager[1].CreateUIElement(p, 7000, UIElementType.CONTROLS_MOUSEKB_MENU);
				sub_state = 1;
				menu_selection = 0;
				PlayMusicTrack(5);
				break;
			case 1:
				if (input.PushedMenuUp())
				{
					menu_selection = ((menu_selection + 14) % 15);
					audio.PlayCue(19);
				}
				else if (input.PushedMenuDown())
				{
					menu_selection = ((menu_selection + 1) % 15);
					audio.PlayCue(19);
				}
				else if (input.PushedSelect())
				{
					if(menu_selection == 14)
					{
						if(!input.MouseKBConflicts())
						{
							next_game_state = GameState.GS_MAIN_MENU;
							sub_state = 0;
							menu_selection = 0;
							SaveToDevice();
							ui_manager[1].DestroyAll();
							ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
							audio.PlayCue((int)GlobalGame.Cue.menu_select);
						}
						else
						{
							sub_state = 3;
							ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
							audio.PlayCue(18);
						}
					}
					else
					{
						sub_state = 2;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue((int)GlobalGame.Cue.menu_select);
					}
				}
				else if (input.PushedBack())
				{
					if(!input.MouseKBConflicts())
					{
						next_game_state = GameState.GS_MAIN_MENU;
						sub_state = 0;
						menu_selection = 0;
						SaveToDevice();
						ui_manager[1].DestroyAll();
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue((int)GlobalGame.Cue.menu_select);
					}
					else
					{
						sub_state = 3;
						ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
						audio.PlayCue(18);
					}
				}
				break;
				
			case 2:
				// wait for a keypress
				if (Input.GetKeyDown(KeyCode.Escape))
				{
					sub_state = 1;
					ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
					audio.PlayCue(17);
				}
				else if (input.CaptureMouseKBInput(menu_selection < 11))
				{
					input.AssignMouseKB(menu_selection);
					sub_state = 1;
					ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
					audio.PlayCue((int)GlobalGame.Cue.menu_select);
				}
				break;
				
			case 3:
				// edit conflict -- warning
				if (Input.anyKeyDown)
				{
					sub_state = 1;
					ui_manager[1].ui_element[menu_ui].anim_state3 = 1.0f;
					audio.PlayCue(17);
				}
				break;
				
			}
			MenuUpdate();
		}		
	}
}
