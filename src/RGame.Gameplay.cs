/*
 * Runs three per-frame state machines on this class: the ending and credits, the demo level behind
 * the menus, and the level loop of a real game. Each advances sub_state by timers in state_timer,
 * which grows by FRAMETIME_ACTUAL every frame. After its step, each machine updates the managers
 * in one fixed order: players, friendlies, enemies, projectiles, items, blockers, the three UI
 * layers, particles, camera, background. It ends by sorting projectiles and enemies so the next
 * frame's lists hold only survivors. wave_num picks the kind of level: 10, 20, 30 and 40 are
 * bosses, 40 ends the game, above 40 are bonus levels, and 49 and 50 are the demo levels.
 */
using UnityEngine;

namespace Ralvelia
{
public partial class RGame
{
    // GAME ENDING -----------------------------------------
    
    public void EndingUpdate()
    {
        // The ending places its text at the fixed screen center, not at the players' center.
        Vector2 center = SCREEN_CENTER;
        int ui_index;
        
        // Check for ending
        
        state_timer += FRAMETIME_ACTUAL;
        
        // Steps run 0, 1, 11, 2, 3, 4; step 11 sits between 1 and 2 despite its number.
        switch (sub_state)
        {
            case 0:
                // Step 0 runs for a single frame and then moves on to 1.
                ui_index = ui_manager[1].CreateUIElement(center, 7000, UIElementType.ENDING, "THE END");
                sub_state = 1;
                state_timer = 0;
                
                PlayMusicTrack(7);
                
                ending_fade = 0;
                
                // Store game
                wave_num = 1;
                // The stored slot restarts at wave 1 with new_game_plus set, so continuing from it
                // begins a New Game+ run rather than reopening the finished one.
                new_game_plus = true;
                can_continue = true;
                StoreToSlot(save_slot);
                SaveToDevice();
                
                break;

            case 1:
                // Rises from 0 to 1 over three seconds, e.g. 0.5 at state_timer 1.5; FireLine
                // scales its particle alpha by it.
                ending_fade = Mathf.Min(1.0f, state_timer/3.0f);
        
                // End
                if (state_timer > 5.0f)
                {
                    // The title is removed after five seconds.
                    ui_manager[1].DestroyAll();
                    
                    sub_state = 11;
                    
                    // On the first clear the flag is saved at once and a message shown for 3 s;
                    // state_timer goes back to 0, so step 11 waits the full 3.5 s.
                    if (!can_new_game_plus)
                    {
                        can_new_game_plus = true;
                        SaveToDevice();
                        ui_index = ui_manager[1].CreateUIElement(center, 7000, UIElementType.JUST_TEXT, "NEW GAME+ UNLOCKED");
                        ui_manager[1].ui_element[ui_index].death_timer = 3.0f;
                        state_timer = 0;
                    }
                    else
                    {
                        // Already unlocked: starting at 3.0 leaves only 0.5 s before step 11
                        // passes.
                        state_timer = 3.0f;
                    }
                }
                break;
                
            case 11:
                // Holds until the unlock message, if any, has had time to go.
                if (state_timer > 3.5f)
                    sub_state = 2;
                break;

            case 2: // ADD CREDITS
                
                // credit_timer accumulates each entry's delay, so every entry gets its own start
                // time. A title adds 4.5 s and a name 1 s: the first title starts at 1.0, the next
                // title at 5.5, and the name under it at 6.5.
                credit_timer = 0;
                AddCreditTitle("INFERNO+", 1.0f);
                
                AddCreditTitle("DEVELOPER", 4.5f);
                AddCredit("RALVELIA", 1.0f);
                
                AddCreditTitle("CREATED BY", 4.5f);
                AddCredit("ALEX MORGAN", 1.0f);
                
                AddCreditTitle("SPECIAL THANKS", 4.5f);
                AddCredit("ROSE, IVY, AND JUNE", 1.0f);
                AddCredit("SAM PARKER", 1.0f);

                AddCreditTitle("INFERNO TESTERS", 4.5f);
                AddCredit("PAT HOLLOWAY", 1.0f);
                AddCredit("SAM PARKER", 1.0f);
                AddCredit("KIT FENWICK", 1.0f);
                AddCredit("LEE WARDEN", 1.0f);
                AddCredit("MAX ELLERBY", 1.0f);
                AddCredit("NOEL ASHFORD", 1.0f);
                AddCredit("RAY DUNMORE", 1.0f);
                AddCredit("JOEL PRESCOTT", 1.0f);
                AddCredit("GLEN HARTWELL", 1.0f);
                AddCredit("MAE CORWIN", 1.0f);
                
                AddCredit("THANKS FOR PLAYING!", 4.5f);
                
                // state_timer restarts at 0 so it is measured from the same zero as the credit
                // start times.
                sub_state = 3;
                state_timer = 0.0f;
                break;

            case 3: // IN CREDITS
                // Moves on 13 s after the last entry's start time, half a second after that
                // entry's death_timer of start + 12.5.
                if (state_timer > credit_timer + 13.0f)
                {
                    sub_state = 4;
                    state_timer = 0;
                    ui_manager[1].DestroyAll();
                }
                break;
                
            
            case 4: // END CREDITS
                ending_fade = Mathf.Max(0.0f, 1.0f - ending_fade);
                // fade_fill climbs from 0 to 1 over one second; at 1 the state switches to the
                // main menu.
                fade_fill = state_timer;
                
                // Fade out
                if (state_timer >= 1.0f)
                {
                    // sub_state goes back to 0 so a later ending starts from its first step.
                    next_game_state = GameState.GS_MAIN_MENU;
                    sub_state = 0;
                    
                    // FireLine makes DOT particles, so these are cleared as the ending closes.
                    particle_manager[(int)ParticleType.DOT].DestroyAll();
                }
                break;
        }
        
        // Select skips the rest of the credits, only while they scroll in step 3, by taking the
        // same path as the timeout.
        if (input.PushedSelect())
        {
            if (sub_state == 3)
            {
                state_timer = 0;
                sub_state = 4;
                ui_manager[1].DestroyAll();
            }
        }
        
        
        // JUST LIKE THE MENU
        MenuUpdate();
        
        // ResetGameplay(true) also wipes unlocks and gold; bg_sub_state 0 makes the next
        // MenuUpdate rebuild the demo from scratch.
        if (next_game_state == GameState.GS_MAIN_MENU)
        {
            ResetGameplay(true);
            bg_sub_state = 0;
        }
        
        // NEW STATE: GS_MAIN_MENU - RESET ALL GAMEPLAY
    }
    
    /// <summary>
    /// The delay is added before the entry is placed, so it is the gap before this entry.
    /// anim_state4 stores the entry's start time and death_timer ends it 12.5 s later.
    /// </summary>
    public void AddCreditTitle(string s, float delay)
    {
        credit_timer += delay;
        int ui_index;
        
        // The entry starts 300 along Vector2.up from screen center.
        ui_index = ui_manager[1].CreateUIElement(SCREEN_CENTER + Vector2.up*300, 7500, UIElementType.CREDIT_TITLE, s);
        ui_manager[1].ui_element[ui_index].anim_state4 = credit_timer;
        ui_manager[1].ui_element[ui_index].death_timer = credit_timer + 12.5f;
    }
    
    
    /// <summary>
    /// Same timing as AddCreditTitle; only the element type differs.
    /// </summary>
    public void AddCredit(string s, float delay)
    {
        credit_timer += delay;
        int ui_index;
        
        ui_index = ui_manager[1].CreateUIElement(SCREEN_CENTER + Vector2.up*300, 7500, UIElementType.CREDIT, s);
        ui_manager[1].ui_element[ui_index].anim_state4 = credit_timer;
        ui_manager[1].ui_element[ui_index].death_timer = credit_timer + 12.5f;
    }
    
    
    // MAIN MENU --------------------------------------------
    
    public void MenuUpdate()
    {
        int i;
    
        // Demo setup and play stop once a game is starting, but the managers below still update on
        // that frame.
        if (next_game_state != GameState.GS_GAMEPLAY)
        {
            switch (bg_sub_state)
            {
                case 0:
                    // Step 0 runs once: demo volumes and demo player data, then every upgrade
                    // unlocked at level 2.
                    audio.InitVolumeLevelsDemo();
                    player_manager.InitializePlayerDemoData();
                    
                    // Unlock stuff
                    for (i = 0; i < (int)UpgradeType.COUNT; i++)
                    {
                        upgrade_unlocks[i] = 2;
                    }
                    
                    bg_sub_state = 1;
                    // The demo ship is level 8 during the ending, otherwise 0, 1 or 2;
                    // Random.Range with ints excludes the upper bound.
                    demo_player_level = (game_state == GameState.GS_ENDING ? 8 : Random.Range(0, 3));
                    SetPlayerPower(player_manager.player[0]);
                    demo_enemy_level = 0;
                    
                    // The demo always plays at difficulty 1, whatever the menu last held.
                    difficulty = 1;
                    
                    break;
                
                case 1: // FLYING

                    // Step 1 resets a level the same way as step 3 of GameplayUpdate, but picks a
                    // demo wave: 50 under the ending, 49 otherwise.
                    fade_fill = 1.1f;
                    boss_active = false;
                    opened_door = false;
                    first_trigger = false;
                    level_gold = 0;
                    
                    ResetWaveCounters();
                    
                    camera.ResetScale();
                    cell_manager.ResetCells();
                    
                    if (game_state == GameState.GS_ENDING)
                        wave_num = 50; // Milk Planet
                    else
                        wave_num = 49;

                    // wave_num is set before SpawnLevel, as in GameplayUpdate step 3.
                    spawn_manager.SpawnLevel();
                    
                    UpdatePlayerHealth();
                    // ResetCameraData comes after spawning so the camera focus takes the players'
                    // new positions.
                    ResetCameraData();
                    
                    // From here step 2 runs DemoGameplay every frame until bg_sub_state is reset
                    // to 0.
                    bg_sub_state = 2;
                    
                    bonus_exit = false;
                    
                    wave_timer = 0;
                    
                    break;
                
                case 2: // END FLYING
                    DemoGameplay();
                    break;
            }
        }
        
        // The same update order as the unpaused branch of GameplayUpdate.
        ResetSoundCounts();
        
        // Gameplay updates
        player_manager.Update();
        friendly_manager.Update();
        enemy_manager.Update();
        projectile_manager.Update();
        item_manager.Update();
        
        BlockerUpdate();
        
        // UI updates
        ui_manager[0].Update(true);
        ui_manager[1].Update(true);
        ui_manager[2].Update(true);

        for (i = 0; i < particle_manager.Length; i++)
        {
            particle_manager[i].Update();
        }

        

        // Game updates
        camera.Update();
        BackgroundUpdate();
        
        // Sorting after all updates leaves only this frame's survivors in the lists used by
        // drawing and targeting.
        projectile_manager.SortProjectiles();
        enemy_manager.SortEnemies();
        
    }
    public void DemoGameplay()
    {
        float r;
        
        // Spawn stuff
        if (enemy_manager.NumSpawners() < 2 + demo_player_level/5)
        {
            // demo_enemy_level counts spawn attempts. Each band of five mixes two enemy types;
            // from 30 on all four types come at 25% each.
            if (demo_enemy_level < 5)
            {
                if (Random.Range(0.0f, 1.0f) < 0.5f)
                    SpawnNextEnemy(EnemyType.SWARM);
                else
                    SpawnNextEnemy(EnemyType.LEAPER);
            }
            else if (demo_enemy_level < 10)
            {
                if (Random.Range(0.0f, 1.0f) < 0.3f)
                    SpawnNextEnemy(EnemyType.ROCKET);
                else
                    SpawnNextEnemy(EnemyType.SWARM);
            }
            else if (demo_enemy_level < 15)
            {
                if (Random.Range(0.0f, 1.0f) < 0.3f)
                    SpawnNextEnemy(EnemyType.ROCKET);
                else
                    SpawnNextEnemy(EnemyType.LEAPER);
            }
            else if (demo_enemy_level < 20)
            {
                if (Random.Range(0.0f, 1.0f) < 0.3f)
                    SpawnNextEnemy(EnemyType.MINISPIN);
                else
                    SpawnNextEnemy(EnemyType.LEAPER);
            }
            else if (demo_enemy_level < 25)
            {
                if (Random.Range(0.0f, 1.0f) < 0.4f)
                    SpawnNextEnemy(EnemyType.MINISPIN);
                else
                    SpawnNextEnemy(EnemyType.SWARM);
            }
            else if (demo_enemy_level < 30)
            {
                if (Random.Range(0.0f, 1.0f) < 0.5f)
                    SpawnNextEnemy(EnemyType.MINISPIN);
                else
                    SpawnNextEnemy(EnemyType.ROCKET);
            }
            else
            {
                r = Random.Range(0.0f, 1.0f);
                if (r < 0.25f)
                    SpawnNextEnemy(EnemyType.ROCKET);
                else if (r < 0.5f)
                    SpawnNextEnemy(EnemyType.LEAPER);
                else if (r < 0.75f)
                    SpawnNextEnemy(EnemyType.SWARM);
                else
                    SpawnNextEnemy(EnemyType.MINISPIN);
                
            }
            
            enemy_manager.SortEnemies();
            // Counted even when SpawnNextEnemy made nothing because a spawner was already near the
            // chosen point.
            demo_enemy_level++;

        }
        
        // Small gold is removed every frame.
        item_manager.DestroyType(ItemType.GOLD_SMALL, -1);
        
        wave_timer += FRAMETIME_ACTUAL;
        
        Player p = player_manager.player[0];
        
        // Drone ammo is refilled to 10 every frame.
        p.ammo_drones = 10;
        
        
        // Any damage is healed at once and levels the ship up. wave_timer drops to between -15 and
        // 0, so the next timed level-up is 30 to 45 s away.
        if (p.health < p.max_health)
        {
            p.health = p.max_health;
            demo_player_level++;
            SetPlayerPower(p);
            if (Random.Range (0.0f, 1.0f) < 0.25f)
            {
                // A quarter of these level-ups also set off a bomb.
                p.AddBomb();
                p.DetonateBomb();
            }
            wave_timer = Random.Range(-15.0f, 0.0f);
        }
        else if (wave_timer > 30)
        {
            demo_player_level++;
            SetPlayerPower(p);
            wave_timer = Random.Range(-15.0f, 0.0f);
            if (Random.Range (0.0f, 1.0f) < 0.125f)
            {
                p.AddBomb();
                p.DetonateBomb();
            }
        }
        
    }
    
    public void SpawnNextEnemy(EnemyType et)
    {
        // Picks one of spawn_pos[0..9]. If a spawner already sits within SIDE_BORDER of it,
        // nothing spawns and there is no retry.
        int r = Random.Range(0, 10);
        
        if (!enemy_manager.SpawnerInRange(spawn_pos[r], RGame.SIDE_BORDER))
            enemy_manager.CreateEnemySpawner(spawn_pos[r], 0, et);
    }
    
    public void SetPlayerPower(Player p)
    {
        int i;
        // Holds the level at 10 or below.
        if (demo_player_level > 9)
            demo_player_level = 10;
        
        // Level L applies steps 1 to L-1 in order, and later steps overwrite earlier ones for the
        // same upgrade. Level 5 gives spread 1, power 1, stun 1 and drones 1; at level 8 spread
        // becomes 2. Values are set, never added, so calling it again after a level-up repeats the
        // earlier steps harmlessly.
        for (i = 0; i < demo_player_level; i++)
        {
            switch (i)
            {
                case 1:
                    p.upgrade_spread = 1;
                    break;
                case 2:
                    p.upgrade_power = 1;
                    break;
                case 3:
                    p.upgrade_stun = 1;
                    break;
                case 4:
                    p.upgrade_drones = 1;
                    // Max health is recomputed whenever drones change.
                    p.UpdateMaxHealth();
                    break;
                case 5:
                    p.upgrade_homing = 2;
                    break;
                case 6:
                    p.upgrade_rapid = 2;
                    break;
                case 7:
                    p.upgrade_spread = 2;
                    break;
                case 8:
                    p.upgrade_stun = 2;
                    break;
                case 9:
                    p.upgrade_drones = 2;
                    p.UpdateMaxHealth();
                    break;
                case 10:
                    p.upgrade_power = 2;
                    break;
            }
            
        }
        
    }
    
    public void FireLine()
    {
        // The two points span 1280 across and sit 730 and 750 along Vector2.up.
        Vector2 p1 = Vector2.up * 730;
        Vector2 p2 = Vector2.up * 750 + Vector2.right*1280;
        
        // Two layers with different color pairs. Alpha is scaled by 0.25 * ending_fade, so nothing
        // shows until the ending fade rises.
        particle_manager[(int)ParticleType.DOT].CreateParticlesVerticalLine(p1, p2, 2, 0.5f, 1.0f, 0.4f, 0.7f, 0.03f, -0.0004f, C_ui_bg2, C_ui_bg1, 0.25f*ending_fade);
        particle_manager[(int)ParticleType.DOT].CreateParticlesVerticalLine(p1, p2, 2, 0.5f, 1.5f, 0.2f, 0.4f, 0.03f, -0.0004f, C_ui_fg1, C_ui_bg2, 0.25f*ending_fade);
        
    }
    
    
    // GAMEPLAY ---------------------------------------------

    
    public void ResetGameplay(bool all)
    {
        // Clears every UI layer, entity pool and particle pool in all cases.
        int i;
        
        // Kill off everything, regardless

        ui_manager[0].DestroyAll();
        ui_manager[1].DestroyAll();
        ui_manager[2].DestroyAll();
            
        player_manager.DestroyAll();
        enemy_manager.DestroyAll();
        projectile_manager.DestroyAll();
        item_manager.DestroyAll();
        friendly_manager.DestroyAll();

        for (i = 0; i < particle_manager.Length; i++)
        {
            particle_manager[i].DestroyAll();
        }

        // A full reset also drops upgrade points, unlocks and banked gold. Only the first three
        // upgrade types stay unlocked, at level 1.
        if (all)
        {
            
            upgrade_slots_unlocked = 0;
            
            
            for (i = 0; i < (int)UpgradeType.COUNT; i++)
            {
                upgrade_unlocks[i] = 0;
            }
            
            upgrade_unlocks[0] = 1;
            upgrade_unlocks[1] = 1;
            upgrade_unlocks[2] = 1;
            
            total_gold = 0;
        }
    }
    
    public void ResetUI()
    {
        // -1 marks "no element"; the pause branch checks ui_timer against it before using the
        // index.
        ui_gold = -1;
        ui_timer = -1;
    }
    
    public void GameplayUpdate()
    {
        // Taken once per frame; it moves with the live players and places this frame's UI.
        Vector2 center = GetCenter();

        // While paused no timer, manager or particle advances.
        if (!paused)
        {
            state_timer += FRAMETIME_ACTUAL;
            
            switch (sub_state)
            {
            
                // A new game or load jumps straight to step 2; this method never sets sub_state to
                // 1.
                case 0: // LOAD PLAYER POSITION, STATS, ETC.
                
                    audio.InitVolumeLevels();
                    
                    fade_fill = 1.1f;
                    total_gold = 0;
                    
                    sub_state = 2;
                    
                    // Player data is set to defaults before any LoadFromSlot call.
                    player_manager.InitializePlayerData();
                
                    // New Game+ unlocks every upgrade at level 2, as the demo does.
                    if (new_game_plus)
                    {
                        int j;
                        for (j = 0; j < (int)UpgradeType.COUNT; j++)
                        {
                            upgrade_unlocks[j] = 2;
                        }
                    }
                
                    if (load_data)
                    {
                        LoadFromSlot(save_slot);
                    }
                    else
                    {
                        // A fresh run's starting gold is the achievement count times a
                        // per-achievement rate, which is higher or lower by mode. For example, 7
                        // achievements give 7 * new_game_gold.
                        total_gold = achievements.GetAchievementCount()*(!new_game_plus? new_game_gold : new_game_plus_gold);
                    }
                break;
                
                
                case 1: // ON DEATH MESSAGE
                    int d;
                    
                    // Retry after death: everything is wiped and reloaded from the slot, but the
                    // difficulty chosen now replaces the stored one.
                    ResetGameplay(true);
                    d = difficulty;
                    LoadFromSlot(save_slot);
                    difficulty = d;
                    sub_state = 2;

                break;
                
                case 2: // PREP FOR NEXT LEVEL
                    // Step 2 only clears the pause state and fades; step 3 runs next frame.
                    pause_state = 0;
                    sub_state = 3;
                    fade_fill = 1.1f;
                    
                break;
                
                case 3: // LEVEL START
                    int ui_index;
                
                    
                    // Effects are cut back whenever more than one player is in the game.
                    reduced_effects = (player_manager.num_players > 1);
                    
                    AdjustBGColor();
                
                    fade_fill = 1.1f;
                    // Per-level flags and counters are reset before the level is built.
                    boss_active = false;
                    opened_door = false;
                    first_trigger = false;
                    level_gold = 0;
                    
                    ResetWaveCounters();
                    
                    camera.ResetScale();
                    cell_manager.ResetCells();
                    
                    spawn_manager.SpawnLevel();
                    
                    
                    
                    // Bonus waves relabel the banner, e.g. wave 43 shows "BONUS 3". The element is
                    // touched only if the UI pool gave an index.
                    ui_index = ui_manager[1].CreateUIElement(center - Vector2.up*350, 7000, UIElementType.MEDIUM_TEXT, "LEVEL " + wave_num);
                    
                    if (ui_index > -1)
                    {
                        if (SecretWave())
                        {
                            ui_manager[1].ui_element[ui_index].display_string = "BONUS " + (wave_num - 40);
                        }

                        ui_manager[1].ui_element[ui_index].death_timer = 4.0f;
                    }
                    // The countdown is 30 s, or 25 s at difficulty 2 and up, each 5 s less in New
                    // Game+; difficulty 2 in New Game+ gives 20 s. It starts paused and step 4
                    // releases it after one second.
                    if (SecretWave())
                    {
                        ui_timer = ui_manager[1].CreateUIElement(center - Vector2.up*270, 7500, UIElementType.BONUS_TIMER);
                        
                        if (difficulty >= 2)
                            ui_manager[1].ui_element[ui_timer].anim_state = 25.0f - (!new_game_plus? 0 : 5.0f);
                        else
                            ui_manager[1].ui_element[ui_timer].anim_state = 30.0f - (!new_game_plus? 0 : 5.0f);
                        
                        ui_manager[1].ui_element[ui_timer].paused = true;
                    }

                    // Offset sideways by 300 * game_manager.ratio.
                    ui_gold = ui_manager[1].CreateUIElement(center - Vector2.up*350 + Vector2.right*300*game_manager.ratio, 7000, UIElementType.GOLD_COUNT);
                    
                    // UpgradeSlotUpdate always runs first; UnusedPoints is called only when the
                    // point count did not change. The message pluralizes "POINT" when there is
                    // more than one.
                    if (UpgradeSlotUpdate() || UnusedPoints())
                    {
                        if (upgrade_slots_unlocked > 0)
                        {
                            ui_index = ui_manager[1].CreateUIElement(center + Vector2.up*120, 7000, UIElementType.UNLOCK_MESSAGE, "POWER UP!", upgrade_slots_unlocked + " UPGRADE POINT" + (upgrade_slots_unlocked > 1? "S" : ""));
                            ui_manager[1].ui_element[ui_index].death_timer = 4.0f;
                        }
                    }
                    
                    UpdatePlayerHealth();
                    ResetCameraData();
                
                    sub_state = 4;
                    wave_timer = 0;
                    
                    bonus_exit = false;
                    
                    // Auto-store when we leave a secret level
                    if (!SecretWave() && need_to_save)
                    {
                        // need_to_save is set by every level exit. The store waits for a normal
                        // wave, so the slot never holds a bonus wave, and it happens after the new
                        // level is spawned.
                        can_continue = true;
                        StoreToSlot(save_slot);
                        SaveToDevice();
                        need_to_save = false;
                    }
                    
                break;
                
                
                case 4: // LEVEL UPDATE
                    // Step 4 is the live level: timers, boss bar and end checks run each frame.
                    wave_timer += FRAMETIME_ACTUAL;

                    
                    // Short delay before countdown
                    if (SecretWave() && wave_timer > 1.0f)
                    {
                        // ui_timer is valid here because the countdown element is made on exactly
                        // the waves SecretWave reports.
                        ui_manager[1].ui_element[ui_timer].paused = false;
                    
                        if (ui_manager[1].ui_element[ui_timer].anim_state <= 0)
                        {
                            // At zero the timer fades and forces out any player still in.
                            // bonus_exit then makes step 5 take GetBonusExit instead of wave_num +
                            // 1.
                            ui_manager[1].ui_element[ui_timer].FadeAndDie();
                            player_manager.ForceExit();
                            bonus_exit = true;
                        }
                    }
                    
                    // Boss health bar
                    if (BossWave() && wave_timer > 4.0f && boss_active)
                    {
                        // The boss bar is made once, four seconds in and only while a boss is
                        // active.
                        if (!ui_manager[1].TypeExists(UIElementType.BOSS_HEALTH))
                        {
                            ui_manager[1].CreateUIElement(center - Vector2.up*350, 5000, UIElementType.BOSS_HEALTH);
                        }
                    }
                
                    // Check for exiting
                
                    if (player_manager.PlayersExited())
                    {
                        // Killed needs nobody exited and PlayersExited needs someone exited, so at
                        // most one of these two checks fires.
                        state_timer = 0;
                        sub_state = 5;
                    }
                    
                    // Check for death
                    if (player_manager.Killed())
                    {
                        state_timer = 0;
                        sub_state = 6;
                    }

                    
                break;
                
                case 5: // EXIT ANIM

                    // fade_fill climbs from 0 at 1 s to 1 at 1.5 s, e.g. 0.5 at state_timer 1.25.
                    if (state_timer >= 1.0f)
                        fade_fill = (state_timer - 1.0f)*2.0f;
                
                    if (state_timer >= 1.5f)
                    {
                        bool final_flag = false;
                        
                        // Achievements
                        
                        if (!SecretWave())
                        {
                            // Bonus waves skip the per-level achievements.
                            WaveDoneAchievements();
                        }
                        else
                        {
                            // Bonus wave 41 marks variety 0, 42 marks 1, and so on.
                            achievements.AchieveVariety((int)Achievement.VARIETY_SECRET, wave_num - 41);
                        }
                        
                        
                        // Wave 40 ends the game instead of advancing. A bonus wave left by its
                        // timer goes through GetBonusExit; any other exit simply adds one.
                        if (FinalWave())
                        {
                            final_flag = true;                    
                        }
                        else
                        {
                            if (bonus_exit)
                                wave_num = GetBonusExit(wave_num);
                            else
                                wave_num++;
                        }
                        
                        need_to_save = true;
                        state_timer = 0;
                        
                        // Projectiles, enemies, items and UI layers 0 and 1 are cleared, but
                        // players, friendlies and particles carry over into step 3.
                        projectile_manager.DestroyAll();
                        enemy_manager.DestroyAll();
                        item_manager.DestroyAll();
                        
                        ui_manager[1].DestroyAll();
                        ui_manager[0].DestroyAll();
                        
                        if (final_flag)
                            sub_state = 7;
                        else
                            sub_state = 3;
                    }
                
                break;
                
                case 7: // END GAME
                    
                    // Step 7 hands over to the ending for a single frame and records completion by
                    // mode before saving.
                    ScreenFlash(0.6f, 0.6f, 0.5f);
                    next_game_state = GameState.GS_ENDING;
                    sub_state = 0;
                    state_timer = 0;
                    
                    if (new_game_plus)
                    {
                        achievements.AchieveAdd((int)Achievement.GAME_COMPLETE_PLUS);
                    }
                    else
                    {
                        achievements.AchieveAdd((int)Achievement.GAME_COMPLETE);
                    }
                    SaveToDevice();
                    
                    ResetGameplay(true);
                    
                    // bg_sub_state 0 makes the ending's MenuUpdate rebuild the demo, this time on
                    // wave 50 with a level-8 ship.
                    bg_demo = true;
                    bg_sub_state = 0;
                    
                    break;
                    
                
                case 6: // GAME OVER
                    // Game over waits two seconds, then clears the UI and hands over to the death
                    // menu in step 8.
                    if (state_timer >= 2.0f)
                    {
                        ResetUI();
                        
                        ui_manager[1].DestroyAll();
                        ui_manager[0].DestroyAll();
                        
                        center = SCREEN_CENTER;
                
                        pause_state = 0;
                        
                        sub_state = 8;
                    }
                    break;
                case 8: // GAME OVER -- update options
                    DeathMenu();
                break;
            }

            // Every unpaused step, including game over, keeps the whole world updating.
            ResetSoundCounts();
            
            // Gameplay updates
            player_manager.Update();
            friendly_manager.Update();
            enemy_manager.Update();
            projectile_manager.Update();
            item_manager.Update();
            
            BlockerUpdate();
            
            // UI updates
            ui_manager[0].Update(true);
            ui_manager[1].Update(true);
            ui_manager[2].Update(true);

            int i;
            for (i = 0; i < particle_manager.Length; i++)
            {
                particle_manager[i].Update();
            }
            camera.Update();
            
            
            BackgroundUpdate();
        }
        else
        {
            // Same test as SecretWave: the bonus countdown is held while the game is paused, if it
            // exists.
            if (wave_num > 40)
            {
                if (ui_timer > -1)
                    ui_manager[1].ui_element[ui_timer].paused = true;
            }
        
            // Pause menu update
            if (show_shop)
            {
                // The shop and the pause menu share the paused branch.
                ShopMenu();
            }
            else
            {
                PauseMenu();
            }
        }
        
        // CHEAT CODES
        
        if (cheats)
        {
            
        }
        
        
        // Sorting runs even while paused.
        projectile_manager.SortProjectiles();
        enemy_manager.SortEnemies();        
    }
    
    public void ResetWaveCounters()
    {
        // Per-level counters read by WaveDoneAchievements when the level is left.
        no_damage = true;
        level_kills = 0;
    }
    
    public void WaveDoneAchievements()
    {
        // Called only from step 5 for normal waves; the kill count feeds both a maximum and a
        // minimum record.
        achievements.AchieveAdd((int)Achievement.LEVEL_DONE);
        
        if (no_damage)
        {
            achievements.AchieveAdd((int)Achievement.LEVEL_NO_DAMAGE);
        }
        if (ClearedLevel())
        {
            achievements.AchieveAdd((int)Achievement.LEVEL_CLEARED);
        }
        
        achievements.AchieveMax((int)Achievement.LEVEL_KILLS_MAX, level_kills);
        achievements.AchieveMin((int)Achievement.LEVEL_KILLS_MIN, level_kills);
        
        achievements.AchieveVariety((int)Achievement.VARIETY_SHIP_CONFIG, player_config);
        
        if (difficulty == 2)
        {
            // Difficulty 2 records which waves were played on it.
            achievements.AchieveVariety((int)Achievement.VARIETY_VOLCANIC, wave_num);
        }
        
        
    }
    
    public bool ClearedLevel()
    {
        // Cleared means no items and no enemies are left.
        bool cleared = true;
        
        if (!item_manager.Cleared())
            cleared = false;
        
        if (!enemy_manager.Cleared())
            cleared = false;
    
        return cleared;
    }
    
    public bool UpgradeSlotUpdate()
    {
        // Maps the wave to a total point count and returns true only when the total changed. Waves
        // 7 and 8 both give 6, so reaching 8 returns false.
        int old_slots = upgrade_slots_unlocked;
    
        // New Game+ starts at 16 points and reaches 18 by wave 21.
        if (new_game_plus)
        {
            if (wave_num < 11)
            {
                upgrade_slots_unlocked = 16;
            }
            else if (wave_num < 21)
            {
                upgrade_slots_unlocked = 17;
            }
            else if (wave_num < 31)
            {
                upgrade_slots_unlocked = 18;
            }
            else if (wave_num < 41)
            {
                upgrade_slots_unlocked = 18;
            }
    
        }
        else
        {
            // Waves above 40 match no branch, so bonus levels keep the count from the last normal
            // wave.
            if (wave_num < 2)
            {
                upgrade_slots_unlocked = 0;
            }
            else if (wave_num < 3)
            {
                upgrade_slots_unlocked = 1;
            }
            else if (wave_num < 4)
            {
                upgrade_slots_unlocked = 2;
            }
            else if (wave_num < 5)
            {
                upgrade_slots_unlocked = 3;
            }
            else if (wave_num < 6)
            {
                upgrade_slots_unlocked = 4;
            }
            else if (wave_num < 7)
            {
                upgrade_slots_unlocked = 5;
            }
            else if (wave_num < 9)
            {
                upgrade_slots_unlocked = 6;
            }
            else if (wave_num < 11)
            {
                upgrade_slots_unlocked = 7;
            }
            else if (wave_num < 13)
            {
                upgrade_slots_unlocked = 8;
            }
            else if (wave_num < 15)
            {
                upgrade_slots_unlocked = 9;
            }
            else if (wave_num < 18)
            {
                upgrade_slots_unlocked = 10;
            }
            else if (wave_num < 21)
            {
                upgrade_slots_unlocked = 11;
            }
            else if (wave_num < 26)
            {
                upgrade_slots_unlocked = 12;
            }
            else if (wave_num < 31)
            {
                upgrade_slots_unlocked = 13;
            }
            else if (wave_num < 36)
            {
                upgrade_slots_unlocked = 14;
            }
            else if (wave_num < 41)
            {
                upgrade_slots_unlocked = 15;
            }
        }
        
        if (upgrade_slots_unlocked != old_slots)
        {
            return true;
        }
        
        return false;
    }
    
    public void ResetCameraData()
    {
        // The center is reset first so that, with no live player, the focus is the arena center
        // rather than the last level's point.
        player_manager.ResetCenter();
        
        camera.focus = player_manager.GetCenter();
    }
    
    public int GetBonusExit(int wave)
    {
        // Normal waves with a bonus entrance go to 41 to 48, and each bonus wave returns to the
        // wave after its entrance: 3 leads to 41 and 41 back to 4, 27 leads to 46 and 46 back to
        // 28. Any other wave just adds one.
        switch (wave)
        {
            case 27: return 46;
            case 34: return 47;
            case 37: return 48;
            
            case 41: return 4;
            case 42: return 10;
            case 43: return 14;
            case 44: return 18;
            case 45: return 23;
            case 46: return 28;
            case 47: return 35;
            case 48: return 38;
            
            case 3: return 41;
            case 9: return 42;
            case 13: return 43;
            case 17: return 44;
            case 22: return 45;
        }
        
        return wave + 1;
    }
    
    public bool ZoomedOut()
    {
        // Bosses and both demo levels use the zoomed-out camera.
        if (BossWave() || wave_num == 49 || wave_num == 50)
        {
            return true;
        }
        
        return false;
    }
    
    public bool BossWave()
    {
        if (wave_num == 10 || wave_num == 20 || wave_num == 30 || wave_num == 40)
        {
            return true;
        }
        
        return false;
    }

    public bool DogfightWave()
    {
        // Every New Game+ wave qualifies; otherwise waves 31 to 40 and 47 and above do, so 46 does
        // not and 47 does.
        if (new_game_plus || (wave_num > 30 && (wave_num < 41 || wave_num > 46)))
        {
            return true;
        }
        
        return false;
    }
    
    public bool FinalWave()
    {
        if (wave_num == 40)
        {
            return true;
        }
        
        return false;
    }
    
    public bool SecretWave()
    {
        // Also true for the demo waves 49 and 50.
        if (wave_num > 40)
        {
            return true;
        }
        
        return false;
    }

    
    // OTHER FAVORITE THINGS --------------------------------
    
    public void BlockerUpdate()
    {
        // Laser blockers get a MaybeDie check every frame; other blocker types are left alone.
        int i;
        
        for (i = 0; i < BlockerManager.MAX_BLOCKERS; i++)
        {
            if (blocker_manager.blocker[i].alive)
            {
                if (blocker_manager.blocker[i].type == BlockerType.LASER_BOX ||
                        blocker_manager.blocker[i].type == BlockerType.LASER_CIRCLE)
                {
                    blocker_manager.blocker[i].MaybeDie();
                }
            }
        }
    }

}
}
