/*
 * Runs a single on-screen interface element whose behaviour depends entirely on its UIElementType:
 * player rings and stat panels, menus, shop panels, hints, timers, credits and pop-up messages all
 * use this one class. An owner calls Create with a position, type, sort order and up to three
 * strings. Create runs Initialize, which resets the fade and animation state and clears the player
 * reference, so a player must be assigned before PostInitialize places the player-dependent types.
 * Each frame, Update advances the fade and the per-type counters, and Draw switches on type to a
 * routine that reads those counters together with shared RGame state such as menu selection, shop
 * state and player data. An element that fades out with fade_die set is then marked dead, and its
 * owning UI manager's element count is updated.
 */
using System;
using UnityEngine;

namespace Ralvelia
{
    /// <summary>
    /// Holds all the state for one element in public fields that outside code reads and writes
    /// directly. The generic fields anim_state3 and anim_state4 mean different things per type:
    /// decaying flash levels for menus and HUD, start delays for credits and achievement pop-ups,
    /// and the fill fraction for the boss bar, as the Update and Draw cases show.
    /// </summary>
    public class UIElement
    {
        //**********
        // Constructor
        //**********

        private RGame game;
        /// <summary>
        /// Create fills these from its arguments. type is the switch key for Initialize,
        /// PostInitialize, Update and Draw, so every per-type behaviour follows from it.
        /// </summary>
        public int element_num;
        public UIElementType type;
        public int sort;

        /// <summary>
        /// Stores the shared game reference and leaves the element not alive. It only becomes alive
        /// when Create runs Initialize.
        /// </summary>
        public UIElement( RGame g )
        {
            game = g;

            alive = false;
        }

        //**********
        // Variables
        //**********

        public const float CONTROL_SPACING      = 40f;
        /// <summary>
        /// CONTROL_SPACING is the usual vertical gap between rows in the controls menus, and 60 is
        /// used between groups. CONTROL_BACKDROP scales the wide bar drawn behind those menus and
        /// the shop. UPGRADE_OFFSET is the horizontal spacing between upgrade icons. LARGE_STRING
        /// and SMALL_STRING are base text sizes that the string helpers multiply by their scale
        /// argument.
        /// </summary>
        public const float CONTROL_BACKDROP     = 1.5f;
        public const float UPGRADE_OFFSET       = 42f;
        public const float LARGE_STRING         = 24f;
        public const float SMALL_STRING         = 12f;
        /// <summary>
        /// Equals 2π/120, about 0.0524 radians or 3 degrees, so a full circle is drawn as 120
        /// sprites. It is static, so changing it changes the arc resolution for every element at
        /// once.
        /// </summary>
        public static float segment_angle       = 2f * Mathf.PI / 120f;        // Defines the smoothness of an arc

        // General
        public bool alive;
        public bool menu;
        /// <summary>
        /// Set by Create and kept fixed for most types. PLAYER_RING overwrites it with the player's
        /// position on every draw, and CREDIT types move it in y each frame as they scroll.
        /// </summary>
        public Vector2 position;
        public float rotation;
        /// <summary>
        /// A fade factor from 0 to 1. Every draw routine multiplies it into its colour alphas,
        /// which are written on a 0 to 255 scale, so the whole element fades as one.
        /// </summary>
        public float alpha;
        public Player player;
        public int owner;
        /// <summary>
        /// fade_in moves alpha toward 1. fade_die, set together with clearing fade_in, removes the
        /// element once alpha has reached 0. done_fading is only reset by Initialize.
        /// </summary>
        public bool fade_in;
        public bool fade_die;
        public bool done_fading;
        /// <summary>
        /// The change in alpha per unit of RGame.FRAMETIME_ACTUAL. Initialize sets 2, or 4 for
        /// BOSS_HEALTH.
        /// </summary>
        public float fade_speed;
        /// <summary>
        /// For most types this is a phase angle kept in the range 0 to 2π. BONUS_TIMER instead uses
        /// it as the remaining time counting down.
        /// </summary>
        public float anim_state;
        /// <summary>
        /// The value derived from anim_state each frame: a pulse from 0 to 1 for most types, or the
        /// fractional part of the countdown for BONUS_TIMER.
        /// </summary>
        public float anim_state2;
        public float anim_state3;
        public float anim_state4;
        public string display_string;
        public string display_string2;
        public string display_string3;
        public bool unlocked;

        // Specifics
        public float death_timer;
        /// <summary>
        /// Five flash levels used by PLAYER_STATS. Each one decays by 1.5 per unit of
        /// FRAMETIME_ACTUAL down to 0. DrawPlayerStats reads entries 2, 3 and 4 for the key, bomb
        /// and drone slots.
        /// </summary>
        public float[] highlight                = new float[5];
        /// <summary>
        /// The y offsets of the level-1 and level-2 pip sprites drawn with each upgrade icon in the
        /// shop. They are also where TestMouseInSprite checks for the mouse.
        /// </summary>
        public float PU_OFFSET1                 = 58f;
        public float PU_OFFSET2                 = 92f;
        public bool flash;
        /// <summary>
        /// OFFSET is the base spacing of the in-game stat panel. Each X/Y pair gives the corner
        /// offsets for PlayerBase, PlayerShopBase and PlayerControlBase in turn.
        /// </summary>
        public float OFFSET                     = 40f;
        public float X_OFFSET                   = 100f;
        public float Y_OFFSET                   = 90f;
        public float X_OFFSET2                  = 320f;
        public float Y_OFFSET2                  = 200f;
        public float X_OFFSET3                  = 200f;
        public float Y_OFFSET3                  = 80f;

        // Transient values
        public bool paused;
        /// <summary>
        /// Copied from player.player_num in PostInitialize for SHOP_PLAYER. DrawShopPlayer uses it
        /// to pick which player's shop state to draw.
        /// </summary>
        public int player_num;
        public int tex_index;

        //**********
        // Initialization
        //**********

        public void Create( Vector2 pos, int e_num, int sort_order, UIElementType ut, int owner_index, string s1 )
        {
            // Each string overload runs the base Create first because that call blanks all three
            // display strings. Assigning the strings before it would lose them.
            Create( pos, e_num, sort_order, ut, owner_index );

            display_string = s1;
        }
        public void Create( Vector2 pos, int e_num, int sort_order, UIElementType ut, int owner_index, string s1, string s2 )
        {
            Create( pos, e_num, sort_order, ut, owner_index );

            display_string = s1;
            display_string2 = s2;
        }
        public void Create( Vector2 pos, int e_num, int sort_order, UIElementType ut, int owner_index, string s1, string s2, string s3 )
        {
            Create( pos, e_num, sort_order, ut, owner_index );

            display_string = s1;
            display_string2 = s2;
            display_string3 = s3;
        }
        /// <summary>
        /// type is assigned before Initialize runs because Initialize switches on it to choose the
        /// BOSS_HEALTH fade speed. Calling Create on an element that is already in use fully resets
        /// it.
        /// </summary>
        public void Create( Vector2 pos, int e_num, int sort_order, UIElementType ut, int owner_index )
        {
            position = pos;
            type = ut;
            element_num = e_num;
            sort = sort_order;

            display_string = string.Empty;
            display_string2 = string.Empty;
            display_string3 = string.Empty;

            owner = owner_index;

            Initialize();
        }
        /// <summary>
        /// Returns the element to a freshly alive state that fades in from alpha 0. It can be
        /// called again to restart an element without changing its position, type or strings.
        /// </summary>
        public void Initialize()
        {
            alive = true;
            menu = false;
            unlocked = true;
            // Starting from 0 with fade_in set, an element at fade_speed 2 reaches full alpha
            // after 0.5 units of accumulated FRAMETIME_ACTUAL.
            alpha = 0f;
            fade_in = true;
            fade_die = false;
            done_fading = false;
            flash = false;

            // Only BONUS_TIMER reads paused. Its countdown does not advance until some other code
            // clears this flag.
            paused = true;

            fade_speed = 2f;
            anim_state = 0f;
            anim_state2 = 0f;
            anim_state3 = 0f;
            anim_state4 = 0f;
            rotation = 0f;
            // PLAYER_RING, PLAYER_STATS and SHOP_PLAYER dereference player in PostInitialize,
            // Update or Draw, so the owner must assign it after Create and before those calls.
            player = null; 

            // -1 means no automatic removal. The text types test for a value greater than -1, and
            // ACHIEVEMENT_ADD tests for a value greater than 0.
            death_timer = -1f;

            switch( type )
            {
                // Doubling the speed makes the boss bar appear or vanish in 0.25 units of
                // FRAMETIME_ACTUAL instead of 0.5.
                case UIElementType.BOSS_HEALTH:           fade_speed = 4f;    break;
            }
        }

        //**********
        // Post-initialization
        //**********

        public void PostInitialize()
        {
            // Places the types whose position depends on the player or on screen layout, and so
            // needs data that Create does not receive. All other types keep the position given to
            // Create.
            switch( type )
            {
                case UIElementType.PLAYER_DONE:

                    // With game_manager.ratio 1, x ends 300 left of the screen centre and y ends
                    // 350 below the centre value. A wider ratio pushes the text further left in
                    // proportion.
                    position = RGame.SCREEN_CENTER - Vector2.up * 350f - Vector2.right * ( 300f * game.game_manager.ratio );

                    break;

                case UIElementType.SHOP_PLAYER:

                    player_num = player.player_num;

                    // With a single player the shop panel sits at the centre, 90 lower in y.
                    // Otherwise PlayerShopBase places it in the screen corner for the player's
                    // quad, 0 to 3.
                    if( game.player_manager.num_players == 1 )
                    {
                        position = RGame.SCREEN_CENTER - Vector2.up * 90f;
                    }
                    else
                    {
                        position = PlayerShopBase( player.quad );
                    }

                    break;

            }
        }

        //**********
        // Update
        //**********

        public void Update()
        {
            // Lifetime Management
            if( fade_in )
            {
                // The fade steps form an else-if chain. Fading in is clamped with Min, so alpha
                // 0.95 plus a step of 0.1 becomes 1. Fading out runs only when fade_in is false.
                // Death is checked only once alpha is already 0, so it happens on the frame after
                // alpha reaches 0, not on the same frame.
                if( alpha < 1f )
                {
                    alpha = Mathf.Min( 1f, alpha + fade_speed * RGame.FRAMETIME_ACTUAL );
                }
            }
            else if( alpha > 0f )
            {
                // Fade-out mirrors fade-in and clamps at 0, which the death branch below needs in
                // order to fire.
                alpha = Mathf.Max( 0f, alpha - fade_speed * RGame.FRAMETIME_ACTUAL );

                if( type == UIElementType.PLAYER_RING )
                {
                    // The ring passes its falling alpha to the player, so the player fades out
                    // with its ring. Fading in does not do this.
                    player.alpha = alpha;
                }
            }
            else if( fade_die && alive )
            {
                // The alive check makes the teardown run once even if Update is called again. The
                // count on the owner's manager (game.ui_manager[owner]) drops by one. When that
                // manager's next_element is -1, FindNextElement is asked to refresh it.
                alive = false;
                game.ui_manager[ owner ].num_elements--;
                if( game.ui_manager[ owner ].next_element == -1 )
                {
                    game.ui_manager[ owner ].FindNextElement();
                }
            }

            // The per-type animation runs every frame, including the frame on which the element
            // dies above, and whether or not the element is alive.
            switch( type )
            {
                case UIElementType.PLAYER_RING:

                    // The phase is wrapped with % 2π so it stays small. At 0.1 per FRAMETIME_RATIO
                    // unit one pulse cycle takes about 63 ratio units; at 0.05 it takes about 126.
                    anim_state = ( anim_state + 0.1f * RGame.FRAMETIME_RATIO ) % ( 2f * Mathf.PI );
                    // Maps sin into a pulse from 0 to 1. Draw routines usually scale it by 0.4 to
                    // blend between C_ui_fg2 and C_ff2.
                    anim_state2 = 0.5f + Mathf.Sin( anim_state ) * 0.5f;

                    break;

                case UIElementType.PLAYER_STATS:

                    anim_state = ( anim_state + 0.05f * RGame.FRAMETIME_RATIO ) % ( 2f * Mathf.PI );
                    anim_state2 = 0.5f + Mathf.Sin( anim_state ) * 0.5f;

                    // Each stat highlight that outside code sets to 1 fades back to 0 after about
                    // 0.67 units of FRAMETIME_ACTUAL.
                    for( int i = 0; i < 5; i++ )
                    {
                        highlight[ i ] = Mathf.Max( 0f, highlight[ i ] - RGame.FRAMETIME_ACTUAL * 1.5f );
                    }

                    // These decay three times as fast as the phase advances: a flash of 1 is gone
                    // after about 0.33 units. anim_state4 also switches DrawPlayerStats's convert
                    // hint on while it is above 0.
                    anim_state3 = Mathf.Max( 0f, anim_state3 - RGame.FRAMETIME_ACTUAL * 3f );
                    anim_state4 = Mathf.Max( 0f, anim_state4 - RGame.FRAMETIME_ACTUAL * 3f );
 
                    break;

                case UIElementType.PLAYER_DONE:

                    anim_state = ( anim_state + 0.05f * RGame.FRAMETIME_RATIO ) % ( 2f * Mathf.PI );
                    anim_state2 = 0.5f + Mathf.Sin( anim_state ) * 0.5f;
 
                    break;

                case UIElementType.BOSS_HEALTH:

                    // Same pulse as the other types, but at twice the speed used for text, so the
                    // boss bar throbs faster.
                    anim_state = ( anim_state + 0.1f * RGame.FRAMETIME_RATIO ) % ( 2f * Mathf.PI );
                    anim_state2 = 0.5f + Mathf.Sin( anim_state ) * 0.5f;
 
                    break;

                case UIElementType.JUST_TEXT:

                    anim_state = ( anim_state + 0.05f * RGame.FRAMETIME_RATIO ) % ( 2f * Mathf.PI );
                    anim_state2 = 0.5f + Mathf.Sin( anim_state ) * 0.5f;

                    anim_state3 = Mathf.Max( 0f, anim_state3 - RGame.FRAMETIME_ACTUAL * 3f );
                    anim_state4 = Mathf.Max( 0f, anim_state4 - RGame.FRAMETIME_ACTUAL * 3f );

                    // The timer counts down and is clamped at 0. Once it is 0 the test stays true,
                    // so FadeAndDie runs on every later frame, which only sets the same two flags
                    // again. For example, a timer of 2 starts the fade-out after 2 units of
                    // FRAMETIME_ACTUAL.
                    if( death_timer > -1f )
                    {
                        death_timer = Mathf.Max( 0f, death_timer - RGame.FRAMETIME_ACTUAL );
                        if( death_timer == 0f )
                        {
                            FadeAndDie();
                        }
                    }
                    
                    break;
                
                case UIElementType.ACHIEVEMENT_ADD:

                    // anim_state3 works as a start delay. alpha is forced to 0 after the fade
                    // step, so the pop-up stays hidden and fades in from 0 once the delay has run
                    // out.
                    if( anim_state3 > 0f )
                    {
                        alpha = 0f;
                        anim_state3 = Mathf.Max( 0f, anim_state3 - RGame.FRAMETIME_ACTUAL );
                    }
                    else
                    {
                        // The flash flag makes the menu_select cue play once, on the first frame
                        // that alpha passes 0.5, and then it is cleared.
                        if( flash && alpha > 0.5f )
                        {
                            flash = false;
                           game.audio.PlayCue( (int)GlobalGame.Cue.menu_select );
                        }

                        anim_state = ( anim_state + 0.08f * RGame.FRAMETIME_RATIO ) % ( 2f * Mathf.PI );
                        anim_state2 = 0.5f + 0.5f * Mathf.Sin( anim_state );

                        // Unlike the text types this checks for a value greater than 0, so both 0
                        // and the -1 default mean no timeout. The timer only runs after the delay
                        // has ended.
                        if( death_timer > 0f )
                        {
                            death_timer = Mathf.Max( 0f, death_timer - RGame.FRAMETIME_ACTUAL );

                            if( death_timer <= 0f )
                            {
                                FadeAndDie();
                            }
                        }
                    }

                    break;

                // These plain text types share the standard pulse and the optional death timer.
                // They differ only in their Draw routines.
                case UIElementType.BASIC_TEXT:
                case UIElementType.MEDIUM_TEXT:
                case UIElementType.HINT:
                case UIElementType.SHOP_HELP:
                case UIElementType.UNLOCK_MESSAGE:
                case UIElementType.BUTTON_MESSAGE:
                case UIElementType.ENDING:

                    anim_state = ( anim_state + 0.05f * RGame.FRAMETIME_RATIO ) % ( 2f * Mathf.PI );
                    anim_state2 = 0.5f + Mathf.Sin( anim_state ) * 0.5f;

                    if( death_timer > -1f )
                    {
                        death_timer = Mathf.Max( 0f, death_timer - RGame.FRAMETIME_ACTUAL );
                        if( death_timer == 0f )
                        {
                            FadeAndDie();
                        }
                    }
                    
                    break;

                case UIElementType.BONUS_TIMER:

                    // While unpaused, the countdown falls with no lower bound. anim_state2 takes
                    // the fractional part: 3.4 gives 0.4, and -0.3 gives -0.3 because the int cast
                    // truncates toward zero.
                    if( !paused )
                    {
                        anim_state = anim_state - RGame.FRAMETIME_ACTUAL;
                        anim_state2 = anim_state - (int)anim_state;
                    }
                    break;
                
                case UIElementType.GOLD_COUNT:

                    anim_state = ( anim_state + 0.05f * RGame.FRAMETIME_RATIO ) % ( 2f * Mathf.PI );
                    anim_state2 = 0.5f + Mathf.Sin( anim_state ) * 0.5f;

                    // The two gold flashes decay at different rates, so a flash of 1 in
                    // anim_state3 lasts 0.5 units and in anim_state4 lasts 1 unit. DrawGoldCount
                    // blends with their average.
                    anim_state3 = Mathf.Max( 0f, anim_state3 - RGame.FRAMETIME_ACTUAL * 2f );
                    anim_state4 = Mathf.Max( 0f, anim_state4 - RGame.FRAMETIME_ACTUAL * 1f );
 
                    break;

                case UIElementType.SHOP_BACKDROP:

                    anim_state = ( anim_state + 0.05f * RGame.FRAMETIME_RATIO ) % ( 2f * Mathf.PI );
                    anim_state2 = 0.5f + Mathf.Sin( anim_state ) * 0.5f;

                    // Only anim_state4 is decayed here. DrawShopBackdrop uses it to flash the gold
                    // total.
                    anim_state4 = Mathf.Max( 0f, anim_state4 - RGame.FRAMETIME_ACTUAL * 1f );
  
                    break;

                case UIElementType.SHOP_PLAYER:

                    anim_state = ( anim_state + 0.05f * RGame.FRAMETIME_RATIO ) % ( 2f * Mathf.PI );
                    anim_state2 = 0.5f + Mathf.Sin( anim_state ) * 0.5f;

                    anim_state3 = Mathf.Max( 0f, anim_state3 - RGame.FRAMETIME_ACTUAL * 3f );
                    anim_state4 = Mathf.Max( 0f, anim_state4 - RGame.FRAMETIME_ACTUAL * 2f );
 
                    break;

                case UIElementType.MAIN_MENU:
                case UIElementType.CONTROL_MENU:
                case UIElementType.PAUSE_MENU:
                case UIElementType.CONTROLS_MOUSEKB_MENU:
                case UIElementType.CONTROLS_GAMEPAD_MENU:
                case UIElementType.DIED_MENU:
                case UIElementType.ACHIEVEMENT_MENU:

                    // All full-screen menus share this decay. DrawControlsFrame, DrawMainMenu,
                    // DrawPauseMenu and DrawDiedMenu use anim_state3 to tint the frame border
                    // toward C_friendly3.
                    anim_state = ( anim_state + 0.05f * RGame.FRAMETIME_RATIO ) % ( 2f * Mathf.PI );
                    anim_state2 = 0.5f + Mathf.Sin( anim_state ) * 0.5f;

                    anim_state3 = Mathf.Max( 0f, anim_state3 - RGame.FRAMETIME_ACTUAL * 3f );
                    anim_state4 = Mathf.Max( 0f, anim_state4 - RGame.FRAMETIME_ACTUAL * 3f );

                    break;

                case UIElementType.CREDIT:
                case UIElementType.CREDIT_TITLE:

                    anim_state = ( anim_state + 0.05f * RGame.FRAMETIME_RATIO ) % ( 2f * Mathf.PI );
                    anim_state2 = 0.5f + Mathf.Sin( anim_state ) * 0.5f;
                    // anim_state4 is a start delay. While it is above 0, alpha is held at 0 after
                    // the fade step and the credit does not move, so every credit line can be
                    // created up front and revealed in turn.
                    anim_state4 = Mathf.Max( 0f, anim_state4 - RGame.FRAMETIME_ACTUAL );

                    if( anim_state4 <= 0f )
                    {
                        // After the delay the line scrolls at 0.75 per FRAMETIME_RATIO unit,
                        // decreasing y, while its optional death timer runs as for the text types.
                        position.y -= 0.75f * RGame.FRAMETIME_RATIO;
                    }
                    else
                    {
                        alpha = 0f;
                    }

                    if( death_timer > -1f )
                    {
                        death_timer = Mathf.Max( 0f, death_timer - RGame.FRAMETIME_ACTUAL );
                        if( death_timer == 0f )
                        {
                            FadeAndDie();
                        }
                    }
                    
                    break;
            }
        }
        /// <summary>
        /// Only sets the flags. Alpha then falls in Update, and the element is marked dead on the
        /// frame after alpha reaches 0, so calling this several times has no further effect.
        /// </summary>
        public void FadeAndDie()
        {
            fade_die = true;
            fade_in = false;
        }

        //**********
        // Draw
        //**********

        public void Draw()
        {
            // Dispatches on type. The player HUD types are skipped while game.bg_demo is set.
            // PLAYER_DONE reuses the medium text style, and BUTTON_MESSAGE always shows the prompt
            // for button action 2. Types with no case draw nothing.
            switch( type )
            {
                case UIElementType.PLAYER_RING:

                    if( !game.bg_demo )
                    {
                        DrawPlayerRing();
                    }

                    break;

                case UIElementType.PLAYER_STATS:

                    if( !game.bg_demo )
                    {
                        DrawPlayerStats();
                    }

                    break;

                case UIElementType.PLAYER_DONE:

                    DrawMediumText();

                    break;

                case UIElementType.BASIC_TEXT:

                    DrawBasicText();

                    break;
                
                case UIElementType.MEDIUM_TEXT:

                    DrawMediumText();

                    break;

                case UIElementType.HINT:

                    DrawHint();

                    break;

                case UIElementType.GOLD_COUNT:

                    DrawGoldCount();

                    break;

                case UIElementType.BONUS_TIMER:

                    DrawBonusTimer();

                    break;

                case UIElementType.SHOP_BACKDROP:

                    DrawShopBackdrop();

                    break;

                case UIElementType.SHOP_PLAYER:

                    DrawShopPlayer();

                    break;

                case UIElementType.UNLOCK_MESSAGE:

                    DrawUnlockMessage();

                    break;

                case UIElementType.BUTTON_MESSAGE:

                    DrawButtonMessageTransform( position, display_string, 2 );

                    break;

                case UIElementType.SHOP_HELP:

                    DrawShopHelp();

                    break;

                case UIElementType.MAIN_MENU:

                    DrawMainMenu();

                    break;

                case UIElementType.CONTROL_MENU:

                    DrawControlMenu();

                    break;
            
                case UIElementType.PAUSE_MENU:

                    DrawPauseMenu();

                    break; 

                case UIElementType.DIED_MENU:

                    DrawDiedMenu();

                    break;

                case UIElementType.JUST_TEXT:

                    DrawJustText();

                    break;

                case UIElementType.ENDING:

                    DrawEnding();

                    break;

                case UIElementType.CREDIT:

                    DrawCredit();

                    break;

                case UIElementType.ACHIEVEMENT_ADD:

                    DrawAchievementAdd();

                    break;

                case UIElementType.CREDIT_TITLE:

                    DrawCreditTitle();

                    break;

                case UIElementType.BOSS_HEALTH:

                    DrawBossHealth();

                    break;

                case UIElementType.CONTROLS_MOUSEKB_MENU:

                    DrawControlsMouseKBMenu();

                    break;

                case UIElementType.CONTROLS_GAMEPAD_MENU:

                    DrawControlsGamepadMenu();

                    break;

                case UIElementType.ACHIEVEMENT_MENU:

                    DrawAchievementsMenu();

                    break;

            }
        }
        /// <summary>
        /// Lays out the achievement screen from 315 above the centre downward: two summary lines,
        /// then one 30-unit row per Achievement up to COUNT, then DONE. DONE is given selection
        /// index 0, matching it against game.menu_selection.
        /// </summary>
        public void DrawAchievementsMenu()
        {
            DrawControlsFrame( position, "ACHIEVEMENTS" );

            Vector2 pos = position - Vector2.up * 315f;
            Color c = game.C_ui_fg1;

            int num = game.achievements.GetAchievementCount();

            // Both totals scale with the number of achievements. For example, 4 achievements with
            // a new_game_gold of 50 gives 200 before ConvertToScore formats it.
            string score = game.ConvertToScore( num * game.new_game_gold ) + "/" + game.ConvertToScore( num * game.new_game_plus_gold );

            DrawStringSmall( "EVERY ACHIEVEMENT GIVES STARTING GOLD", pos, 1f, StringOffset.CENTER, c, 255f );

            pos.y += 25f;

            DrawStringSmall( "CURRENT: " + score + " (NEW GAME/NEW GAME+)", pos, 1f, StringOffset.CENTER, c, 255f );

            pos.y += 30f;

            c = game.C_ui_bg2;

            for ( int i = 0; i < (int)Achievement.COUNT; i++ )
            {
                // A background strip behind every even-numbered row gives alternating stripes.
                if( i % 2 == 0 )
                {
                    game.DrawSpriteUI( pos, 5.5f, 0.22f, c, 120f * alpha, 51 );
                }

                DrawAchievementStat( pos, i );
                
                pos.y += 30f;
            }

            pos.y += 10f;

            SelectAndDrawSmallMessageHighlightFade( "DONE", pos, 0, false );
        }
        /// <summary>
        /// Completed achievements pulse between 40% and 80% of the way toward C_ff2. Others use
        /// plain C_ui_fg2. The name is left-aligned at -340 and the value right-aligned at +340,
        /// with text moved 3 in y like the other small text.
        /// </summary>
        public void DrawAchievementStat( Vector2 pos, int ach_id )
        {
            Color c1, c2;

            if ( game.achievements.achieve_complete[ ach_id ] )
            {
                c1 = c2 = Color.Lerp( game.C_ui_fg2, game.C_ff2, 0.4f + anim_state2 * 0.4f );
            }
            else
            {
                c1 = c2 = game.C_ui_fg2;
            }

            pos.y += 3f;

            DrawStringSmall( game.achievements.achieve_names[ ach_id ], pos - Vector2.right * 340f, 1f, StringOffset.LEFT, c1, 255f );

            // A stored value of -1 or less is shown as "-". Any other value is formatted with
            // ConvertToScore2.
            if( game.achievements.achieve_value[ ach_id ] > -1L )
            {
                DrawStringSmall( game.ConvertToScore2( game.achievements.achieve_value[ ach_id ] ), pos + Vector2.right * 340f, 1f, StringOffset.RIGHT, c2, 255f );
            }
            else
            {
                DrawStringSmall( "-", pos + Vector2.right * 340f, 1f, StringOffset.RIGHT, c2, 255f );
            }
        }
        /// <summary>
        /// Draws the "ACHIEVEMENT" tag 55 above the pop-up, then two rotated sprites layered at
        /// alpha 224, then the achievement's name. The name pulses between 40% and 80% toward
        /// C_ff2.
        /// </summary>
        public void DrawAchievementAdd()
        {
            DrawSmallMessageHighlight( "ACHIEVEMENT", position - Vector2.up * 55f );

            Color c = game.C_ui_bg1;
            c.a = alpha * 224f;
            game.DrawSpriteRotated( position, Vector2.one * 1f, 0.5f * Mathf.PI, c, 6 );
            c = game.C_ui_fg2;
            c.a = alpha * 224f;
            game.DrawSpriteRotated( position, Vector2.one * 1f, 0.5f * Mathf.PI, c, 7 );

            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, 0.4f + anim_state2 * 0.4f );
            DrawStringSmall( display_string, position + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );
        }
        /// <summary>
        /// Each row's selection index, 0 to 14, follows the draw order, so input code that moves
        /// game.menu_selection must use the same numbers. Rows are CONTROL_SPACING apart within a
        /// group and 60 apart between groups.
        /// </summary>
        public void DrawControlsMouseKBMenu()
        {
            DrawControlsFrame( position, "MOUSE+KB CONTROLS" );

            Vector2 pos = position - Vector2.up * 290f;

            DrawControlOption( pos, "KB: ALT SELECT", game.input.GetKeyboardButtonName( (int)ButtonAction.JOIN ), 0 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "KB: SHIELD", game.input.GetKeyboardButtonName( (int)ButtonAction.SHIELD ), 1 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "KB: BOMB", game.input.GetKeyboardButtonName( (int)ButtonAction.BOMB ), 2 );

            pos.y += 60f;

            DrawControlOption( pos, "KB: FIRE UP", game.input.GetKeyboardButtonName( (int)ButtonAction.FIRE_UP ), 3 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "KB: FIRE DOWN", game.input.GetKeyboardButtonName( (int)ButtonAction.FIRE_DOWN ), 4 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "KB: FIRE LEFT", game.input.GetKeyboardButtonName( (int)ButtonAction.FIRE_LEFT ), 5 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "KB: FIRE RIGHT", game.input.GetKeyboardButtonName( (int)ButtonAction.FIRE_RIGHT ), 6 );

            pos.y += 60f;

            DrawControlOption( pos, "KB: MOVE UP", game.input.GetKeyboardButtonName( (int)ButtonAction.MOVE_UP ), 7 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "KB: MOVE DOWN", game.input.GetKeyboardButtonName( (int)ButtonAction.MOVE_DOWN ), 8 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "KB: MOVE LEFT", game.input.GetKeyboardButtonName( (int)ButtonAction.MOVE_LEFT ), 9 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "KB: MOVE RIGHT", game.input.GetKeyboardButtonName( (int)ButtonAction.MOVE_RIGHT ), 10 );

            pos.y += 60f;

            DrawControlOption( pos, "MOUSE: FIRE", game.input.GetMouseButtonName( (int)ButtonAction.FIRE ), 11 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "MOUSE: SHIELD", game.input.GetMouseButtonName( (int)ButtonAction.SHIELD ), 12 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "MOUSE: BOMB", game.input.GetMouseButtonName( (int)ButtonAction.BOMB ), 13 );

            pos.y += 60f;

            SelectAndDrawSmallMessageHighlightFade( "DONE", pos, 14, false );

            // The capture overlay is drawn last so that it covers the rows. In sub_state 2 the
            // prompt says "button" when the selected row is one of the mouse rows, index 11 and
            // above, and "key" otherwise. sub_state 3 shows the conflict message. Higher sub_state
            // values draw the panel with no text.
            if( game.sub_state > 1 )
            {
                Color b = game.C_ui_bg1;
                b.a = alpha * 192f;
                game.DrawSpriteBarHorizontal( position, CONTROL_BACKDROP, CONTROL_BACKDROP, 20f, b, 6 );

                b = game.C_ui_bg2;
                b.a = alpha * 192f;
                game.DrawSpriteRotated( position, Vector2.one * 1.25f, 0.5f * Mathf.PI, b, 6 );

                b = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                switch( game.sub_state )
                {
                    case 2: DrawStringLarge( game.menu_selection >= 11 ? "PRESS NEW BUTTON" : "PRESS NEW KEY", position + Vector2.up * 6f, 1f, StringOffset.CENTER, b, 255f ); break;
                    case 3: DrawStringLarge( "CONFLICT DETECTED", position + Vector2.up * 6f, 1f, StringOffset.CENTER, b, 255f ); break;
                }
            }
        }
        /// <summary>
        /// The label colour switches to C_ui_fg2 when this row is selected. The alpha set here is
        /// replaced by DrawStringSmall. The binding box at +190 is drawn and mouse-tested with the
        /// same index, so hovering it targets this row.
        /// </summary>
        public void DrawControlOption( Vector2 pos, string label, string button, int selection )
        {
            Color c = game.menu_selection != selection ? game.C_ui_fg1 : game.C_ui_fg2;
            c.a = alpha * 255f;
            DrawStringSmall( label, pos - Vector2.right * 330f + Vector2.up * 3f, 1f, StringOffset.LEFT, c, 255f );

            SelectAndDrawSmallMessageHighlightFade( button, pos + Vector2.right * 190f, selection, false );
        }
        /// <summary>
        /// Uses indices 0 to 11: six button bindings, the name-style toggle at 6, four axis
        /// bindings at 7 to 10, and DONE at 11. Extra gaps separate the groups.
        /// </summary>
        public void DrawControlsGamepadMenu()
        {
            DrawControlsFrame( position, "GAMEPAD CONTROLS" );

            Vector2 pos = position - Vector2.up * 290f;

            DrawControlOption( pos, "MENU: SELECT", game.input.GetGamepadButtonName( 0 ), 0 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "MENU: BACK", game.input.GetGamepadButtonName( 1 ), 1 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "GAME: USE", game.input.GetGamepadButtonName( 2 ), 2 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "GAME: SHIELD", game.input.GetGamepadButtonName( 3 ), 3 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "GAME: BOMB", game.input.GetGamepadButtonName( 4 ), 4 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "GAME: PAUSE", game.input.GetGamepadButtonName( 5 ), 5 );

            pos.y += 60f;

            DrawControlOption( pos, "SHOW 360 NAMES", !game.input.show_360_names ? "OFF" : "ON", 6 );

            pos.y += 60f;

            DrawControlOption( pos, "MOVE: X-AXIS", game.input.GetGamepadAxisName( 0 ), 7 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "MOVE: Y-AXIS", game.input.GetGamepadAxisName( 1 ), 8 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "FIRE: X-AXIS", game.input.GetGamepadAxisName( 2 ), 9 );

            pos.y += CONTROL_SPACING;

            DrawControlOption( pos, "FIRE: Y-AXIS", game.input.GetGamepadAxisName( 3 ), 10 );

            pos.y += CONTROL_SPACING;

            // The invert hint names whatever is bound to gamepad button slot 3, the same slot
            // shown on the GAME: SHIELD row.
            DrawStringSmall( "PRESS [" + game.input.GetGamepadButtonName( 3 ) + "] TO INVERT CURRENT AXIS", pos + Vector2.up * 3f, 0.9f, StringOffset.CENTER, game.C_ui_bg2, 255f );

            pos.y += 80f;

            // The two stick previews draw a ring scaled by joy_stick_scl / 52 at ±150 in x, plus a
            // dot moved by the live axis reading.
            float joy_stick_scl = 45f;
            float joy_stick_pos = 150f;

            DrawStringSmall( "MOVE", pos - Vector2.right * (joy_stick_pos + 1f) + Vector2.up * 2f, 0.9f, StringOffset.CENTER, game.C_ui_bg2, 255f );
            game.DrawSpriteUI( pos - Vector2.right * joy_stick_pos, joy_stick_scl / 52f, joy_stick_scl / 52f, game.C_ui_bg2, alpha * 255f, 10 );
            // The dot's offset is the axis value times 45 times the configured direction, so
            // inverting an axis also mirrors the preview. For example, an x reading of 0.5 with
            // direction -1 moves the dot 22.5 to the left.
            Vector2 overlay = Vector2.right * ( joy_stick_scl * Input.GetAxis( game.input.left_x_axis ) * game.input.left_x_dir ) + Vector2.up * ( joy_stick_scl * Input.GetAxis( game.input.left_y_axis ) * game.input.left_y_dir );
            Color c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            game.DrawSpriteUI( pos - Vector2.right * joy_stick_pos + overlay, 0.25f, 0.25f, c, alpha * 255f, 65 );

            DrawStringSmall( "FIRE", pos + Vector2.right * ( joy_stick_pos - 2f ) + Vector2.up * 2f, 0.9f, StringOffset.CENTER, game.C_ui_bg2, 255f );
            game.DrawSpriteUI( pos + Vector2.right * joy_stick_pos, joy_stick_scl / 52f, joy_stick_scl / 52f, game.C_ui_bg2, alpha * 255f, 10 );
            overlay = Vector2.right * ( joy_stick_scl * Input.GetAxis( game.input.right_x_axis ) * game.input.right_x_dir ) + Vector2.up * ( joy_stick_scl * Input.GetAxis( game.input.right_y_axis ) * game.input.right_y_dir );
            game.DrawSpriteUI( pos + Vector2.right * joy_stick_pos + overlay, 0.25f, 0.25f, c, alpha * 255f, 65 );

            pos.y += 80f;

            SelectAndDrawSmallMessageHighlightFade( "DONE", pos, 11, false );

            // Same overlay as the mouse and keyboard screen, except that both sub_state 2 and
            // sub_state 4 ask for a new button.
            if( game.sub_state > 1 )
            {
                Color b = game.C_ui_bg1;
                b.a = alpha * 192f;
                game.DrawSpriteBarHorizontal( position, CONTROL_BACKDROP, CONTROL_BACKDROP, 20f, b, 6 );

                b = game.C_ui_bg2;
                b.a = alpha * 192f;
                game.DrawSpriteRotated( position, Vector2.one * 1.25f, 0.5f * Mathf.PI, b, 6 );

                b = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                switch( game.sub_state )
                {
                    case 2: DrawStringLarge( "PRESS NEW BUTTON", position + Vector2.up * 6f, 1f, StringOffset.CENTER, b, 255f ); break;
                    case 3: DrawStringLarge( "CONFLICT DETECTED", position + Vector2.up * 6f, 1f, StringOffset.CENTER, b, 255f ); break;
                    case 4: DrawStringLarge( "PRESS NEW BUTTON", position + Vector2.up * 6f, 1f, StringOffset.CENTER, b, 255f ); break;
                }
            }
        }
        /// <summary>
        /// Draws the dark full panel at the element's own position, but the bars and the title at
        /// pos. The callers here pass position, so the two coincide. The title is placed 350 above
        /// pos, and anim_state3 tints the bar's second layer.
        /// </summary>
        public void DrawControlsFrame( Vector2 pos, string s )
        {
            Color c = game.C_ui_bg0;
            game.DrawSpriteUI( position, 12f, 10f, c, 240f * alpha, 51 );

            c = Color.Lerp( game.C_ui_bg1, game.C_ui_bg2, 0.5f );
            c.a = alpha * 192f;
            Color c2 = game.C_ui_bg2;
            c2 = Color.Lerp( c2, game.C_friendly3, anim_state3 );
            c2.a = alpha * 192f;
            game.DrawSpriteBarHorizontal( pos, CONTROL_BACKDROP, CONTROL_BACKDROP, 20f, c, 6 );
            game.DrawSpriteBarHorizontal( pos, CONTROL_BACKDROP, CONTROL_BACKDROP, 20f, c2, 7 );

            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            c.a = alpha * 255f;
            DrawStringLarge( s, pos - Vector2.up * 350f + Vector2.up * 6f, 1f, StringOffset.CENTER, c, 255f );
        }
        /// <summary>
        /// anim_state3 is the fill fraction, set from outside. The fill bar's width scales with it
        /// while its centre shifts left by (1 - f) × 130, so its left edge stays at -130. For f =
        /// 0.5 the bar is centred at -65 and the moving end cap sits at x 0. At f = 1 it is centred
        /// with the cap at +130.
        /// </summary>
        public void DrawBossHealth()
        {
            Color c = game.C_ui_bg1;
            c.a = alpha * 192f;
            game.DrawSpriteRotated( position, Vector2.one * 0.58f, 0.5f * Mathf.PI, c, 6 );
            c = game.C_ui_bg2;
            c.a = alpha * 255f;
            Vector2 scl = 0.25f * Vector2.up + 2f * Vector2.right;
            game.DrawSpriteRotated( position, scl, 0f, c, 50 );
            game.DrawSpriteRotated( position - Vector2.right * 130, Vector2.one * 0.25f, 0f, c, 107 );
            game.DrawSpriteRotated( position + Vector2.right * 130, Vector2.one * 0.25f, 0f, c, 107 );

            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, 0.4f * anim_state2 );
            c.a = alpha * 255f;
            scl = 0.2f * Vector2.up + 2f * anim_state3 * Vector2.right;
            game.DrawSpriteRotated( position - ( 1f - anim_state3 ) * 130f * Vector2.right, scl, 0f, c, 50 );
            game.DrawSpriteRotated( position - Vector2.right * 130, Vector2.one * 0.2f, 0f, c, 107 );
            game.DrawSpriteRotated( position + Vector2.right * 130 - ( 1f - anim_state3 ) * 260f * Vector2.right, Vector2.one * 0.2f, 0f, c, 107 );
        }
        /// <summary>
        /// Draws a credit line with an offset shadow in C_ui_bg0. The shadow and text share the
        /// element's alpha, which the start delay keeps at 0.
        /// </summary>
        public void DrawCredit()
        {
            Color c = game.C_ui_bg0;
            Color c2 = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            DrawStringSmallShadow( display_string, position + Vector2.up * 3f, 1f, StringOffset.CENTER, c2, c, 255f );
        }
        public void DrawCreditTitle()
        {
            DrawSmallMessageHighlight( display_string, position );
        }
        /// <summary>
        /// Draws a wide dark strip behind the ending text at alpha 224, then the text outlined in
        /// C_ui_bg2. The outline uses the cubed alpha that DrawStringLargeOutline applies.
        /// </summary>
        public void DrawEnding()
        {
            Color c = game.C_ui_bg0;
            game.DrawSpriteUI( position, 8f, 0.5f, c, 224f * alpha, 51 );
            Color c2 = game.C_ui_bg2;
            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            DrawStringLargeOutline( display_string, position + Vector2.up * 6f, 1f, StringOffset.CENTER, c, c2, 255f );
        }
        /// <summary>
        /// The base pulse is pushed further toward C_ff2 by anim_state3, so setting anim_state3 to
        /// 1 makes the text flash fully and then settle as Update decays it.
        /// </summary>
        public void DrawJustText()
        {
            Color c = game.C_ui_bg2;
            Color c2 = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            c2 = Color.Lerp( c2, game.C_ff2, anim_state3 );
            DrawStringSmallShadow( display_string, position + Vector2.up * 3f, 1f, StringOffset.CENTER, c2, c, 255f );
        }
        /// <summary>
        /// game.pause_state picks the view: below 3 shows the main pause options at indices 0 to 2,
        /// 7 shows the difficulty choice, and any other value shows the quit confirmation.
        /// </summary>
        public void DrawPauseMenu()
        {
            Color c = game.C_ui_bg0;
            game.DrawSpriteUI( position, 12f, 10f, c, 240f * alpha, 51 );

            c = Color.Lerp( game.C_ui_bg1, game.C_ui_bg2, 0.5f );
            c.a = alpha * 192f;
            Color c2 = game.C_ui_bg2;
            c2 = Color.Lerp( c2, game.C_friendly3, anim_state3 );
            c2.a = alpha * 192f;
            game.DrawSpriteBarHorizontal( position, 1.2f, 1.2f, 10f, c, 4 );
            game.DrawSpriteBarHorizontal( position, 1.2f, 1.2f, 10f, c2, 5 );

            // The header strip is hidden in state 7 because that view draws a small title line in
            // its place.
            if( game.pause_state != 7 )
            {
                c = game.C_ui_bg2;
                c.a = alpha * 192f;
                game.DrawSpriteRotated( position - Vector2.up * 80f, Vector2.one * 0.85f, 0.5f * Mathf.PI, c, 4 );
            }

            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            if( game.pause_state < 3 )
            {
                DrawStringLarge( "PAUSE", position - Vector2.up * 80f + Vector2.up * 6f, 1f, StringOffset.CENTER, c, 255f );
                
                SelectAndDrawSmallMessageHighlightFade( "RESUME", position + Vector2.up * 0f, 0, false );
                SelectAndDrawSmallMessageHighlightFade( "DIFFICULTY", position + Vector2.up * 40f, 1, false );
                SelectAndDrawSmallMessageHighlightFade( "QUIT", position + Vector2.up * 80f, 2, false );
            }
            else if( game.pause_state == 7 )
            {
                c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                DrawStringSmall( "CHANGE DIFFICULTY", position - Vector2.up * 80f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                SelectAndDrawSmallMessageHighlightFade( "WARM", position - Vector2.up * 40f, 0, false );
                SelectAndDrawSmallMessageHighlightFade( "HOT", position + Vector2.up * 0f, 1, false );
                SelectAndDrawSmallMessageHighlightFade( "VOLCANIC", position + Vector2.up * 40f, 2, false );

                DrawStringSmall( "RESTARTS LEVEL", position + Vector2.up * 80f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );
            }
            else
            {
                DrawStringLarge( "QUIT", position - Vector2.up * 80f + Vector2.up * 6f, 1f, StringOffset.CENTER, c, 255f );

                DrawStringSmall( "ARE YOU SURE?", position - Vector2.up * 17f, 1f, StringOffset.CENTER, c, 255f );

                SelectAndDrawSmallMessageHighlightFade( "YES", position + Vector2.up * 20f, 0, false );
                SelectAndDrawSmallMessageHighlightFade( "NO", position + Vector2.up * 60f, 1, false );
            }
        }
        /// <summary>
        /// Uses the same frame as the pause menu, with two choices before confirmation (restart and
        /// quit) and the same quit confirmation at pause_state 3 and above. Below that it draws a
        /// tip panel.
        /// </summary>
        public void DrawDiedMenu()
        {
            Color c = game.C_ui_bg0;
            game.DrawSpriteUI( position, 12f, 10f, c, 240f * alpha, 51 );

            c = Color.Lerp( game.C_ui_bg1, game.C_ui_bg2, 0.5f );
            c.a = alpha * 192f;
            Color c2 = game.C_ui_bg2;
            c2 = Color.Lerp( c2, game.C_friendly3, anim_state3 );
            c2.a = alpha * 192f;
            game.DrawSpriteBarHorizontal( position, 1.2f, 1.2f, 10f, c, 4 );
            game.DrawSpriteBarHorizontal( position, 1.2f, 1.2f, 10f, c2, 5 );

            c = game.C_ui_bg2;
            c.a = alpha * 192f;
            game.DrawSpriteRotated( position - Vector2.up * 80f, Vector2.one * 0.85f, 0.5f * Mathf.PI, c, 4 );

            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            if( game.pause_state < 3 )
            {
                DrawStringLarge( "DIED", position - Vector2.up * 80f + Vector2.up * 6f, 1f, StringOffset.CENTER, c, 255f );
                
                SelectAndDrawSmallMessageHighlightFade( "RESTART LEVEL", position + Vector2.up * 20f, 0, false );
                SelectAndDrawSmallMessageHighlightFade( "QUIT", position + Vector2.up * 60f, 1, false );
            }
            else
            {
                DrawStringLarge( "QUIT", position - Vector2.up * 80f + Vector2.up * 6f, 1f, StringOffset.CENTER, c, 255f );

                DrawStringSmall( "ARE YOU SURE?", position - Vector2.up * 17f, 1f, StringOffset.CENTER, c, 255f );

                SelectAndDrawSmallMessageHighlightFade( "YES", position + Vector2.up * 20f, 0, false );
                SelectAndDrawSmallMessageHighlightFade( "NO", position + Vector2.up * 60f, 1, false );
            }

            // top is the y of the tip heading, and skip and next are the y values of the two text
            // lines. The strip behind the tip sits 12 below skip.
            float top = 180f;
            float skip = 240f;
            float next = 270f;

            c = game.C_ui_bg1;
            c.a = alpha * 192f;
            game.DrawSpriteRotated( position + Vector2.up * ( skip + 12f ), Vector2.one * 1.5f, 0.5f * Mathf.PI, c, 6 );

            c = game.C_ui_bg2;
            c.a = alpha * 192f;
            game.DrawSpriteRotated( position + Vector2.up * ( skip + 12f ), Vector2.one * 1.5f, 0.5f * Mathf.PI, c, 7 );
            game.DrawSpriteRotated( position + Vector2.up * top + Vector2.right * 290f, Vector2.one * 0.55f, 0.5f * Mathf.PI, c, 6 );
            
            // The NEXT TIP prompt uses button action 2 and is placed at the right edge of the
            // heading row.
            DrawButtonMessage( position + Vector2.up * top + Vector2.right * 280f, "NEXT TIP", 2, 1f );

            // game.death_tip chooses one of six tips, 0 to 5. Any other value leaves the heading
            // area empty apart from its background and the prompt.
            switch( game.death_tip )
            {
                case 0:

                    DrawSmallMessage( "SHIELDS", position + Vector2.up * top );

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawStringSmall( "USE SHIELDS TO AVOID DAMAGE", position + Vector2.up * skip, 1f, StringOffset.CENTER, c, 255f );
                    DrawStringSmall( "SHIELDS ALSO PROTECT YOUR DRONES", position + Vector2.up * next, 1f, StringOffset.CENTER, c, 255f );
                
                    break;

                
                case 1:

                    DrawSmallMessage( "UPGRADES", position + Vector2.up * top );

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawStringSmall( "ALWAYS USE ALL UPGRADE POINTS IN THE SHOP", position + Vector2.up * skip, 1f, StringOffset.CENTER, c, 255f );
                    DrawStringSmall( "TRY VARIOUS COMBOS TO FIND THE BEST FOR YOU", position + Vector2.up * next, 1f, StringOffset.CENTER, c, 255f );
                
                    break;
                
                case 2:

                    DrawSmallMessage( "DRONES", position + Vector2.up * top );

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawStringSmall( "DRONES USE SHIELDS WHEN YOU DO", position + Vector2.up * skip, 1f, StringOffset.CENTER, c, 255f );
                    DrawStringSmall( "IF YOU'RE RUNNING LOW, BUY EXTRAS IN THE SHOP", position + Vector2.up * next, 1f, StringOffset.CENTER, c, 255f );
                
                    break;
                
                case 3:

                    DrawSmallMessage( "BOMBS", position + Vector2.up * top );

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawStringSmall( "BOMBS CAN BE USED EVEN WHILE SHIELDED", position + Vector2.up * skip, 1f, StringOffset.CENTER, c, 255f );
                    DrawStringSmall( "USE BOMBS WHEN OVERWHELMED BY ENEMIES", position + Vector2.up * next, 1f, StringOffset.CENTER, c, 255f );
                
                    break;
                
                case 4:

                    DrawSmallMessage( "REPULSOR", position + Vector2.up * top );

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawStringSmall( "ESPECIALLY USEFUL AGAINST RAMMING ENEMIES", position + Vector2.up * skip, 1f, StringOffset.CENTER, c, 255f );
                    DrawStringSmall( "FOR BEST RESULTS, COMBINE WITH SHIELD ENERGY", position + Vector2.up * next, 1f, StringOffset.CENTER, c, 255f );
                
                    break;
            
                case 5:

                    DrawSmallMessage( "MINES", position + Vector2.up * top );

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawStringSmall( "MINES DETONATE WHEN YOU GET CLOSE TO THEM", position + Vector2.up * skip, 1f, StringOffset.CENTER, c, 255f );
                    DrawStringSmall( "SHIELD AND DASH THROUGH CLUSTERS OF THEM", position + Vector2.up * next, 1f, StringOffset.CENTER, c, 255f );
                
                    break;
            }
        }
        public void DrawControlMenu()
        {
            
        }
        /// <summary>
        /// Like DrawSmallMessageHighlight but at full background alpha. The text uses the inverted
        /// pulse, which runs from 60% to 100% of the way toward C_ff2.
        /// </summary>
        public void DrawSmallMessageFull( string s, Vector2 pos )
        {
            Color c = game.C_ui_bg2;
            c.a = alpha * 255f; 
            game.DrawSpriteRotated( pos, Vector2.one * 0.55f, 0.5f * Mathf.PI, c, 6 );
            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, 1f - anim_state2 * 0.4f );
            DrawStringSmall( s, pos + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );
        }
        /// <summary>
        /// Draws the frame, two logo sprites and the outlined title. game.menu_state then chooses
        /// which submenu's entries to draw, and each submenu numbers its entries from 0 down the
        /// screen.
        /// </summary>
        public void DrawMainMenu()
        {
            Color c = game.C_ui_bg0;
            game.DrawSpriteUI( position, 12f, 10f, c, 240f * alpha, 51 );

            c = Color.Lerp( game.C_ui_bg1, game.C_ui_bg2, 0.5f );
            c.a = alpha * 192f;
            Color c2 = game.C_ui_bg2;
            c2 = Color.Lerp( c2, game.C_friendly3, anim_state3 );
            c2.a = alpha * 192f;
            game.DrawSpriteBarHorizontal( position, 1.2f, 1.2f, 10f, c, 4 );
            game.DrawSpriteBarHorizontal( position, 1.2f, 1.2f, 10f, c2, 5 );

            game.DrawSpriteUI( position - Vector2.up * 320f + Vector2.right * 130f, 0.5f, 0.5f, game.C_ui_fg1, 128f, 42 );
            game.DrawSpriteUI( position - Vector2.up * 320f - Vector2.right * 30f, 0.5f, 0.5f, game.C_ui_fg1, 255f, 43 );

            c2 = Color.Lerp( game.C_ui_fg2, game.C_ff2, 0.4f + anim_state2 * 0.4f );
            DrawStringLargeOutline( "INFERNO+", position - Vector2.up * 180f, 1f, StringOffset.CENTER, c2, c, 255f );
            
            string s;
            string s2;

            switch( game.menu_state )
            {
                case 0: // Main

                    // Entries that are unavailable are drawn faded, which also stops them from
                    // registering mouse hover.
                    SelectAndDrawSmallMessageHighlightFade( "NEW GAME", position - Vector2.up * 100f, 0, false );
                    SelectAndDrawSmallMessageHighlightFade( "NEW GAME+", position - Vector2.up * 60f, 1, !game.can_new_game_plus );
                    SelectAndDrawSmallMessageHighlightFade( "CONTINUE", position - Vector2.up * 20f, 2, !game.can_continue );
                    SelectAndDrawSmallMessageHighlightFade( "ACHIEVEMENTS", position + Vector2.up * 20f, 3, false );
                    SelectAndDrawSmallMessageHighlightFade( "OPTIONS", position + Vector2.up * 60f, 4, false );
                    SelectAndDrawSmallMessageHighlightFade( "EXIT", position + Vector2.up * 100f, 5, false );

                    c = game.C_ui_fg1;
                    DrawStringSmall( "VERSION 1.1", position + Vector2.up * 360f, 0.8f, StringOffset.CENTER, c, 255f );

                    break;

                case 1: // Begin game

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawStringSmall( "DIFFICULTY", position - Vector2.up * 80f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    SelectAndDrawSmallMessageHighlightFade( "WARM", position - Vector2.up * 40f, 0, false );
                    SelectAndDrawSmallMessageHighlightFade( "HOT", position + Vector2.up * 0f, 1, false );
                    SelectAndDrawSmallMessageHighlightFade( "VOLCANIC", position + Vector2.up * 40f, 2, false );

                    // The starting level line only appears when game.cheats is set.
                    if( game.cheats )
                    {
                        DrawStringSmall( "START LEVEL: " + game.wave_num.ToString(), position + Vector2.up * 80f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );
                    }

                    break;

                case 2: // Continue (start save slot)

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawStringSmall( "SAVE SLOT", position - Vector2.up * 120f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );
                    
                    // Five slot rows at y offsets i × 40 - 80, that is -80, -40, 0, 40 and 80. A
                    // slot counts as used when its level is above 0, and a "+" marks a New Game+
                    // save.
                    for( int i = 0; i < 5; i++ )
                    {
                        s = string.Empty;
                        if( game.slot[i].level > 0 )
                        {
                            s = "LEVEL " + game.slot[i].level.ToString() + ( game.slot[i].new_game_plus ? "+" : string.Empty ) + " (";
                            if( game.slot[ i ].total_gold < 1000 )
                            {
                                s += game.ConvertToScore( game.slot[ i ].total_gold ) + ")";
                            }
                            else
                            {
                                // Totals of 1000 and over are shown as total_gold / 100 with
                                // integer division followed by "K". For example, 12345 becomes
                                // "123K".
                                s += ( game.slot[ i ].total_gold / 100 ).ToString() + "K)";
                            }
                        }
                        else
                        {
                            s = "EMPTY";
                        }

                        SelectAndDrawSmallMessageHighlightFade( s, position + Vector2.up * ( i * 40f - 80f ), i, false );
                    }

                    break;

                case 3: // Continue (during load)

                    // No options, game loads

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawStringSmall( "STARTING GAME", position - Vector2.up * 0f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    break;

                case 4: // Startgame (overwrite warning)

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawStringSmall( "OVERWRITE SAVE SLOT?", position - Vector2.up * 60f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    SelectAndDrawSmallMessageHighlightFade( "YES", position - Vector2.up * 20f, 0, false );
                    SelectAndDrawSmallMessageHighlightFade( "NO", position + Vector2.up * 20f, 1, false );

                    break;

                case 5: // Startgame

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );

                    DrawStringSmall( "LOAD GAME", position - Vector2.up * 120f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );
                    
                    for( int i = 0; i < 5; i++ )
                    {
                        s2 = string.Empty;
                        // In the load list, empty slots are drawn faded, so the mouse cannot hover
                        // them. All entries in the slot list of case 2 stay selectable.
                        if( game.slot[i].level > 0 )
                        {
                            s2 = "LEVEL " + game.slot[i].level.ToString() + ( game.slot[i].new_game_plus ? "+" : string.Empty ) + " (";
                            if( game.slot[ i ].total_gold < 1000 )
                            {
                                s2 += game.ConvertToScore( game.slot[ i ].total_gold ) + ")";
                            }
                            else
                            {
                                s2 += ( game.slot[ i ].total_gold / 100 ).ToString() + "K)";
                            }
                            
                            SelectAndDrawSmallMessageHighlightFade( s2, position + Vector2.up * ( i * 40f - 80f ), i, false );
                        }
                        else
                        {
                            s2 = "EMPTY";

                            SelectAndDrawSmallMessageHighlightFade( s2, position + Vector2.up * ( i * 40f - 80f ), i, true );
                        }
                    }

                    // Reads the slot at game.menu_selection, so that value must be a valid slot
                    // index from 0 to 4 while this state is shown. A difficulty of 0 is WARM, 1 is
                    // HOT, and anything else is VOLCANIC.
                    s = "DIFFICULTY: " + ( game.slot[ game.menu_selection ].difficulty == 0 ? "WARM" : game.slot[ game.menu_selection ].difficulty == 1 ? "HOT" : "VOLCANIC" );
                    
                    DrawStringSmall( s, position + Vector2.up * 120f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    break;

                case 6: // Configuration

                    // c still holds the half-tinted bar colour set at the top of the method,
                    // because no earlier case ran. It is used here for the small bar behind the
                    // ship icon.
                    Color c3 = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );

                    Vector2 pos3 = position - Vector2.right * 285f;
                    game.DrawSpriteBarHorizontal( pos3, 1.2f, 1.2f, 2.5f, c, 4 );
                    // The ship icon sprite is 34 plus the selected row, so the four ship rows map
                    // to four consecutive sprites.
                    game.DrawSpriteUI( pos3, 0.5f, 0.5f, c3, alpha * 255f, 34 + game.menu_selection );

                    DrawStringSmall( "CONFIGURATION", position - Vector2.up * 120f + Vector2.up * 3f, 1f, StringOffset.CENTER, c3, 255f );
                    
                    SelectAndDrawSmallMessageHighlightFade( game.ShipName( 0 ), position + Vector2.up * -80f, 0, false );
                    SelectAndDrawSmallMessageHighlightFade( game.ShipName( 1 ), position + Vector2.up * -40f, 1, false );
                    SelectAndDrawSmallMessageHighlightFade( game.ShipName( 2 ), position + Vector2.up * 0f, 2, false );
                    SelectAndDrawSmallMessageHighlightFade( game.ShipName( 3 ), position + Vector2.up * 40f, 3, false );

                    // The two lines below the list describe the highlighted ship, using the tables
                    // in GetConfigWeapon and GetConfigShield.
                    DrawStringSmall( GetConfigWeapon( game.menu_selection ), position + Vector2.up * 80 + Vector2.up * 3f, 1f, StringOffset.CENTER, c3, 255f );
                    DrawStringSmall( GetConfigShield( game.menu_selection ), position + Vector2.up * 110 + Vector2.up * 3f, 1f, StringOffset.CENTER, c3, 255f );

                    break;


                case 7: // Options

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );

                    DrawStringSmall( "OPTIONS", position - Vector2.up * 120f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );
                    
                    // Each toggle label shows its current state. Entries 3 and 4 lead to the
                    // controls screens, and DONE is index 5.
                    SelectAndDrawSmallMessageHighlightFade( "V-SYNC - " + ( !game.option_vsync ? "OFF" : "ON" ), position - Vector2.up * 80f, 0, false );
                    SelectAndDrawSmallMessageHighlightFade( "SOUND FX - " + ( !game.option_sfx ? "OFF" : "ON" ), position - Vector2.up * 40f, 1, false );
                    SelectAndDrawSmallMessageHighlightFade( "MUSIC - " + ( !game.option_music ? "OFF" : "ON" ), position - Vector2.up * 0f, 2, false );
                    SelectAndDrawSmallMessageHighlightFade( "GAMEPAD...", position + Vector2.up * 40f, 3, false );
                    SelectAndDrawSmallMessageHighlightFade( "MOUSE+KB...", position + Vector2.up * 80f, 4, false );
                    SelectAndDrawSmallMessageHighlightFade( "DONE", position + Vector2.up * 120f, 5, false );

                    break;

                case 8: // Exit

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawStringSmall( "EXIT GAME?", position - Vector2.up * 60f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    SelectAndDrawSmallMessageHighlightFade( "YES", position - Vector2.up * 20f, 0, false );
                    SelectAndDrawSmallMessageHighlightFade( "NO", position + Vector2.up * 20f, 1, false );

                    break;
            }
        }
        /// <summary>
        /// Maps ship configs 0 to 3 to their weapon label, matching the config help text in
        /// DrawShopHelp. Any other value gives an empty string, so nothing visible is drawn.
        /// </summary>
        public string GetConfigWeapon( int config )
        {
            switch( config )
            {
                case 0: return "WEAPON: HOMING";
                case 1: return "WEAPON: REFLEX";
                case 2: return "WEAPON: REFLEX";
                case 3: return "WEAPON: HOMING";
            }
        
            return string.Empty;
        }
        /// <summary>
        /// The shield half of the same table. Configs 0 and 2 use the repulsor, and 1 and 3 use
        /// electrocute.
        /// </summary>
        public string GetConfigShield( int config )
        {
            switch( config )
            {
                case 0: return "SHIELD: REPULSOR";
                case 1: return "SHIELD: ELECTROCUTE";
                case 2: return "SHIELD: REPULSOR";
                case 3: return "SHIELD: ELECTROCUTE";
            }

            return string.Empty;
        }
        /// <summary>
        /// Draws one player's shop panel according to game.player_shop_state for that player. The
        /// panel bar is tinted toward player.color3 by anim_state3. Switch sections share one
        /// scope, so locals declared in the upgrade case (selection, amount, s3 and c2) are reused
        /// by later cases. Inside case 1 the local named highlight hides the highlight field.
        /// </summary>
        public void DrawShopPlayer()
        {
            Vector2 pos = Vector2.zero;
            string s;

            // Current state
            Color c = Color.Lerp( game.C_ui_bg1, game.C_ui_bg2, 0.5f );
            c = Color.Lerp( c, player.color3, anim_state3 );
            c.a = alpha * 192f;
            game.DrawSpriteBarHorizontal( position, 1.2f, 1.2f, 15f, c, 5 );

            switch( game.player_shop_state[ player_num ] )
            {
                case 0: // New Shopper

                    break;

                case 1: // Upgrade menu
                    
                    int highlight, unlock, active;
                    // Icons are spaced UPGRADE_OFFSET apart around i = 4.5, so index 0 sits at
                    // -189 and index 9 at +189, 40 above the panel centre in y.
                    for( int i = 0; i < (int)UpgradeType.COUNT; i++ )
                    {
                        pos = UPGRADE_OFFSET * ( i - 4.5f ) * Vector2.right - Vector2.up * 40f;
                        // For the selected upgrade, row 0 gives highlight 1, which lights the icon
                        // and the level-1 pip. Row 1 gives 2, which lights the icon and the
                        // level-2 pip. Row 2 wraps to 0, so nothing is lit while the cursor is on
                        // DONE.
                        highlight = game.player_shop_selection[ player.player_num ] == i ? ( game.player_shop_row[ player.player_num ] + 1 ) % 3 : 0;
                        unlock = game.upgrade_unlocks[ i ];
                        active = game.GetUpgrade( i, player );

                        // The repulsor and reflector slots swap in other icon sprites when the
                        // player has shield_dash or weapon_reflect. Every other slot uses sprite
                        // 12 + i.
                        if( i == (int)UpgradeType.REPULSOR && player.shield_dash )
                        {
                            DrawPlayerUpgrade( position + pos, highlight, unlock, active, i, 22 );
                        }
                        else if( i == (int)UpgradeType.REFLEKTOR && player.weapon_reflect )
                        {
                            DrawPlayerUpgrade( position + pos, highlight, unlock, active, i, 23 );
                        }
                        else
                        {
                            DrawPlayerUpgrade( position + pos, highlight, unlock, active, i, 12 + i );
                        }
                    }

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    int selection = game.player_shop_selection[ player.player_num ];

                    // The name tag is highlighted while the cursor is on one of the two pip rows,
                    // and plain on the DONE row.
                    if( game.player_shop_row[ player.player_num ] < 2 )
                    {
                        DrawSmallMessageHighlight( game.GetUpgradeName( selection ), position - Vector2.up * 100f );
                    }
                    else
                    {
                        DrawSmallMessage( game.GetUpgradeName( selection ), position - Vector2.up * 100f );
                    }

                    DrawStringSmall( "UPGRADE POINTS: " + game.player_points_remaining[player.player_num].ToString(), position - Vector2.up * 132f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    // DONE's index is 2 × COUNT, which follows the pip targets: DrawPlayerUpgrade
                    // registers level-1 pips at slot and level-2 pips at slot + COUNT.
                    SelectAndDrawSmallMessageHighlightFade( "DONE", position + Vector2.up * 120f, 2 * (int)UpgradeType.COUNT, false );
                    
                    // An unlock price is shown when the next unlock level is below row + 2, and
                    // only on the pip rows. With 0 unlocks, row 0 shows the level-1 price. With 1
                    // unlock, only row 1 shows the level-2 price. With 2 unlocks, neither row
                    // shows a price.
                    int new_unlock = game.upgrade_unlocks[ game.player_shop_selection[ player.player_num ] ] + 1;
                    if( new_unlock < game.player_shop_row[ player.player_num ] + 2 && game.player_shop_row[ player.player_num ] < 2 )
                    {
                        c = Color.Lerp( game.C_ui_fg2, game.C_ff2, 1f - anim_state2 * 0.4f );

                        if( new_unlock == 1 )
                        {
                            // The price is the difficulty multiplier from d_upgrade_price times
                            // the selected upgrade's base price from the level-1 or level-2 table.
                            s = game.ConvertToScore( game.d_upgrade_price[ game.difficulty ] * game.upgrade1_prices[ game.player_shop_selection[ player.player_num ] ] );
                            s += " - UNLOCK LVL 1";
                        }
                        else
                        {
                            s = game.ConvertToScore( game.d_upgrade_price[ game.difficulty ] * game.upgrade2_prices[ game.player_shop_selection[ player.player_num ] ] );
                            s += " - UNLOCK LVL 2"; 
                        }

                        DrawGoldMessage( position - Vector2.right * 90f + Vector2.up * 83f, s, 32, c );
                    }
                    
                    break;

                case 2: // Upgrade confirm

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    int new_unlock2 = game.upgrade_unlocks[ game.player_shop_selection[ player.player_num ] ] + 1;
                    DrawStringSmall( game.GetUpgradeName( game.player_shop_selection[ player.player_num ] ), position - Vector2.up * 64f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );
                    DrawSmallMessage( "UNLOCK LEVEL " + new_unlock2.ToString(), position - Vector2.up * 32f );
                    
                    string s2;
                    // The confirm screen picks the level-2 table once level 1 is already unlocked,
                    // and the level-1 table otherwise, using the same multiplier as the menu.
                    if( game.upgrade_unlocks[ game.player_shop_selection[ player.player_num ] ] > 0 )
                    {
                        s2 = game.ConvertToScore( game.d_upgrade_price[ game.difficulty ] * game.upgrade2_prices[ game.player_shop_selection[ player.player_num ] ] );
                    }
                    else
                    {
                        s2 = game.ConvertToScore( game.d_upgrade_price[ game.difficulty ] * game.upgrade1_prices[ game.player_shop_selection[ player.player_num ] ] );
                    }

                    DrawGoldMessage( position + Vector2.right * 30f + Vector2.up * 0f, s2, 32, c );

                    SelectAndDrawSmallMessageHighlightFade( "CONFIRM", position + Vector2.up * 65f, 0, false );
                    SelectAndDrawSmallMessageHighlightFade( "CANCEL", position + Vector2.up * 105f, 1, false );
 
                    break;

                case 3: // Upgrade warning

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawSmallMessage( "WARNING!", position - Vector2.up * 32f );
                    // Adds "S" only for more than one point, so 1 reads "POINT" and 3 reads
                    // "POINTS".
                    DrawStringSmall( game.player_points_remaining[ player.player_num ].ToString() + " UPGRADE POINT" + ( game.player_points_remaining[ player.player_num ] > 1 ? "S" : string.Empty ) + " UNUSED", 
                        position - Vector2.up * 0f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    SelectAndDrawSmallMessageHighlightFade( "UPGRADE NOW", position + Vector2.up * 65f, 0, false );
                    SelectAndDrawSmallMessageHighlightFade( "LEAVE SHOP", position + Vector2.up * 105f, 1, false );
 
                    break;

                // The three not-enough-gold states share one message and a DONE button at index 0.
                case 4: // Upgrade error (non enough gold)
                case 9: // Item error (non enough gold)
                case 13: // Config error (non enough gold)

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawSmallMessage( "ERROR!", position - Vector2.up * 32f );
                    DrawStringSmall( "INSUFFICIENT FUNDS", position - Vector2.up * 0f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    SelectAndDrawSmallMessageHighlightFade( "DONE", position + Vector2.up * 75f, 0, false );

                    break;

                case 5: // Temporary Screen

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawSmallMessage( "DONE", position - Vector2.up * 32f );
                    DrawStringSmall( "WAITING FOR OTHERS", position - Vector2.up * 0f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    break;

                case 6: // Shop Done, go back to game

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawSmallMessage( "DONE", position - Vector2.up * 32f );
                    DrawStringSmall( "RETURNING TO GAME", position - Vector2.up * 0f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    break;

                case 7: // Item menu
                    
                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    selection = game.player_shop_selection[ player.player_num ];

                    // Icons run left to right for selections 3, 0, 1 and 2, so the ten-drone pack
                    // sits beside the single drone. Each icon is only highlighted while the cursor
                    // is on row 0.
                    DrawItemIcon( position - Vector2.right * 75f, 62, game.player_shop_row[ player.player_num ] == 0 && selection == 3, 3 );
                    DrawItemIcon( position - Vector2.right * 25f, 61, game.player_shop_row[ player.player_num ] == 0 && selection == 0, 0 );
                    DrawItemIcon( position + Vector2.right * 25f, 60, game.player_shop_row[ player.player_num ] == 0 && selection == 1, 1 );
                    DrawItemIcon( position + Vector2.right * 75f, 64, game.player_shop_row[ player.player_num ] == 0 && selection == 2, 2 );

                    s = selection == 0 ? "DRONE" : ( selection == 3 ? "10 DRONES": ( selection == 1 ? "BOMB" : "KEY" ) );
                    if( game.player_shop_row[ player.player_num ] == 0 )
                    {
                        DrawSmallMessageHighlight( s, position - Vector2.up * 100f );
                    }
                    else
                    {
                        DrawSmallMessage( s, position - Vector2.up * 100f );
                    }

                    // selection % 3 == 0 covers both 0 and 3, so the single drone and the pack
                    // both show the player's drone count.
                    s = selection % 3 == 0 ? "DRONE" : ( selection == 1 ? "BOMB" : "KEY" );
                    int amount = selection % 3 == 0 ? player.ammo_drones : ( selection == 1 ? player.ammo_bombs : player.ammo_keys );
                    DrawStringSmall( "YOUR " + s + "S: " + amount.ToString(), position - Vector2.up * 132f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    SelectAndDrawSmallMessageHighlightFade( "DONE", position + Vector2.up * 97f, 4, false );
                    
                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, 1f - anim_state2 * 0.4f );
                    // The pack price is ten times the single drone price for the current
                    // difficulty. For example, a drone price of 50 shows 500. The price is only
                    // drawn while row 0 is active.
                    string s3 = game.ConvertToScore( selection == 0 ? game.d_drone_price[ game.difficulty ] : ( selection == 3 ? game.d_drone_price[ game.difficulty ] * 10 : ( selection == 1 ? game.d_bomb_price[ game.difficulty ] : game.d_key_price[ game.difficulty ] ) ) );
                    if( game.player_shop_row[ player.player_num ] == 0 )
                    {
                    DrawGoldMessage( position + Vector2.right * 20f - Vector2.up * 68f, s3, 32, c );
                    }
                    
                    
                    break;

                case 8: // Item confirm

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    selection = game.player_shop_selection[ player.player_num ];

                    s = selection % 3 == 0 ? "DRONE" : ( selection == 1 ? "BOMB" : "KEY" );
                    amount = selection % 3 == 0 ? player.ammo_drones : ( selection == 1 ? player.ammo_bombs : player.ammo_keys );
                    DrawStringSmall( "YOUR " + s + "S: " + amount.ToString(), position - Vector2.up * 64f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    s = selection == 0 ? "DRONE" : ( selection == 3 ? "10 DRONES": ( selection == 1 ? "BOMB" : "KEY" ) );
                    // Selections 3 and above drop the article, giving "BUY 10 DRONES" but "BUY A
                    // DRONE".
                    DrawSmallMessage( "BUY " + ( selection >= 3 ? string.Empty : "A " ) + s , position - Vector2.up * 32f );

                    s3 = game.ConvertToScore( selection == 0 ? game.d_drone_price[ game.difficulty ] : ( selection == 3 ? game.d_drone_price[ game.difficulty ] * 10 : ( selection == 1 ? game.d_bomb_price[ game.difficulty ] : game.d_key_price[ game.difficulty ] ) ) );
                    DrawGoldMessage( position + Vector2.right * 20f + Vector2.up * 0f, s3, 32, c );

                    SelectAndDrawSmallMessageHighlightFade( "CONFIRM", position + Vector2.up * 65f, 0, false );
                    SelectAndDrawSmallMessageHighlightFade( "CANCEL", position + Vector2.up * 105f, 1, false );
 
                    break;

                case 10: // Shop menu

                    DrawSmallMessageHighlight( "SHOP MENU", position - Vector2.up * 100f );

                    int points = game.player_points_remaining[ player.player_num ];
                    // Appends the unspent upgrade points, for example "UPGRADES (2)", and leaves
                    // the label plain when none remain.
                    SelectAndDrawSmallMessageHighlightFade( "UPGRADES" + ( points > 0 ? " (" + points.ToString() + ")" : string.Empty ), position - Vector2.up * 40f, 0, false );
                    SelectAndDrawSmallMessageHighlightFade( "ITEMS", position - Vector2.up * 0f, 1, false );
                    SelectAndDrawSmallMessageHighlightFade( "CONFIGURATION", position + Vector2.up * 40f, 2, false );
                    SelectAndDrawSmallMessageHighlightFade( "EXIT SHOP", position + Vector2.up * 80f, 3, false );

                    break;

                case 11: // config menu

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    Color c2 = game.C_ui_bg1;
                    c2.a = alpha * 192f;

                    pos = position - Vector2.right * 150;
                    // The ship icon is hidden once the row reaches 4, the DONE entry. It is chosen
                    // from game.menu_selection, not from the per-player shop selection.
                    game.DrawSpriteBarHorizontal( pos, 1f, 1f, 4.5f, c2, 4 );

                    // Icon
                    if( game.player_shop_row[ player.player_num ] < 4 )
                    {
                        game.DrawSpriteUI( pos, 0.5f, 0.5f, c, alpha * 255f, 34 + game.menu_selection );
                    }

                    // Menu
                    pos = position + Vector2.right * 120f + Vector2.up * 5f;
                    DrawSmallMessageHighlight( "CONFIGURATION", pos - Vector2.up * 120f );
                    DrawStringSmall( "YOURS: " + game.ShipName( player.GetPlayerConfig() ), pos - Vector2.up * 85f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    SelectAndDrawSmallMessageHighlightFade( game.ShipName( 0 ), pos + Vector2.up * -50f, 0, false );
                    SelectAndDrawSmallMessageHighlightFade( game.ShipName( 1 ), pos + Vector2.up * -10f, 1, false );
                    SelectAndDrawSmallMessageHighlightFade( game.ShipName( 2 ), pos + Vector2.up * 30f, 2, false );
                    SelectAndDrawSmallMessageHighlightFade( game.ShipName( 3 ), pos + Vector2.up * 70f, 3, false );
                    SelectAndDrawSmallMessageHighlightFade( "DONE", pos + Vector2.up * 110f, 4, false );

                    break;

                case 12: // config confirm

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
                    DrawStringSmall( "YOURS: " + game.ShipName( player.GetPlayerConfig() ), position - Vector2.up * 89f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );
                    // The proposed ship comes from game.old_selection for this player, and the
                    // price is the flat d_ship_price for the difficulty.
                    DrawStringSmall( "NEW: " + game.ShipName( game.old_selection[ player.player_num ] ), position - Vector2.up * 64f + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

                    DrawSmallMessage( "CHANGE CONFIG", position - Vector2.up * 32f );

                    s2 = game.ConvertToScore( game.d_ship_price[ game.difficulty ] );
                    DrawGoldMessage( position + Vector2.right * 20f + Vector2.up * 0f, s2, 32, c );

                    SelectAndDrawSmallMessageHighlightFade( "CONFIRM", position + Vector2.up * 65f, 0, false );
                    SelectAndDrawSmallMessageHighlightFade( "CANCEL", position + Vector2.up * 105f, 1, false );
 
                    break;
                    
            }
        }
        /// <summary>
        /// Help text follows player 0's shop state only, whichever player owns the panel. States
        /// are grouped into upgrade, item, general and config help. States 5 and 6, and any
        /// unlisted value, show nothing.
        /// </summary>
        public void DrawShopHelp()
        {
            switch( game.player_shop_state[ 0 ] )
            {
                case 0:
                case 1:
                case 2:
                case 4: // Upgrade help

                    DrawSmallMessage( "UPGRADE HELP", position - Vector2.up * 20f );

                    Color c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );

                    DrawStringSmall( "SPEND GOLD TO UNLOCK MORE UPGRADE OPTIONS", position - Vector2.right * 400f + Vector2.up * 20f, 1f, StringOffset.LEFT, c, 255f );
                    DrawStringSmall( "DISTRIBUTE UPGRADE POINTS TO CONFIGURE YOUR SHIP", position - Vector2.right * 400f + Vector2.up * 50f, 1f, StringOffset.LEFT, c, 255f );
                    DrawStringSmall( "BEAT MORE LEVELS TO GAIN MORE UPGRADE POINTS", position - Vector2.right * 400f + Vector2.up * 80f, 1f, StringOffset.LEFT, c, 255f );
                    DrawStringSmall( "REDISTRIBUTE YOUR UPGRADE POINTS AT ANY SHOP", position - Vector2.right * 400f + Vector2.up * 110f, 1f, StringOffset.LEFT, c, 255f );

                    break;

                case 7:
                case 8:
                case 9: // Item help

                    DrawSmallMessage( "ITEM HELP", position - Vector2.up * 20f );

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );

                    DrawStringSmall( "SPEND GOLD TO BUY ADDITIONAL ITEMS", position - Vector2.right * 400f + Vector2.up * 20f, 1f, StringOffset.LEFT, c, 255f );
                    DrawStringSmall( "DRONE COUNT REPRESENTS NON-DEPLOYED DRONES", position - Vector2.right * 400f + Vector2.up * 60f, 1f, StringOffset.LEFT, c, 255f );
                    DrawStringSmall( string.Empty, position - Vector2.right * 400f + Vector2.up * 100f, 1f, StringOffset.LEFT, c, 255f );

                    break;

                case 3:
                case 10:

                    // General help
                    DrawSmallMessage( "SHOP HELP", position - Vector2.up * 20f );

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );

                    DrawStringSmall( "SPEND GOLD ON UPGRADES, ITEMS, AND MORE", position - Vector2.right * 400f + Vector2.up * 20f, 1f, StringOffset.LEFT, c, 255f );
                    DrawStringSmall( "TIP: SPEND GOLD ON UPGRADE UNLOCKS BEFORE ITEMS", position - Vector2.right * 400f + Vector2.up * 60f, 1f, StringOffset.LEFT, c, 255f );
                    DrawStringSmall( string.Empty, position - Vector2.right * 400f + Vector2.up * 100f, 1f, StringOffset.LEFT, c, 255f );

                    break;

                case 11:
                case 12:
                case 13: // Config help

                    DrawSmallMessage( "CONFIG HELP", position - Vector2.up * 20f );

                    c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );

                    DrawStringSmall( game.ShipName( 0 ) + ": HOMING WEAPON + REPULSOR SHIELD", position - Vector2.right * 400f + Vector2.up * 20f, 1f, StringOffset.LEFT, c, 255f );
                    DrawStringSmall( game.ShipName( 1 ) + ": REFLEX WEAPON + ELECTRO SHIELD", position - Vector2.right * 400f + Vector2.up * 50f, 1f, StringOffset.LEFT, c, 255f );
                    DrawStringSmall( game.ShipName( 2 ) + ": REFLEX WEAPON + REPULSOR SHIELD", position - Vector2.right * 400f + Vector2.up * 80f, 1f, StringOffset.LEFT, c, 255f );
                    DrawStringSmall( game.ShipName( 3 ) + ": HOMING WEAPON + ELECTRO SHIELD", position - Vector2.right * 400f + Vector2.up * 110f, 1f, StringOffset.LEFT, c, 255f );

                    break;
            }
        }
        /// <summary>
        /// Calls the float overload of DrawPlayerUpgrade with zero flash and zero button fade. Only
        /// the background and the pulsing icon appear, beside two text lines and a small strip.
        /// </summary>
        public void DrawUpgradeHint( Vector2 pos, int tex, string s1, string s2 )
        {
            Vector2 off1 = Vector2.right * 32f;
            Vector2 off2 = Vector2.right * 165f;
            StringOffset so = StringOffset.LEFT;

            DrawPlayerUpgrade( pos, 0f, anim_state2, 0f, tex, -1 );

            Color c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            DrawStringSmall( s1, pos + off1 - Vector2.up * 15f, 1f, so, c, 255f );

            c = game.C_ui_bg2;
            c.a = alpha * 192f;
            game.DrawSpriteRotated( pos + off2 + Vector2.up * 18f, Vector2.one * 0.55f, 0.5f * Mathf.PI, c, 6 );

            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            DrawStringSmall( s2, pos + off1 + Vector2.up * 21f, 1f, so, c, 255f );
        }
        /// <summary>
        /// Highlighting swaps the background to C_ui_bg2 and makes the icon pulse between 40% and
        /// 100% toward C_ff2. Hovering registers the slot argument as the mouse selection.
        /// </summary>
        public void DrawItemIcon( Vector2 pos, int tex_index, bool highlight, int slot )
        {
            Color c = !highlight ? game.C_ui_bg1 : game.C_ui_bg2;
            c.a = alpha * 192f;
            game.DrawSpriteRotated( pos, Vector2.one * 0.375f, 0f, c, 107 );
                TestMouseInSprite( pos, Vector2.one * 0.375f, false, slot, 107 );

            c = !highlight ? game.C_ui_fg2 : Color.Lerp( game.C_ui_fg2, game.C_ff2, 1f - anim_state2 * 0.6f );
            c.a = alpha * 255f;
            game.DrawSpriteRotated( pos, Vector2.one * 0.75f, 0f, c, tex_index );
        }
        /// <summary>
        /// Draws an upgrade icon with its two pip slots at PU_OFFSET1 and PU_OFFSET2. highlight 1
        /// or 2 lights the matching pip, and any positive value lights the icon. Each pip is
        /// mouse-tested, the level-1 pip as slot and the level-2 pip as slot + COUNT.
        /// </summary>
        public void DrawPlayerUpgrade( Vector2 pos, int highlight, int unlock, int active, int slot, int tex_index )
        {
            Color c = highlight <= 0 ? game.C_ui_bg1 : game.C_ui_bg2;
            c.a = alpha * 192f;
            game.DrawSpriteRotated( pos, Vector2.one * 0.6f, 0f, c, 2 );

            c = game.C_ui_bg2;
            c.a = alpha * 192f;
            game.DrawSpriteRotated( pos + Vector2.up * PU_OFFSET1, Vector2.one * 0.25f, 0f, c, 107 );
            game.DrawSpriteRotated( pos + Vector2.up * PU_OFFSET2, Vector2.one * 0.25f, 0f, c, 107 );

            Color c2 = Color.Lerp( game.C_ui_fg2, game.C_ff2, 1f - anim_state2 * 0.6f );
            c = game.C_ui_fg1;
            c.a = c2.a = alpha * 255f;
            game.DrawSpriteRotated( pos, Vector2.one * 0.6f, 0f, highlight <= 0 ? c : c2, tex_index );
            game.DrawSpriteRotated( pos + Vector2.up * PU_OFFSET1, Vector2.one * 0.26f, 0f, highlight != 1 ? c : c2, 55 );
            game.DrawSpriteRotated( pos + Vector2.up * PU_OFFSET2, Vector2.one * 0.26f, 0f, highlight != 2 ? c : c2, 55 );

            TestMouseInSprite( pos + Vector2.up * PU_OFFSET1, Vector2.one * 0.26f, false, slot, 55 );
            TestMouseInSprite( pos + Vector2.up * PU_OFFSET2, Vector2.one * 0.26f, false, slot + (int)UpgradeType.COUNT, 55 );

            // unlock is the number of unlocked levels and active is the number in use. For unlock
            // 1 and active 0, pip 1 is empty and pip 2 shows the lock sprite. For unlock 2 and
            // active 2, both pips show the active mark.
            if( unlock > 0 )
            {
                if( active > 0 )
                {
                    game.DrawSpriteRotated( pos + Vector2.up * PU_OFFSET1, Vector2.one * 0.32f, 0f, c2, 65 );
                }
            }
            else
            {
                c = game.C_ui_fg2;
                c.a = alpha * 255f;
                game.DrawSpriteRotated( pos + Vector2.up * PU_OFFSET1, Vector2.one * 0.5f, 0f, c, 58 );
            }

            if( unlock > 1 )
            {
                if( active > 1 )
                {
                    game.DrawSpriteRotated( pos + Vector2.up * PU_OFFSET2, Vector2.one * 0.32f, 0f, c2, 65 );
                }
            }
            else
            {
                c = game.C_ui_fg2;
                c.a = alpha * 255f;
                game.DrawSpriteRotated( pos + Vector2.up * PU_OFFSET2, Vector2.one * 0.5f, 0f, c, 58 );
            }
        }
        /// <summary>
        /// Uses the inverted pulse, 1 - anim_state2 × 0.4, so the text sits 60% to 100% of the way
        /// toward C_ff2 and stands out from plain messages, which use 0% to 40%.
        /// </summary>
        public void DrawSmallMessageHighlight( string s, Vector2 pos )
        {
            Color c = game.C_ui_bg2;
            c.a = alpha * 192f;
            game.DrawSpriteRotated( pos, Vector2.one * 0.55f, 0.5f * Mathf.PI, c, 6 );
            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, 1f - anim_state2 * 0.4f );
            DrawStringSmall( s, pos + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );
        }
        /// <summary>
        /// Like SelectAndDrawSmallMessageHighlightFade, but the caller passes highlight directly
        /// and there is no mouse hit test. fade lowers the background and text alpha to 64.
        /// </summary>
        public void DrawSmallMessageHighlightFade( string s, Vector2 pos, bool highlight, bool fade )
        {
            Color c = game.C_ui_bg2;
            c.a = alpha * ( !fade ? 192f : 64f );
            game.DrawSpriteRotated( pos, Vector2.one * 0.55f, 0.5f * Mathf.PI, c, 6 );

            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, !highlight ? anim_state2 * 0.4f : 1f - anim_state2 * 0.4f );
            c.a = alpha * 255f;

            if( highlight )
            {
                game.DrawSpriteRotated( pos, Vector2.one * 0.55f, 0.5f * Mathf.PI, c, 7 );
            }

            DrawStringSmall( s, pos + Vector2.up * 3f, 1f, StringOffset.CENTER, c, !fade ? 255f : 64f );
        }

        /// <summary>
        /// Draws a selectable menu entry. Unless faded, it first hit-tests the mouse, which only
        /// records the index in game.mouse_menu_selection. The highlight itself comes from
        /// game.menu_selection. The selected entry gets the inverted pulse and a pulsing border,
        /// and the others get a dimmer C_ui_fg1 border.
        /// </summary>
        public void SelectAndDrawSmallMessageHighlightFade( string s, Vector2 pos, int selection, bool fade )
        {
            Color c = game.C_ui_bg2;
            c.a = alpha * ( !fade ? 192f : 64f );
            game.DrawSpriteRotated( pos, Vector2.one * 0.55f, 0.5f * Mathf.PI, c, 6 );

            if( !fade )
            {
                TestMouseInSprite( pos, Vector2.one * 0.55f, true, selection, 6 );
            }

            bool highlight = game.menu_selection == selection;

            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, !highlight ? anim_state2 * 0.4f : 1f - anim_state2 * 0.4f );
            c.a = alpha * 255f;

            if( highlight )
            {
                game.DrawSpriteRotated( pos, Vector2.one * 0.55f, 0.5f * Mathf.PI, c, 7 );
                DrawStringSmall( s, pos + Vector2.up * 3f, 1f, StringOffset.CENTER, c, !fade ? 255f : 64f );
            }
            else
            {
                Color c2 = game.C_ui_fg1;
                c2.a = alpha * ( !fade ? 192f : 64f );
                game.DrawSpriteRotated( pos, Vector2.one * 0.55f, 0.5f * Mathf.PI, c2, 7 );
                DrawStringSmall( s, pos + Vector2.up * 3f, 1f, StringOffset.CENTER, c, !fade ? 255f : 64f );
            }
        }

        /// <summary>
        /// Builds a rectangle centred on pos with half-extents equal to scale times the sprite's
        /// atlas size. For rotated sprites, drawn a quarter turn round, the x and y sizes are
        /// swapped. Each hit overwrites game.mouse_menu_selection, so where targets overlap, the
        /// one tested last wins. A miss leaves the value unchanged.
        /// </summary>
        public void TestMouseInSprite( Vector2 pos, Vector2 scl, bool rot, int selection, int tex )
        {
            Rect r;

            if( rot )
            {
                r = new Rect( pos.x - scl.y * game.atlas_sprite_size[ tex ].y, pos.y - scl.x * game.atlas_sprite_size[ tex ].x, scl.y * game.atlas_sprite_size[ tex ].y * 2f, scl.x * game.atlas_sprite_size[ tex ].x * 2f );
            }
            else
            {
                r = new Rect( pos.x - scl.x * game.atlas_sprite_size[ tex ].x, pos.y - scl.y * game.atlas_sprite_size[ tex ].y, scl.x * game.atlas_sprite_size[ tex ].x * 2f, scl.y * game.atlas_sprite_size[ tex ].y * 2f );
            }

            if( r.Contains( game.mouse_position ) )
            {
                game.mouse_menu_selection = selection;
            }
        }
        /// <summary>
        /// The plain label style: a rotated backdrop at alpha 192 and text at the normal 0% to 40%
        /// pulse, with no mouse test.
        /// </summary>
        public void DrawSmallMessage( string s, Vector2 pos )
        {
            Color c = game.C_ui_bg2;
            c.a = alpha * 192f;
            game.DrawSpriteRotated( pos, Vector2.one * 0.55f, 0.5f * Mathf.PI, c, 6 );
            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            DrawStringSmall( s, pos + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );
        }
        /// <summary>
        /// The alpha of the caller's colour is replaced with the element's alpha. The icon sprite
        /// sits 70 left of pos and the left-aligned price text starts 55 left of it.
        /// </summary>
        public void DrawGoldMessage( Vector2 pos, string s, int button_texture, Color c )
        {
            c.a = alpha * 255f;

            game.DrawSpriteRotated( pos - Vector2.right * 70f, Vector2.one * 0.35f, 0f, c, button_texture );
            DrawStringSmall( s, pos - Vector2.right * 55f + Vector2.up * 3f, 1f, StringOffset.LEFT, c, 255f );
        }
        /// <summary>
        /// Prefixes the label with the prompt text for the given button action. fade scales only
        /// the text alpha, which the convert hint uses to fade its prompt.
        /// </summary>
        public void DrawButtonMessage( Vector2 pos, string s, int action, float fade )
        {
            Color c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            string str = game.GetButtonPrompt( action ) + " " + s;
            DrawStringSmall( str, pos + Vector2.up * 3f, 0.9f, StringOffset.CENTER, c, 255f * fade );
        }
        /// <summary>
        /// The same prompt drawn over a horizontal bar sized to 5 units, at alpha 192.
        /// </summary>
        public void DrawButtonMessageTransform( Vector2 pos, string s, int action )
        {
            Color c = game.C_ui_bg2;
            c.a = alpha * 192f;
            game.DrawSpriteBarHorizontal( pos, 0.275f, 0.275f, 5f, c, 107 );

            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            string str = game.GetButtonPrompt( action ) + " " + s;
            DrawStringSmall( str, pos + Vector2.up * 3f, 0.9f, StringOffset.CENTER, c, 255f );
        }
        /// <summary>
        /// Draws the full shop screen's backdrop, header and gold total. anim_state4 flashes the
        /// gold strip and its number toward C_ui_fg2 and C_ff2, and Update decays it at 1 per unit.
        /// </summary>
        public void DrawShopBackdrop()
        {
            Color c = game.C_ui_bg0;
            game.DrawSpriteUI( position, 20f, 10f, c, 255f * alpha, 51 );

            c = game.C_ui_bg1;
            c.a = alpha * 128f;
            game.DrawSpriteBarHorizontal( RGame.SCREEN_CENTER, CONTROL_BACKDROP, CONTROL_BACKDROP, 25f, c, 6 );

            c = game.C_ui_bg2;
            c.a = alpha * 192f;
            game.DrawSpriteRotated( position - Vector2.up * 280f, Vector2.one * 0.85f, 0.5f * Mathf.PI, c, 4 );
            c = Color.Lerp( c, game.C_ui_fg2, anim_state4 );
            c.a = alpha * 255f;
            game.DrawSpriteRotated( position + Vector2.up * 280f, Vector2.one * 0.85f, 0.5f * Mathf.PI, c, 4 );

            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            c = Color.Lerp( c, game.C_ff2, anim_state4 );
            c.a = alpha * 255f;
            game.DrawSpriteRotated( position + Vector2.up * 280f - Vector2.right * 82f, Vector2.one * 0.65f, 0f, c, 32 );
            DrawStringLarge( game.ConvertToScore( game.total_gold ), position + Vector2.up * 280f + Vector2.right * 12f + Vector2.up * 3f, 0.6f, StringOffset.CENTER, c, 255f );

            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            DrawStringLarge( "SHOP", position - Vector2.up * 280f + Vector2.up * 8f, 1.2f, StringOffset.CENTER, c, 255f );
        }
        /// <summary>
        /// Shows the integer part of the countdown, so 3.4 shows "3". The background and text
        /// brightness follow the fractional part, so they pulse once per second of the countdown.
        /// </summary>
        public void DrawBonusTimer()
        {
            Color c = Color.Lerp( game.C_ui_bg1, game.C_ui_bg2, anim_state2 );
            c.a = alpha * 192f;
            game.DrawSpriteRotated( position, Vector2.one * 1f, 0.5f * Mathf.PI, c, 2 );

            int i = (int)anim_state;
            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.7f );
            DrawStringLarge( i.ToString(), position - Vector2.right * 3f + Vector2.up * 6f, 1.2f, StringOffset.CENTER, c, 255f );
        }
        /// <summary>
        /// Shows banked gold plus gold from the current level. Its background brightens by the
        /// average of the two flash values, and anim_state4 alone pushes the text toward C_ff2.
        /// </summary>
        public void DrawGoldCount()
        {
            Color c = game.C_ui_bg1;
            c = Color.Lerp( c, game.C_ui_fg2, ( anim_state3 + anim_state4 ) * 0.5f );
            c.a = alpha * 192f;
            game.DrawSpriteRotated( position, Vector2.one * 0.85f, 0.5f * Mathf.PI, c, 4 );

            c = Color.Lerp( game.C_ui_fg1, game.C_ui_fg2, anim_state2 * 0.4f );
            c = Color.Lerp( c, game.C_ff2, anim_state4 );
            c.a = alpha * 255f;
            game.DrawSpriteRotated( position - Vector2.right * 82f, Vector2.one * 0.65f, 0f, c, 32 );
            DrawStringLarge( game.ConvertToScore( game.total_gold + game.level_gold ), position + Vector2.right * 12f + Vector2.up * 3f, 0.6f, StringOffset.CENTER, c, 255f );
        }
        /// <summary>
        /// The first line is the hint text. The second, 39 lower in y, sits on a bar and usually
        /// holds a button prompt.
        /// </summary>
        public void DrawHint()
        {
            Color c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            DrawStringSmall( display_string, position + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );

            c = Color.Lerp( game.C_ui_bg1, game.C_ui_bg2, 0.5f );
            c.a = alpha * 192f;
            game.DrawSpriteBarHorizontal( position + Vector2.up * 36f, 0.275f, 0.275f, 6f, c, 107 );
            
            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            DrawStringSmall( display_string2, position + Vector2.up * 39f, 1f, StringOffset.CENTER, c, 255f );
        }
        /// <summary>
        /// Draws a large rotated backdrop, with text pulsing between C_ui_fg1 and C_ui_fg2 over the
        /// full pulse range.
        /// </summary>
        public void DrawMediumText()
        {
            Color c = Color.Lerp( game.C_ui_bg1, game.C_ui_bg2, 0.5f );
            c.a = alpha * 192f;
            game.DrawSpriteRotated( position, Vector2.one * 1.2f, 0.5f * Mathf.PI, c, 4 );

            c = Color.Lerp( game.C_ui_fg1, game.C_ui_fg2, anim_state2 );
            DrawStringLarge( display_string, position + Vector2.up * 3f, 0.9f, StringOffset.CENTER, c, 255f );
        }
        public void DrawUnlockMessage()
        {
            Color c = Color.Lerp( game.C_ui_bg1, game.C_ui_bg2, 0.5f );
            c.a = alpha * 192f;
            game.DrawSpriteRotated( position, Vector2.one * 1f, 0.5f * Mathf.PI, c, 4 );

            c = Color.Lerp( game.C_ui_fg1, game.C_ui_fg2, anim_state2 );
            DrawStringLarge( display_string, position + Vector2.up * 3f, 0.8f, StringOffset.CENTER, c, 255f );
            DrawStringSmall( display_string2, position + Vector2.up * 55f, 1f, StringOffset.CENTER, c, 255f );
        }
        /// <summary>
        /// A half-tinted backdrop with small pulsing text. Used for BASIC_TEXT.
        /// </summary>
        public void DrawBasicText()
        {
            Color c = Color.Lerp( game.C_ui_bg1, game.C_ui_bg2, 0.5f );
            c.a = alpha * 192f;
            game.DrawSpriteRotated( position, Vector2.one * 0.55f, 0.5f * Mathf.PI, c, 6 );

            c = Color.Lerp( game.C_ui_fg2, game.C_ff2, anim_state2 * 0.4f );
            DrawStringSmall( display_string, position + Vector2.up * 3f, 1f, StringOffset.CENTER, c, 255f );
        }
        /// <summary>
        /// Moves the ring to the player's current position each draw. It is rotated by a quarter
        /// turn per controller number returned by TranslateControllerNumber, so each player's arc
        /// starts on a different side.
        /// </summary>
        public void DrawPlayerRing()
        {
            float shield = player.phase_energy;
            int health = player.health;
            float rot = game.TranslateControllerNumber( player.quad ) * 0.5f * Mathf.PI;
            position = player.position;

            // health
            game.DrawPlayerRingHealth( position, player, health, rot, 128, false );
            DrawPlayerRingShield( shield, rot );
        }
        public void DrawPlayerRingShield( float shield, float rot )
        {
            Color c;
            // While phased, the arc uses the player's colours at up to alpha 144. Otherwise it
            // uses dim UI colours at alpha 64. Both are capped at 255 and scaled by the player's
            // alpha and the ring's alpha.
            if( player.phased )
            {
                c = Color.Lerp( player.color, player.color2, anim_state2 * 0.8f );
                c.a = Mathf.Min( 255f, player.alpha * 144f * alpha );
            }
            else
            {
                c = Color.Lerp( game.C_ui_fg1, game.C_ui_fg2, anim_state2 * 0.8f );
                c.a = Mathf.Min( 255f, player.alpha * 64f * alpha );
            }

            // The arc ends 0.1 radians short of a full turn and extends back by shield × 4.512389
            // radians. A full shield of 1 spans about 4.51 radians, and a shield of 0 draws no
            // segments.
            float s = shield * 4.512389f;
            float e = 2f * Mathf.PI - 0.1f;
            DrawArcScale( position, 42f, e - s + rot, e + rot, c, 5f );
        }
        /// <summary>
        /// Anchors the stat panel with the same offsets as PLAYER_DONE plus 60 further left. Odd
        /// quads shift 20 left and even quads 20 right. The keys, bombs and drones slots sit at
        /// -40, 0 and +40.
        /// </summary>
        public void DrawPlayerStats()
        {
            Vector2 pos = RGame.SCREEN_CENTER - Vector2.up * 350f - Vector2.right * ( 300f * game.game_manager.ratio + 60f );
            if( player.quad % 2 == 1 )
            { 
                pos.x -= OFFSET * 0.5f;
            }
            else
            {
                pos.x += OFFSET * 0.5f;
            }

            DrawPlayerAmmo( pos - Vector2.right * ( OFFSET ), highlight[ 2 ], anim_state2, 64, player.ammo_keys );
            DrawPlayerAmmo( pos - Vector2.right * ( 0f ), highlight[ 3 ], anim_state2, 60, player.ammo_bombs );
            DrawPlayerAmmo( pos + Vector2.right * ( OFFSET ), highlight[ 4 ], anim_state2, 61, player.ammo_drones );

            // The shield and health block sits 80 to the right for even quads and 80 to the left
            // for odd quads, the far side from the shift above.
            DrawPlayerHS( pos + Vector2.right * OFFSET * ( player.quad % 2 != 1 ? 2f : -2f ), player.quad % 2 == 1, anim_state2 );

            if( anim_state4 > 0 )
            {
                DrawConvertHint( pos + Vector2.right * ( OFFSET ), highlight[ 4 ], anim_state2, anim_state4 );
            }
        }
        /// <summary>
        /// Places two bar backgrounds ±10 apart in x, with the side order reversed when left_offset
        /// is true. The shield bar is drawn at +off and the health bar at -off.
        /// </summary>
        public void DrawPlayerHS( Vector2 pos, bool left_offset, float pulse )
        {
            float sign = !left_offset ? -0.25f : 0.25f;
            Vector2 off = Vector2.right * ( OFFSET * sign );

            Color c = game.C_ui_bg1;
            c.a = alpha * 192f;
            game.DrawSpriteRotated( pos + off, Vector2.one * 0.3f, 0f, c, 4 );
            game.DrawSpriteRotated( pos - off, Vector2.one * 0.3f, 0f, c, 4 );

            DrawShieldBar( pos + off, pulse );
            DrawHealthBar( pos - off, pulse );
        }
        /// <summary>
        /// The bar's length is phase_energy × 60. With energy 1 the end caps sit at y +30 and -30
        /// with the bar centred at 0. With energy 0.5 the caps sit at 30 and 0 and the bar is
        /// centred at 15. The bar's y scale, energy × 0.46, grows in step.
        /// </summary>
        public void DrawShieldBar( Vector2 pos, float pulse )
        {
            float h = player.phase_energy * OFFSET * 1.5f;

            Color c;
            if( player.phased )
            {
                c = Color.Lerp( player.color, player.color3, pulse );
                
            }
            else
            {
                c = Color.Lerp( game.C_ui_bg2, game.C_ui_fg1, pulse );
            }

            c.a = alpha * 255f;
            game.DrawSpriteRotated( pos + Vector2.up * OFFSET * 0.75f, Vector2.one * 0.08f, 0f, c, 107 );
            game.DrawSpriteRotated( pos + Vector2.up * ( OFFSET * 0.75f - h ), Vector2.one * 0.08f, 0f, c, 107 );
            game.DrawSpriteRotated( pos + Vector2.up * ( OFFSET * 0.75f - h * 0.5f ), Vector2.right * 0.08f + Vector2.up * ( player.phase_energy * 0.46f ), 0f, c, 50 );
        }
        public void DrawHealthBar( Vector2 pos, float pulse )
        {
            Vector2 start = Vector2.up * OFFSET * 0.75f;
            // Pip spacing depends on max_health: 30 for 3, 20 for 4, and 15 otherwise. With 4 pips
            // starting at +30 the pips fall at 30, 10, -10 and -30.
            Vector2 offset = Vector2.up * OFFSET * 0.75f * ( player.max_health == 3 ? 1f : player.max_health == 4 ? 0.66667f : 0.5f );

            // Filled pips get a new random blend of the player's colours every frame, so they
            // shimmer. Empty pips use the steady pulse colour.
            Color c_status = Color.Lerp( player.color, player.color3, UnityEngine.Random.Range( 0f, 1f ) );
            c_status.a = alpha * 255f;
            Color c_current = Color.Lerp( game.C_ui_fg1, game.C_ui_fg2, pulse );
            c_current.a = alpha * 255f;

            for( int i = 0; i < player.max_health; i++ )
            {
                game.DrawSpriteRotated( pos + start - i * offset, Vector2.one * 0.32f, 0f, i < player.health ? c_status : c_current, 128 );
            }

            c_current = Color.Lerp( game.C_ui_fg1, game.C_ui_fg2, pulse );
            c_current.a = alpha * 255f;

            // A small inner dot marks each point of current health on top of the pips drawn above.
            for( int i = 0; i < player.health; i++ )
            {
                game.DrawSpriteRotated( pos + start - i * offset, Vector2.one * 0.1f, 0f, c_current, 57 );
            }
        }
        /// <summary>
        /// Places the health-to-drone prompt 60 in y toward the screen centre: positive for quads 0
        /// and 1, negative otherwise. It shifts 10 in x by quad parity and sits 90 to the right of
        /// the drone slot. flash tints its bar, and button_fade scales both bar and text.
        /// </summary>
        public void DrawConvertHint( Vector2 pos, float flash, float pulse, float button_fade )
        {
            Vector2 offset = Vector2.up * ( OFFSET * ( player.quad <= 1 ? 1.5f : -1.5f ) );
            offset.x -= player.quad % 2 <= 0 ? 10f : -10f;
            Color c = Color.Lerp( game.C_ui_bg2, player.color3, flash );
            c.a = button_fade * 192f * alpha;
            game.DrawSpriteBarHorizontal( pos + offset + Vector2.right * 90f, 0.275f, 0.275f, 5f, c, 107 );
            DrawButtonMessage( pos + offset + Vector2.right * 90f, "HEALTH->DRONE", 2, button_fade );
        }
        /// <summary>
        /// A flash above 0 adds a glow behind the slot and tints its background toward
        /// player.color3. An empty count uses the darker background. Counts of 10 or more are drawn
        /// at 0.9 scale so they fit.
        /// </summary>
        public void DrawPlayerAmmo( Vector2 pos, float flash, float pulse, int tex_index, int num )
        {
            Color c = player.color3;
            
            if( flash > 0f )
            {
                c.a = alpha * flash * 255f;
                game.DrawSpriteRotated( pos, Vector2.one * 0.625f, 0f, c, 3 );
            }

            c = Color.Lerp( num <= 0 ? game.C_ui_bg1 : game.C_ui_bg2, player.color3, flash );
            c.a = alpha * 192f;
            game.DrawSpriteRotated( pos, Vector2.one * 0.6f, 0f, c, 2 );

            c = Color.Lerp( game.C_ui_fg1, game.C_ui_fg2, pulse );
            c.a = alpha * 255f;
            game.DrawSpriteRotated( pos - Vector2.up * ( LARGE_STRING * 0.8f ), Vector2.one * 0.6f, 0f, c, tex_index );
            DrawStringSmall( num.ToString(), pos + Vector2.up * ( LARGE_STRING ) - Vector2.one * 3f, num >= 10 ? 0.9f : 1f, StringOffset.CENTER, c, 255f );
        }
        /// <summary>
        /// The float overload of DrawPlayerUpgrade. When button_fade is positive, a copy of the
        /// icon is drawn on a background tinted by the flash, offset ±60 in y by quad in the same
        /// way as the convert hint.
        /// </summary>
        public void DrawPlayerUpgrade( Vector2 pos, float flash, float pulse, float button_fade, int tex_index, int button_tex )
        {
            Color c = Color.Lerp( game.C_ui_bg1, player.color3, flash );
            c.a = alpha * 192f;
            game.DrawSpriteRotated( pos, Vector2.one * 0.6f, 0f, c, 2 );

            c = Color.Lerp( game.C_ui_fg1, game.C_ui_fg2, pulse );
            c.a = alpha * 255f;
            game.DrawSpriteRotated( pos, Vector2.one * 0.6f, 0f, c, tex_index );

            if( button_fade > 0f )
            {
                c = player.color3;
                c.a = alpha * button_fade * flash * 192f;
                game.DrawSpriteRotated( pos + Vector2.up * ( OFFSET * ( player.quad <= 1 ? 1.5f : -1.5f ) ), Vector2.one * 0.3f, 0f, c, 107 );
                c = game.C_white;
                c.a = alpha * button_fade * 255f;
                game.DrawSpriteRotated( pos + Vector2.up * ( OFFSET * ( player.quad <= 1 ? 1.5f : -1.5f ) ), Vector2.one * 0.6f, 0f, c, tex_index );
            }
        }
        /// <summary>
        /// Returns a HUD anchor in one corner for player index 0 to 3, with x_mod widened by the
        /// screen ratio. For i 0, x_mod 1, y_mod 1 and ratio 1 the result is (centre.x - 100, 90).
        /// Indices 2 and 3 measure y from SCREEN_HEIGHT. Any other index returns the zero vector.
        /// </summary>
        public Vector2 PlayerBase( int i, float x_mod, float y_mod )
        {
            x_mod *= game.game_manager.ratio;

            Vector2 result = Vector2.zero;
            switch( i )
            {
                case 0: result = Vector2.right * ( RGame.SCREEN_CENTER.x - X_OFFSET * x_mod ) + Vector2.up * ( Y_OFFSET * y_mod ); break;
                case 1: result = Vector2.right * ( RGame.SCREEN_CENTER.x + X_OFFSET * x_mod ) + Vector2.up * ( Y_OFFSET * y_mod ); break;
                case 2: result = Vector2.right * ( RGame.SCREEN_CENTER.x - X_OFFSET * x_mod ) + Vector2.up * ( RGame.SCREEN_HEIGHT - Y_OFFSET * y_mod ); break;
                case 3: result = Vector2.right * ( RGame.SCREEN_CENTER.x + X_OFFSET * x_mod ) + Vector2.up * ( RGame.SCREEN_HEIGHT - Y_OFFSET * y_mod ); break;
            }
            return result;
        }
        /// <summary>
        /// Returns the shop panel corner for quad 0 to 3, inset by X_OFFSET2 and Y_OFFSET2. Quad 0
        /// is (320, 200) and quad 3 is (SCREEN_WIDTH - 320, SCREEN_HEIGHT - 200). Other values give
        /// the zero vector.
        /// </summary>
        public Vector2 PlayerShopBase( int i )
        {
            Vector2 result = Vector2.zero;
            switch( i )
            {
                case 0: result = Vector2.right * X_OFFSET2 + Vector2.up * ( Y_OFFSET2 ); break;
                case 1: result = Vector2.right * ( RGame.SCREEN_WIDTH - X_OFFSET2 ) + Vector2.up * ( Y_OFFSET2 ); break;
                case 2: result = Vector2.right * X_OFFSET2 + Vector2.up * ( RGame.SCREEN_HEIGHT - Y_OFFSET2 ); break;
                case 3: result = Vector2.right * ( RGame.SCREEN_WIDTH - X_OFFSET2 ) + Vector2.up * ( RGame.SCREEN_HEIGHT - Y_OFFSET2 ); break;
            }
            return result;
        }
        /// <summary>
        /// Unlike the two methods above, this returns an offset relative to a centre, (±200, ±80),
        /// rather than a screen position, so the caller must add it to its own anchor.
        /// </summary>
        public Vector2 PlayerControlBase( int i )
        {
            Vector2 result = Vector2.zero;
            switch( i )
            {
                case 0: result = -Vector2.right * ( X_OFFSET3 ) - Vector2.up * ( Y_OFFSET3 ); break;
                case 1: result =  Vector2.right * ( X_OFFSET3 ) - Vector2.up * ( Y_OFFSET3 ); break;
                case 2: result = -Vector2.right * ( X_OFFSET3 ) + Vector2.up * ( Y_OFFSET3 ); break;
                case 3: result =  Vector2.right * ( X_OFFSET3 ) + Vector2.up * ( Y_OFFSET3 ); break;
            }
            return result;
        }
        public void DrawStringSmallOutline( string s, Vector2 pos, float scale, StringOffset so, Color c1, Color c2, float alpha_mod )
        {
            c1.a = alpha * alpha_mod;
            // The outline's alpha is alpha cubed times alpha_mod, so it fades out faster than the
            // text. At an element alpha of 0.5 the text is at half strength and the outline at
            // 0.125.
            c2.a = alpha * alpha * alpha * alpha_mod;

            switch( so )
            {
                case StringOffset.CENTER:
                    // Four copies offset by (±1, ±2) in c2 form the outline. The main text is
                    // drawn last so it sits on top.
                    game.DrawStringAlignCenter( s, pos + Vector2.right * 1f + Vector2.up * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos - Vector2.right * 1f + Vector2.up * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos + Vector2.right * 1f - Vector2.up * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos - Vector2.right * 1f - Vector2.up * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos, SMALL_STRING * scale, c1 );
                    break;

                case StringOffset.RIGHT:
                    game.DrawStringAlignCenter( s, pos + Vector2.right * 1f + Vector2.up * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos - Vector2.right * 1f + Vector2.up * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos + Vector2.right * 1f - Vector2.up * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos - Vector2.right * 1f - Vector2.up * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos, SMALL_STRING * scale, c1 );
                    break;

                case StringOffset.LEFT:
                    game.DrawStringAlignCenter( s, pos + Vector2.right * 1f + Vector2.up * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos - Vector2.right * 1f + Vector2.up * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos + Vector2.right * 1f - Vector2.up * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos - Vector2.right * 1f - Vector2.up * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos, SMALL_STRING * scale, c1 );
                    break;
            }
        }
        /// <summary>
        /// The large version of the outline, using the same (±1, ±2) offsets and the cubed outline
        /// alpha, at LARGE_STRING size.
        /// </summary>
        public void DrawStringLargeOutline( string s, Vector2 pos, float scale, StringOffset so, Color c1, Color c2, float alpha_mod )
        {
            c1.a = alpha * alpha_mod;
            c2.a = alpha * alpha * alpha * alpha_mod;

            switch( so )
            {
                case StringOffset.CENTER:
                    game.DrawStringAlignCenter( s, pos + Vector2.right * 1f + Vector2.up * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos - Vector2.right * 1f + Vector2.up * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos + Vector2.right * 1f - Vector2.up * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos - Vector2.right * 1f - Vector2.up * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos, LARGE_STRING * scale, c1 );
                    break;

                case StringOffset.RIGHT:
                    game.DrawStringAlignCenter( s, pos + Vector2.right * 1f + Vector2.up * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos - Vector2.right * 1f + Vector2.up * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos + Vector2.right * 1f - Vector2.up * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos - Vector2.right * 1f - Vector2.up * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos, LARGE_STRING * scale, c1 );
                    break;

                case StringOffset.LEFT:
                    game.DrawStringAlignCenter( s, pos + Vector2.right * 1f + Vector2.up * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos - Vector2.right * 1f + Vector2.up * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos + Vector2.right * 1f - Vector2.up * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos - Vector2.right * 1f - Vector2.up * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos, LARGE_STRING * scale, c1 );
                    break;
            }
        }
        /// <summary>
        /// A single shadow copy offset by (2, 2) in c2, drawn before the text. Both share the same
        /// alpha, unlike the outline helpers.
        /// </summary>
        public void DrawStringLargeShadow( string s, Vector2 pos, float scale, StringOffset so, Color c1, Color c2, float alpha_mod )
        {
            c1.a = alpha * alpha_mod;
            c2.a = alpha * alpha_mod;

            switch( so )
            {
                case StringOffset.CENTER:
                    game.DrawStringAlignCenter( s, pos + Vector2.one * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos, LARGE_STRING * scale, c1 );
                    break;

                case StringOffset.RIGHT:
                    game.DrawStringAlignRight( s, pos + Vector2.one * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignRight( s, pos, LARGE_STRING * scale, c1 );
                    break;

                case StringOffset.LEFT:
                    game.DrawStringAlignLeft( s, pos + Vector2.one * 2f, LARGE_STRING * scale, c2 );
                    game.DrawStringAlignLeft( s, pos, LARGE_STRING * scale, c1 );
                    break;
            }
        }
        /// <summary>
        /// Sets the text size to LARGE_STRING × scale, for example 24 × 0.6 = 14.4. Any alpha
        /// already in c1 is replaced with the element's alpha times alpha_mod, so callers control
        /// strength only through alpha_mod.
        /// </summary>
        public void DrawStringLarge( string s, Vector2 pos, float scale, StringOffset so, Color c1, float alpha_mod )
        {
            c1.a = alpha * alpha_mod;

            switch( so )
            {
                case StringOffset.CENTER:
                    game.DrawStringAlignCenter( s, pos, LARGE_STRING * scale, c1 );
                    break;

                case StringOffset.RIGHT:
                    game.DrawStringAlignRight( s, pos, LARGE_STRING * scale, c1 );
                    break;

                case StringOffset.LEFT:
                    game.DrawStringAlignLeft( s, pos, LARGE_STRING * scale, c1 );
                    break;
            }
        }
        /// <summary>
        /// The small version of the drop shadow, at SMALL_STRING size with the shadow offset by (2,
        /// 2).
        /// </summary>
        public void DrawStringSmallShadow( string s, Vector2 pos, float scale, StringOffset so, Color c1, Color c2, float alpha_mod )
        {
            c1.a = alpha * alpha_mod;
            c2.a = alpha * alpha_mod;

            switch( so )
            {
                case StringOffset.CENTER:
                    game.DrawStringAlignCenter( s, pos + Vector2.one * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignCenter( s, pos, SMALL_STRING * scale, c1 );
                    break;

                case StringOffset.RIGHT:
                    game.DrawStringAlignRight( s, pos + Vector2.one * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignRight( s, pos, SMALL_STRING * scale, c1 );
                    break;

                case StringOffset.LEFT:
                    game.DrawStringAlignLeft( s, pos + Vector2.one * 2f, SMALL_STRING * scale, c2 );
                    game.DrawStringAlignLeft( s, pos, SMALL_STRING * scale, c1 );
                    break;
            }
        }
        /// <summary>
        /// Most text in this class goes through this method. The size is SMALL_STRING × scale, so
        /// 0.9 gives 10.8, and the colour's own alpha is always replaced by alpha × alpha_mod.
        /// </summary>
        public void DrawStringSmall( string s, Vector2 pos, float scale, StringOffset so, Color c1, float alpha_mod )
        {
            c1.a = alpha * alpha_mod;

            switch( so )
            {
                case StringOffset.CENTER:
                    game.DrawStringAlignCenter( s, pos, SMALL_STRING * scale, c1 );
                    break;

                case StringOffset.RIGHT:
                    game.DrawStringAlignRight( s, pos, SMALL_STRING * scale, c1 );
                    break;

                case StringOffset.LEFT:
                    game.DrawStringAlignLeft( s, pos, SMALL_STRING * scale, c1 );
                    break;
            }
        }
        public void DrawArcScale( Vector2 pos, float radius, float start_angle, float end_angle, Color c, float thickness )
        {
            // The segment count is the angular span divided by segment_angle, rounded. A span of
            // 4.512 radians gives 86 segments. A zero or negative span gives no segments, so
            // nothing is drawn.
            int num_segments = (int)Mathf.Round( ( end_angle - start_angle ) / segment_angle );

            Vector2 end;
            // The thickness argument is converted through ScaleTransform after dividing by 64, so
            // callers pass it in the same units as the other sprite scales.
            thickness = game.ScaleTransform( thickness / 64f );

            for( int i = 0; i < num_segments; i++ )
            {
                // Each segment is centred half a step into its slice, so the first and last
                // segments line up with the requested start and end angles.
                float angle = ( i * segment_angle ) + start_angle + segment_angle * 0.5f;  // get the current angle
                end = pos + game.AngleToVector( angle ) * radius;     // calculate the end point
                // The segment's length scale grows with radius / 500 so that larger arcs still
                // close up. Adding π/2 turns the sprite along the tangent of the circle.
                Vector2 scl = Vector2.right * thickness + Vector2.up * ( radius / 500f );
                angle += 0.5f * Mathf.PI;
                game.DrawSpriteRotated( end, scl, angle, c, 108 );
            }
        }
    }
}
