/*
 * Runs the pause menu as a state machine and holds in-game helpers that update the gold totals,
 * tutorial hints, background timers, palette and music, and screen flashes. PauseMenu advances one
 * step per call through states 0 (build), 1 (brief delay), 2 (main list), 3 (Yes/No), 4 (save and
 * leave) and 7 (difficulty). It shares menu_selection, paused and the UI managers with
 * ReturnToMenu and the rest of the game. Stats is a separate plain data holder for difficulty,
 * level, gold and per-player arrays.
 */
using UnityEngine;

namespace Ralvelia
{
  public partial class RGame {

    /// <summary>
    /// Integer rectangle given by its left/top corner and its width and height.
    /// </summary>
    public struct AtlasCoord {
      public int left;
      public int top;
      public int width;
      public int height;
    }

    /// <summary>
    /// Same four integer fields as AtlasCoord, as a separate type.
    /// </summary>
    public struct AtlasCoordN {
      public int left;
      public int top;
      public int width;
      public int height;
    }

    /// <summary>
    /// Each call adds FRAMETIME_ACTUAL to pause_timer, handles at most one input for the current
    /// state, and always ends by updating UI manager 2.
    /// </summary>
    public void PauseMenu()
    {
      MouseSelectUpdate();
      pause_timer += FRAMETIME_ACTUAL;
      switch(pause_state)
      {
      case 0: // Initialize
        // With pause_hide set, pause_ui is -1, so every later anim_state3 write is skipped.
        if(!pause_hide)
          pause_ui = ui_manager[2].CreateUIElement(SCREEN_CENTER,7500,UIElementType.PAUSE_MENU);
        else
          pause_ui = -1;
        // Resetting pause_timer here lets state 1 measure its 0.1 s from the moment the menu is
        // built.
        pause_state = 1;
        pause_timer = 0;
        menu_selection = 0;
        break;
      case 1: // Scale up
        if(pause_timer > 0.1f)
        {  
          pause_state = 2;
        }
        break;
      case 2: // Hold
        if(input.PushedMenuUp())
        {
          // Adding 2 instead of subtracting 1 keeps the result non-negative under C# %, so Up
          // wraps 0 to 2 and 2 to 1.
          menu_selection = (menu_selection+2)%3;
          audio.PlayCue(19);
        }
        else if(input.PushedMenuDown())
        {
          menu_selection = (menu_selection+1)%3;
          audio.PlayCue(19);
        }
        else if(input.PushedSelect())
        {
          // Every exit path resets pause_state to 0, so the next pause rebuilds the menu from
          // scratch.
          if(menu_selection==0) // Continue
          {
            pause_state = 0;
            paused = false;
            ui_manager[2].DestroyAll();
            audio.PlayCue((int)GlobalGame.Cue.menu_select);
            if(pause_ui>-1)
            ui_manager[2].ui_element[pause_ui].anim_state3 = 1f;
          }
          else if(menu_selection==1) // New Game
          {
            pause_state = 7;
            // The difficulty list opens with the cursor on the current difficulty.
            menu_selection = difficulty;
            audio.PlayCue((int)GlobalGame.Cue.menu_select);
            if(pause_ui>-1)
            ui_manager[2].ui_element[pause_ui].anim_state3 = 1f;
          }
          else // Submenu: Yes/No
          {
            pause_state = 3;
            // The Yes/No prompt opens on 1, which state 3 treats as No.
            menu_selection = 1;
            audio.PlayCue((int)GlobalGame.Cue.menu_select);
            if(pause_ui>-1)            ui_manager[2].ui_element[pause_ui].anim_state3 = 1f;          }
        }
        else if(input.PushedBack())
        {
          pause_state = 0;
          paused = false;
          ui_manager[2].DestroyAll();
          audio.PlayCue((int)GlobalGame.Cue.menu_select);
          if(pause_ui>-1)
          ui_manager[2].ui_element[pause_ui].anim_state3 = 1f;
        }
        
        break;
      case 3: // Yes/No
        if(input.PushedMenuUp())
        {
            // With only two choices, Up and Down both toggle by adding 1 mod 2.
            menu_selection = (menu_selection+1)%2;
          audio.PlayCue(19);
        }
        else if(input.PushedMenuDown())
        {
            menu_selection = (menu_selection+1)%2;
          audio.PlayCue(19);
        }
        else if(input.PushedSelect())
        {
          // No goes back to the main list with the cursor on the first entry.
          if(menu_selection==1) // No
          {
            pause_state = 2;
            menu_selection = 0;
            audio.PlayCue((int)GlobalGame.Cue.menu_select);
            if(pause_ui>-1)
            ui_manager[2].ui_element[pause_ui].anim_state3 = 1f;
          }
          else // Yes
          {
            // State 4 does its work on the next call, where it saves and leaves for the main menu.
            pause_state = 4;
            audio.PlayCue((int)GlobalGame.Cue.menu_select);
            if(pause_ui>-1)
            ui_manager[2].ui_element[pause_ui].anim_state3 = 1f;
          }
        }
        else if(input.PushedBack())
        {
            pause_state = 2;
            menu_selection = 0;
            audio.PlayCue(17);
          if(pause_ui>-1)
          ui_manager[2].ui_element[pause_ui].anim_state3 = 1f;
        }
        break;
      case 4: // Quit
        SaveToDevice();
        ReturnToMenu();
        break;      
        case 7: // Difficulty selection
        if(input.PushedMenuUp())
        {
          menu_selection = (menu_selection+2)%3;
          audio.PlayCue(19);
        }
        else if(input.PushedMenuDown())
        {
          menu_selection = (menu_selection+1)%3;
          audio.PlayCue(19);
        }
        else if(input.PushedSelect())
        {
            // A new difficulty sets need_to_save and sub_state 1 and starts fade_fill at 1.1.
            // BackgroundUpdate clamps it to 1 after subtracting, so at a 16 ms frame 1.1 - 0.032
            // still gives 1 and the first frame shows a full fill. Picking the current difficulty
            // only closes the menu.
            if(difficulty!=menu_selection)
            {
                need_to_save = true;
              difficulty = menu_selection;
              pause_state = 0;
              paused = false;
              sub_state = 1;
              ui_manager[2].DestroyAll();
              fade_fill = 1.1f;
            }
            else
            {
              pause_state = 0;
              paused = false;
              ui_manager[2].DestroyAll();
            }
            audio.PlayCue((int)GlobalGame.Cue.menu_select);
          if(pause_ui>-1)
          ui_manager[2].ui_element[pause_ui].anim_state3 = 1f;
        }
        else if(input.PushedBack())
        {
          // Back returns to the main list and plays cue 17 instead of the select cue.
          pause_state = 2;
          menu_selection = 0;
          audio.PlayCue(17);
          if(pause_ui>-1)
          ui_manager[2].ui_element[pause_ui].anim_state3 = 1f;
        }
        
        break;
      }
      ui_manager[2].Update(true);
    }

    /// <summary>
    /// Clears all three UI managers and sets bg_demo, which stops AdjustBGColor from changing
    /// music. It then queues the main menu through next_game_state.
    /// </summary>
    public void ReturnToMenu()
    {
      ui_manager[2].DestroyAll();
      ui_manager[1].DestroyAll();
      ui_manager[0].DestroyAll();
      bg_demo = true;
      bg_sub_state = 0;
      paused = false;
      next_game_state = GameState.GS_MAIN_MENU;
      sub_state = 0;
      menu_selection = 0;
      ResetGameplay(true);
    }

    /// <summary>
    /// Rebuilds level_gold from zero as the sum over living players only. For example, living
    /// players with 30 and 50 and a dead one with 20 give 80.
    /// </summary>
    public void AddLevelGold()
    {
      level_gold = 0;
      for(int i = 0; i< player_manager.num_players; i++)
      {
        if(player_manager.player[i].alive)
        {
            level_gold += player_manager.player[i].gold;      
        }
      }
      ui_manager[1].ui_element[ui_gold].anim_state3 = 1f;
      ui_manager[1].ui_element[ui_gold].anim_state4 = 1f;
    }

    /// <summary>
    /// Adds g to the running total_gold with no bound, so a negative g subtracts.
    /// </summary>
    public void AddTotalGold(int g)
    {
      total_gold += g;
      ui_manager[1].ui_element[ui_gold].anim_state3 = 1f;
      ui_manager[1].ui_element[ui_gold].anim_state4 = 1f;
    }

    // Shows a tutorial hint
    public void ShowHint(bool alt)
    {
      // If a HINT element already exists it is reused, so only one hint is shown at a time.
      int hint_ui = ui_manager[1].FirstOfType(UIElementType.HINT);
      if(hint_ui == -1)
      {
        string hint_title = GetHintTitle(wave_num,alt);
        string hint_text = GetHintText(wave_num, alt);

        // Create new message
        hint_ui = ui_manager[1].CreateUIElement(SCREEN_CENTER - Vector2.up * 120f, 7000, UIElementType.HINT, hint_title, hint_text);
      }

      // For repeat hints
      if(hint_ui > -1)
      {
        // A hint that is fading out is switched back to fading in, so a repeat call revives it.
        if(ui_manager[1].ui_element[hint_ui].fade_die)
        {
          ui_manager[1].ui_element[hint_ui].fade_die = false;
          ui_manager[1].ui_element[hint_ui].fade_in = true;
        }
        // Each call sets death_timer to 0.5, whether the hint is new or reused.
        ui_manager[1].ui_element[hint_ui].death_timer = 0.5f;
      }
    }

    /// <summary>
    /// Only waves 1 to 6 have titles, and alt changes only waves 3 and 6. Any other wave gives an
    /// empty string.
    /// </summary>
    public string GetHintTitle(int n, bool alt = false)
    {
      switch(n)
      {
        case 1:
        return "SHIELD"; //1
        case 2:
        return "SHOP"; //2
        case 3:
        return (alt)?"NEXT STOP":"DRONES"; //3
        case 4:
        return "MINES"; //4
        case 5:
        return "BOMBS"; //5
        case 6:
        return (alt)?"SHIELDS":"BLACK ENEMIES"; //6
        default:
        return string.Empty;
      }
    }
    /// <summary>
    /// Pairs with GetHintTitle for the same wave and alt. Waves 1, 4 and 5 insert the prompt for
    /// the current button binding.
    /// </summary>
    public string GetHintText(int n, bool alt = false)
    {
      switch(n)
      {
        case 1:
        return GetButtonPrompt((int)ButtonAction.SHIELD)+" TO SHIELD" ;
        case 2:
        return "UPGRADE AND BUY"; //2
        case 3:
        return (alt)? "JACKPOT CITY":"IT'S OK IF THEY DIE"; //3
        case 4:
        return "HOLD "+GetButtonPrompt((int)ButtonAction.SHIELD)+" TO PASS"; //4
        case 5:
        return GetButtonPrompt((int)ButtonAction.BOMB)+" TO USE"; //5
        case 6:
        return (alt)?"PROTECT DRONES":"USE BOMB TO KILL"; //6
        default:
        return string.Empty;
      }
    }

    public void BackgroundUpdate()
    {
      // Each overload decays toward 0 by a per-frame step scaled by FRAMETIME_RATIO and is clamped
      // to [0,1], which also caps values above 1 set by ScreenFlash. At a ratio of 1, a brightness
      // of 1 reaches 0 after about 167 calls.
      brightness_overload = Mathf.Max(0, Mathf.Min(1,brightness_overload - 0.006f*FRAMETIME_RATIO));
      flare_overload = Mathf.Max(0, Mathf.Min(1,flare_overload - 0.006f * FRAMETIME_RATIO));
      level_glow = Mathf.Max(0, Mathf.Min(1,level_glow - 0.008f * FRAMETIME_RATIO));
      // fade_fill decays by real time instead, losing 2 per second.
      fade_fill = Mathf.Max(0, Mathf.Min(1,fade_fill  - FRAMETIME_ACTUAL * 2));
      pulse = (pulse + 0.05f * FRAMETIME_RATIO)%DEGREES_360;
      // The sine is mapped into [0,1].
      pulse_out = 0.5f + 0.5f * Mathf.Sin(pulse);
      // frame_counter_2 alternates between two values, and frame_counter_3 cycles 0, 1, 2.
      frame_counter_2 = (1-frame_counter_2);
      frame_counter_3 = (frame_counter_3+1)%3;
    }

    public void AdjustBGColor()
    {
      // Waves 1 to 40 give bg_color 0 to 7, five waves each, so wave 12 gives 11/5 = 2. From wave
      // 41 the value rises by one per wave, so wave 41 gives 0 and wave 42 gives 1.
      if(wave_num<41)
        bg_color = (wave_num-1)/5; // 5 per level
      else
        bg_color = wave_num-41;

      // Music is chosen before the new-game-plus shift, so that shift never changes the track. For
      // example, bg_color 2 picks track 1, and boss waves use track 4.
      if(!bg_demo)
      {
        if(!BossWave())
          PlayMusicTrack((bg_color/2)%4); // Every two levels
        else
          PlayMusicTrack(4); // Boss track
      }
    
      // Rotates the palette by four and folds any value into 0 to 7.
      if(new_game_plus)
        bg_color = (bg_color+4)%8;

      switch(bg_color)
      {
        case 0:
        case 1:
        C_ui_bg1 = C_ui1_bg1;
        C_ui_bg2 = C_ui1_bg2;
        C_ui_fg1 = C_ui1_fg1;
        C_ui_fg2 = C_ui1_fg2;
        C_ff1 = C_ui1_ff1;
        C_ff2 = C_ui1_ff2;
        break;
        case 2:
        case 3:
        C_ui_bg1 = C_ui2_bg1;
        C_ui_bg2 = C_ui2_bg2;
        C_ui_fg1 = C_ui2_fg1;
        C_ui_fg2 = C_ui2_fg2;
        C_ff1 = C_ui2_ff1;
        C_ff2 = C_ui2_ff2;
        break;
        case 4:
        case 5:
        C_ui_bg1 = C_ui4_bg1;
        C_ui_bg2 = C_ui4_bg2;
        C_ui_fg1 = C_ui4_fg1;
        C_ui_fg2 = C_ui4_fg2;
        C_ff1 = C_ui4_ff1;
        C_ff2 = C_ui4_ff2;
        break;
        // Any value outside 0 to 5 uses the third palette set, including the large values reached
        // after wave 46 without new game plus.
        default:
        C_ui_bg1 = C_ui3_bg1;
        C_ui_bg2 = C_ui3_bg2;
        C_ui_fg1 = C_ui3_fg1;
        C_ui_fg2 = C_ui3_fg2;
        C_ff1 = C_ui3_ff1;
        C_ff2 = C_ui3_ff2;
        break;
      }

      // bg0 is a colour 30% of the way from black toward bg1.
      C_ui_bg0 = Color.Lerp(C_black,C_ui_bg1,0.3f);
    }

    /// <summary>
    /// Only raises the three levels and never lowers a larger current value. BackgroundUpdate then
    /// decays them.
    /// </summary>
    public void ScreenFlash(float brightness, float flare, float glow)
    {
      brightness_overload = Mathf.Max(brightness,brightness_overload);
      flare_overload = Mathf.Max(flare,flare_overload);
      level_glow = Mathf.Max(glow,level_glow);
    }


  }

  /// <summary>
  /// Difficulty starts at 1 and level at -1. The per-player arrays each have four entries.
  /// </summary>
  public class Stats {
    public int difficulty=1;
    public int level=-1;
    public int[] upgrade_unlocks = new int[10];
    public bool new_game_plus;

    public int total_gold;
    public int[] player_upgrades= new int[40];
    public int[] player_drones = new int[4];
    public int[] player_bombs = new int[4];
    public int[] player_keys = new int[4];

    public int upgrade_slots_unlocked;

    public bool[] player_reflex = new bool[4];
    public bool[] player_dash = new bool[4];

  }
}
