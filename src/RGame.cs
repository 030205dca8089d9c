/*
 * Holds the game's shared constants, tuning tables, color palette and runtime state in one partial
 * class, and its constructor builds the object graph. The constructor takes the UnityManager and
 * its audio layer. It then allocates one ParticleManager per particle type, the gameplay managers,
 * the camera and input, the atlas table and three UI managers, passing each one a reference to
 * this instance. It calls InitializeGlobals only after all of those exist, and finally clears
 * paused. Most fields are public and mutable.
 */
using UnityEngine;

namespace Ralvelia
{
public partial class RGame
{
	public const float BORDERS_THICK = 1000;

	/// <summary>
	/// Equals 1/255 to float precision, so 255 * CONVERT comes out at about 1.
	/// </summary>
	public const float CONVERT = 0.003921569f;
	public const int NUM_TEXT_CHARS = 256;
	
	private const float STRING_OFFSET = 0.41f;
	
	public static float EDGE = 0.02f;
	/// <summary>
	/// Static initializers run in textual order, so EDGE is already 0.02 here and EDGE_2 becomes
	/// 10.24. This is computed once; assigning EDGE later does not update EDGE_2.
	/// </summary>
	public static float EDGE_2 = EDGE * 512;

	// Assumption is that screen ratio is 16:9
	public const int VIEWPORT_WIDTH = 1280;	// 512 + 256 + 512
	public const int VIEWPORT_HEIGHT = 720;
	/// <summary>
	/// Float copies of the viewport size, so arithmetic with them stays in floating point.
	/// </summary>
	public const float SCREEN_WIDTH = VIEWPORT_WIDTH;	// SCREEN_CENTER is half of these
	public const float SCREEN_HEIGHT = VIEWPORT_HEIGHT;
	
	/// <summary>
	/// Frame durations in seconds: 1/60 ≈ 0.0167, 1/20 = 0.05 and 1/30 ≈ 0.0333. TOO_SLOW therefore
	/// lies between IDEAL and MINIMUM.
	/// </summary>
	public static float FRAMETIME_IDEAL = 1 / 60.0f;
	public static float FRAMETIME_MINIMUM = 1 / 20.0f;
	public static float FRAMETIME_TOO_SLOW = 1 / 30.0f;

	/// <summary>
	/// Both start at neutral values: a ratio of 1 and the same 1/60 s as FRAMETIME_IDEAL.
	/// </summary>
	public static float FRAMETIME_RATIO = 1;
	public static float FRAMETIME_ACTUAL = 1f / 60.0f;

	/// <summary>
	/// VIEWPORT_WIDTH / 2 and VIEWPORT_HEIGHT / 2 are integer divisions, but both sizes are even,
	/// so the center is exactly (640, 360).
	/// </summary>
	public static Vector2 SCREEN_CENTER = new Vector2(VIEWPORT_WIDTH / 2, VIEWPORT_HEIGHT / 2);

	public const float TOP_BORDER = 50;
	public const float SIDE_BORDER = 100;

	public const float ARENA_MAX_WIDTH = 6100;
	public const float ARENA_MAX_HEIGHT = 4100;
	/// <summary>
	/// Exactly half of ARENA_MAX_WIDTH and ARENA_MAX_HEIGHT. It is a non-readonly static, so it can
	/// be reassigned at runtime.
	/// </summary>
	public static Vector2 ARENA_CENTER = new Vector2(3050, 2050);

	/// <summary>
	/// These angles are in radians despite the names: DEGREES_360 is 2π ≈ 6.2831855 and DEGREES_1
	/// is π/180 ≈ 0.01745.
	/// </summary>
	public const float DEGREES_360 = 6.2831855f;
	public const float DEGREES_270 = 4.712389f;
	public const float DEGREES_180 = 3.1415927f;
	public const float DEGREES_120 = 2.0943952f;
	public const float DEGREES_90 = 1.5707964f;
	public const float DEGREES_60 = 1.0471976f;
	public const float DEGREES_45 = 0.7853982f;
	public const float DEGREES_30 = 0.5235988f;
	public const float DEGREES_15 = 0.2617994f;
	public const float DEGREES_1 = 0.017453292f;
	public const float DEGREES_0 = 0;
	public const float QUARTERPI = Mathf.PI / 4;	// SpawnManager.PlayerStart: start rotation in eighths of a turn
		
	// Atlas Setup
	public int atlas_width;
	public int atlas_height;

	/// <summary>
	/// Stays null until the constructor allocates 129 entries for the 2048 x 2048 atlas.
	/// </summary>
	public AtlasCoord[] atlas_coordinates;
	
	// Normalized Atlas
	public int atlas_width_n = 1024;
	public int atlas_height_n = 1024;
	
	/// <summary>
	/// The normalized atlas table is allocated at field initialization with 25 entries, unlike
	/// atlas_coordinates.
	/// </summary>
	public AtlasCoordN[] atlas_coordinates_n = new AtlasCoordN[25];
	// Render Layers
	public UnityRenderLayer url_floor;
	public UnityRenderLayer url_base;
	public UnityRenderLayer url_rr;
	public UnityRenderLayer url_add;
	public UnityRenderLayer url_top;

	public bool hide_ui;

	public float bg_rot;
	public float bg_rot2;
	public float bg_pulse;
	public float bg_pulse_out;
	
	public float fade_rot;

	public bool border_fade_out = true;
	public float border_fade;
	
	public float level_glow;
	public Color C_level_borders;
	
	private float edge_offset;
	private float edge_scale;

	// Atlas UVS
	public Vector2[] atlas_left_top_b;
	public Vector2[] atlas_right_bottom_b;
	public Vector2[] atlas_sprite_size_b;
	
	public Vector2[] atlas_left_top_n;
	public Vector2[] atlas_right_bottom_n;
	public Vector2[] atlas_sprite_size_n;

	public Vector2[] atlas_left_top;
	public Vector2[] atlas_right_bottom;
	public Vector2[] atlas_sprite_size;

	public Vector2[] text_left_top;
	public Vector2[] text_right_bottom;
	public Vector2[] text_width_height;
	public Vector2[] text_offset;
	public float[] text_advance;

	public Vector3[] vertices;
	public Vector2[] UVs;
	public Color[] colors;
	
	public int numTotalQuads;
	public int quadIndex;
	public float z_offset;	

	private int start_index;

	/// <summary>
	/// One slot per character code below NUM_TEXT_CHARS (256).
	/// </summary>
	public CharacterInfo[] char_infos = new CharacterInfo[NUM_TEXT_CHARS];
	public int char_res_w = 256;
	public int char_res_h = 256;
	public int char_height = 41;
	public int char_base = 41;

	public bool slow_frametime;

	// What the level sets as bounds
	public float arena_width = 1500;
	public float arena_height = 1500;
	public float arena_corner = 200;

	/// <summary>
	/// The ±750 offsets are literals matching half of the default arena_width and arena_height of
	/// 1500. They give left 2300, right 3800, top 1300 and bottom 2800, with top numerically
	/// smaller than bottom. Changing arena_width or arena_height does not move these bounds.
	/// </summary>
	public float arena_left = ARENA_CENTER.x - 750;
	public float arena_right = ARENA_CENTER.x + 750;
	public float arena_top = ARENA_CENTER.y - 750;
	public float arena_bottom = ARENA_CENTER.y + 750;
	
	
	
	// Color Scheme
	public Color C_ui_backdrop1 = new Color(30, 0, 100);
	public Color C_ui_backdrop2 = new Color(50, 0, 150);
	public Color C_ui_outline1 = new Color(80, 80, 225);
	public Color C_ui_outline2 = new Color(160, 160, 240);
	public Color C_ui_highlight1 = new Color(200, 100, 250);
	public Color C_ui_highlight2 = new Color(220, 200, 255);
	
	public Color C_stars1 = new Color(75, 50, 200);
	public Color C_stars2 = new Color(100, 100, 220);

	public Color C_super_color1 = new Color(50, 150, 20);
	public Color C_super_color2 = new Color(120, 200, 50);
	public Color C_super_color3 = new Color(200, 240, 100);

	public Color C_enemy_yellow1 = new Color(195, 115, 0);
	public Color C_enemy_yellow2 = new Color(225, 205, 40);
	public Color C_enemy_yellow3 = new Color(255, 235, 80);
	
	public Color C_enemy_red1 = new Color(195, 0, 0);
	public Color C_enemy_red2 = new Color(225, 80, 80);
	public Color C_enemy_red3 = new Color(255, 190, 190);
	
	public Color C_friendly0 = new Color(150, 40, 0);
	public Color C_friendly1 = new Color(200, 100, 20);
	public Color C_friendly2 = new Color(220, 200, 60);
	public Color C_friendly3 = new Color(240, 245, 80);
	public Color C_friendly4 = new Color(250, 250, 120);
	
	public Color C_ui_bg0 = new Color(0, 0, 0);
	public Color C_ui_bg1 = new Color(15, 10, 60);
	public Color C_ui_bg2 = new Color(25, 15, 105);
	public Color C_ui_fg1 = new Color(45, 25, 155);
	public Color C_ui_fg2 = new Color(65, 35, 230);
	public Color C_ff1 = new Color(0, 0, 255);
	public Color C_ff2 = new Color(200, 250, 255);
	
	/// <summary>
	/// The C_ui1_* set repeats the C_ui_bg1 through C_ff2 values exactly. Each set C_ui1_* to
	/// C_ui6_* has the same six members: bg1, bg2, fg1, fg2, ff1 and ff2.
	/// </summary>
	public Color C_ui1_bg1 = new Color(15, 10, 60);
	public Color C_ui1_bg2 = new Color(25, 15, 105);
	public Color C_ui1_fg1 = new Color(45, 25, 155);
	public Color C_ui1_fg2 = new Color(65, 35, 230);
	public Color C_ui1_ff1 = new Color(0, 0, 255);
	public Color C_ui1_ff2 = new Color(200, 250, 255);
	
	public Color C_ui2_bg1 = new Color(50, 10, 0);
	public Color C_ui2_bg2 = new Color(85, 20, 0);
	public Color C_ui2_fg1 = new Color(130, 50, 0);
	public Color C_ui2_fg2 = new Color(180, 80, 5);
	public Color C_ui2_ff1 = new Color(200, 100, 0);
	public Color C_ui2_ff2 = new Color(250, 240, 200);
	
	public Color C_ui3_bg1 = new Color(10, 50, 0);
	public Color C_ui3_bg2 = new Color(20, 85, 0);
	public Color C_ui3_fg1 = new Color(50, 125, 5);
	public Color C_ui3_fg2 = new Color(120, 180, 15);
	public Color C_ui3_ff1 = new Color(210, 230, 0);
	public Color C_ui3_ff2 = new Color(240, 255, 170);
	
	public Color C_ui4_bg1 = new Color(45, 0, 50);
	public Color C_ui4_bg2 = new Color(80, 0, 85);
	public Color C_ui4_fg1 = new Color(120, 5, 130);
	public Color C_ui4_fg2 = new Color(190, 10, 205);
	public Color C_ui4_ff1 = new Color(200, 0, 240);
	public Color C_ui4_ff2 = new Color(240, 180, 250);

	public Color C_ui5_bg1 = new Color(30, 30, 30);
	public Color C_ui5_bg2 = new Color(70, 70, 70);
	public Color C_ui5_fg1 = new Color(110, 110, 110);
	public Color C_ui5_fg2 = new Color(150, 150, 150);
	public Color C_ui5_ff1 = new Color(220, 220, 0);
	public Color C_ui5_ff2 = new Color(250, 250, 225);



	public Color C_ui6_bg1 = new Color(45, 30, 0);
	public Color C_ui6_bg2 = new Color(90, 60, 5);
	public Color C_ui6_fg1 = new Color(135, 95, 15);
	public Color C_ui6_fg2 = new Color(185, 135, 40);
	public Color C_ui6_ff1 = new Color(225, 210, 0);
	public Color C_ui6_ff2 = new Color(255, 245, 220);
	
	public Color C_upgrade1 = new Color(200, 50, 0);
	public Color C_upgrade2 = new Color(220, 150, 0);
	public Color C_upgrade3 = new Color(250, 250, 0);
	
	public Color C_ammo1 = new Color(150, 0, 70);
	public Color C_ammo2 = new Color(200, 50, 150);
	public Color C_ammo3 = new Color(240, 100, 220);
	
	public Color C_exit1 = new Color(240, 0, 100);
	public Color C_exit2 = new Color(200, 0, 250);
	public Color C_exit3 = new Color(50, 0, 250);

	/// <summary>
	/// The four enemy color groups c0 to c3, and the shield group after them, each hold four
	/// shades.
	/// </summary>
	public Color C_enemy_c0_1 = new Color(110, 0, 0);
	public Color C_enemy_c0_2 = new Color(160, 10, 10);
	public Color C_enemy_c0_3 = new Color(210, 90, 90);
	public Color C_enemy_c0_4 = new Color(240, 140, 140);
	
	public Color C_enemy_c1_1 = new Color(90, 0, 100);
	public Color C_enemy_c1_2 = new Color(150, 0, 170);
	public Color C_enemy_c1_3 = new Color(200, 50, 220);
	public Color C_enemy_c1_4 = new Color(240, 130, 255);

	public Color C_enemy_c2_1 = new Color(0, 0, 150);
	public Color C_enemy_c2_2 = new Color(20, 20, 210);
	public Color C_enemy_c2_3 = new Color(90, 90, 250);
	public Color C_enemy_c2_4 = new Color(160, 160, 255);
	
	public Color C_enemy_c3_1 = new Color(0, 70, 80);
	public Color C_enemy_c3_2 = new Color(10, 130, 140);
	public Color C_enemy_c3_3 = new Color(70, 190, 200);
	public Color C_enemy_c3_4 = new Color(140, 240, 250);
	
	public Color C_enemy_shield_1 = new Color(30, 30, 30);
	public Color C_enemy_shield_2 = new Color(0, 0, 0);
	public Color C_enemy_shield_3 = new Color(70, 70, 70);
	public Color C_enemy_shield_4 = new Color(130, 130, 130);

	public Color C_white = new Color(240, 240, 240);
	public Color C_white2 = new Color(255, 255, 255);
	public Color C_gray = new Color(140, 140, 140);
	public Color C_black = new Color(0, 0, 0);

	public float fade_fill;
	
	public bool mouse_locked;
	public bool mouse_moved;
	public Vector2 mouse_position;
	public RaycastHit raycast_hit;

	public float brightness_overload;

	public float flare_overload;

	public float pulse;
	public float pulse_out;

	public Vector2 aim_pos = Vector2.zero;
	public float aim_sensitivity = 2;
	public float aim_max = 500;
	public bool aim_show_reticle;

	public bool using_game_pad;

	public Stats[] slot;

	public Achievements achievements;

	// Player Stats
	public int wave_num;
	public int level_gold;
	public int total_gold;

	public bool reduced_effects;
	public bool boss_active;
	public bool cheats;
	public bool dbl_control;

	public int difficulty;
	/// <summary>
	/// Every d_ table below has three entries, lined up with these three names. With difficulty =
	/// 1, for example, the name is "HOT" and d_enemy_hp gives 1.
	/// </summary>
	public string[] difficulty_string = {"WARM", "HOT", "VOLCANIC"};
	
	public float[] d_player_flash = {4, 3, 2.5f};
	
	public float[] d_enemy_hp = {0.7f, 1, 1.275f};
	public float[] d_enemy_ngp_hp = {1, 1.2f, 1.4f};
	public float[] d_enemy_move = {0.75f, 1, 1.25f};
	public float[] d_enemy_ngp_move = {1, 1.15f, 1.35f};
	public float[] d_enemy_turn = {0.75f, 1.1f, 1.5f};
	/// <summary>
	/// Refire, respawn and push shrink as the index rises, while hp, move and turn grow. A higher
	/// index gives smaller values in the first group and larger values in the second.
	/// </summary>
	public float[] d_enemy_refire = {1.5f, 1, 0.8f};
	public float[] d_enemy_respawn = {1.2f, 1, 0.85f};
	public float[] d_enemy_shots = {0.8f, 1, 1.2f};
	public float[] d_enemy_ngp_shots = {0.95f, 1.1f, 1.25f};
	public float[] d_enemy_push = {1.75f, 1, 0.65f};
	public float[] d_enemy_pulsar = {0.8f, 1, 1.25f};
	public float[] d_enemy_homing = {0.6f, 1, 1.1f};
	public int[] d_enemy_mine = {18, 12, 10};
	
	public int gold_small = 5;
	public int gold_medium = 25;
	public int gold_large = 200;
	
	public int[] d_upgrade_price = {1, 2, 3};
	public int[] d_drone_price = {20, 50, 75};
	public int[] d_bomb_price = {1000, 1500, 2000};
	public int[] d_key_price = {2000, 3000, 4000};
	public int[] d_ship_price = {50, 100, 200};

	public int new_game_gold = 20;
	public int new_game_plus_gold = 50;
	/// <summary>
	/// Has five entries rather than three, so it does not follow the difficulty index.
	/// </summary>
	public float[] damage_multiplier = {1, 1, 0.75f, 0.7f, 0.6f};
	
	/// <summary>
	/// These three tables each have ten entries in step. The entries marked 1 in upgrade_unlocks
	/// are exactly the ones priced -1 in upgrade1_prices.
	/// </summary>
	public int[] upgrade_unlocks = {1,1,1,0,0,0,0,0,0,0};
	public int[] upgrade1_prices = { -1, -1, -1, 100, 100, 150, 100, 200, 100, 150 };
	public int[] upgrade2_prices = { 500, 400, 400, 500, 750, 1000, 750, 1000, 500, 600 };
	
	public int upgrade_slots_unlocked;
	
	public bool show_shop;
	public bool paused;
	public bool half_speed;
	
	public bool option_sfx = true;
	public bool option_music = true;
	public bool option_vsync = true;
	public bool pause_hide;

	public float timer1;
	public float timer2;

	public bool running_slow;
	public int frame_counter_2;
	public int frame_counter_3;

	public bool trial_mode;
	public bool hard_mode;
	public bool[] alternating;

	public int sound_spawn;
	public int sound_hit;
	public int sound_shield;
	public int sound_small_die;
	public int sound_large_die;

	public int sound_drone_spawn;
	public int sound_player_shield;
	public int sound_electro;
	
	public float music_fade;
	public float music_volume;
	/// <summary>
	/// Starts at -1 while music_track_next starts at 0, so the two differ before anything is
	/// played.
	/// </summary>
	public int music_track_playing = -1;
	public int music_track_next;

	public float achieve_timer;
	public bool opened_door;

	// Manager Declarations
	public ParticleManager[] particle_manager;
	public PlayerManager player_manager;
	public EnemyManager enemy_manager;
	public FriendlyManager friendly_manager;
	public ProjectileManager projectile_manager;
	public ItemManager item_manager;
	public SpawnManager spawn_manager;
	public BlockerManager blocker_manager;
	public CellManager cell_manager;
	public UIManager[] ui_manager;
	public Camera camera;
	public InputManager input;
	
	public UnityAudioLayer audio;
	
	public UnityManager game_manager;

	// Flow
	public GameState game_state;
	public GameState next_game_state;
	public int sub_state;
	public float state_timer;

	/// <summary>
	/// These UI handles start at -1 rather than the default 0.
	/// </summary>
	public int start_ui = -1;
	public int menu_ui = -1;
	public int menu_selection;
	public int mouse_menu_selection = -1;
	public int menu_state;

	public int save_slot = -1;
	public bool new_game;
	public bool new_game_plus;
	public int player_config = -1;

	public bool can_new_game_plus;
	public bool can_continue;

	public bool load_data;
	
	/// <summary>
	/// Four entries, the same count as the player_shop_* and player_points_remaining arrays below.
	/// </summary>
	public int[] player_controller = { -1, -1, -1, -1 };

	public KeyCode captured_input;

	public float ending_fade;
	public float credit_timer;

	public int bg_sub_state;

	public bool bg_demo = true;
	public int demo_player_level;
	public int demo_enemy_level;

	public Vector2[] spawn_pos = new Vector2[10];
	
	public int death_tip;
	
	public float dead_acc = -1;

	public float wave_timer;

	public int ui_gold = -1;
	public int ui_timer = -1;
	public bool need_to_save;

	public bool bonus_exit;
	public bool first_trigger;
	public bool no_damage = true;

	public int level_kills;

	/// <summary>
	/// Per-player shop state, four entries each. Selection, row and state start at 0, while the UI
	/// handles start at -1.
	/// </summary>
	public int[] player_shop_state = new int[4];
	public int[] player_shop_ui = { -1, -1, -1, -1 };
	public int[] player_shop_selection = new int[4];
	public int[] player_shop_row = new int[4];

	public int[] player_points_remaining = new int[4];

	public int shop_bg_ui = -1;
	public int shop_help_ui = -1;

	public int[] old_selection = new int[4];

	public int pause_state;
	public float pause_timer;
	public int pause_ui = -1;

	public int bg_color;

	public RGame(UnityManager gm) // Constructor
	{
		// Stored first, because the very next step reads the audio layer from it.
		game_manager = gm;

		// Setup Audio Manager
		audio = game_manager.audio_layer_script;

		// Memory Allocation
		
		particle_manager = new ParticleManager[(int)ParticleType.num];
		// Creates one manager for each ParticleType value below ParticleType.num, with capacity
		// ParticleManager.max_pt[i]. max_pt therefore needs at least num entries.
		for (int i = 0; i < (int)ParticleType.num; i++)
		{
			particle_manager[i] = new ParticleManager((ParticleType)i, this, ParticleManager.max_pt[i]);
		}

		// Each manager is constructed with this instance before InitializeGlobals runs, so globals
		// are not yet set up while these constructors execute.
		player_manager = new PlayerManager(this);
		enemy_manager = new EnemyManager(this);
		friendly_manager = new FriendlyManager(this);
		projectile_manager = new ProjectileManager(this);
		item_manager = new ItemManager(this);
		spawn_manager = new SpawnManager(this);
		blocker_manager = new BlockerManager(this);
		cell_manager = new CellManager(this);
		camera = new Camera(this);
		input = new InputManager(this);
		
		// The full atlas is 2048 x 2048, twice the 1024 of the normalized atlas fields.
		atlas_width = 2048;
		atlas_height = 2048;
		atlas_coordinates = new AtlasCoord[129];

		ui_manager = new UIManager[3];
		// Construction and Initialize are split into two loops. All three slots are filled before
		// any Initialize(i) call, so no call runs while a later slot is still null.
		for (int i = 0; i < 3; i++)
		{
			ui_manager[i] = new UIManager(this);
		}

		for (int i = 0; i < 3; i++)
		{
			ui_manager[i].Initialize(i);
		}

		// Runs last, after every manager and array above has been allocated.
		InitializeGlobals();

		// paused already defaults to false. Setting it after InitializeGlobals guarantees the game
		// starts unpaused whatever that call did.
		paused = false;
	}
}

}
