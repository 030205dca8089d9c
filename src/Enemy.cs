/*
 * Holds the state and per-frame behaviour of one enemy slot in a reused pool: the constructor
 * leaves it not alive, and Create (or CreateSpawner, which calls Create and then overrides some
 * values) fills in stats, colours and textures by type and scales them for difficulty. Each frame
 * Update fades the enemy in or out and calls MaybeMove for steering and the boss stage machines.
 * Once the enemy is fully visible it also calls MaybeFire and, for spawners, MaybeSpawn. The
 * fields refire, fire_time, stage and respawn are shared timers: MaybeMove and MaybeFire both read
 * and reset them, so one type's pattern often spans both methods. Damage goes through ApplyDamage
 * or ApplyDamageBypass, and Destroy(false) starts a death animation that Update finishes by
 * freeing the slot.
 */
using UnityEngine;

namespace Ralvelia
{
	/// <summary>
	/// The code reaches other enemies as game.enemy_manager.enemy[n], where n is their enemy_num.
	/// Members such as position, movement, size, rotation, cell and collide_normal are used here
	/// but not declared in this class.
	/// </summary>
	public class Enemy : EntityBase
	{
		/// <summary>
		/// Slot index of this enemy. It is also used to stagger work across frames (enemy_num % 2
		/// and % 3 against the game's frame counters), as the owner id given to spawned children,
		/// and to vary the first mine check.
		/// </summary>
		public int enemy_num;

		/// <summary>
		/// Create assigns all four indices per type; texture_index3 defaults to -1 and stays -1 for
		/// rockets, minispins, swarms and leapers.
		/// </summary>
		public int texture_index;
		public int texture_index2;
		public int texture_index3;
		public int texture_index4;

		/// <summary>
		/// Starts at 0 in Create and rises while fade_in is set; firing, spawning and player
		/// collisions wait until it passes 0.99. A dying enemy is freed when it reaches 0, and
		/// warpers and BOSS2 drive it down to vanish before teleporting.
		/// </summary>
		public float alpha;

		/// <summary>
		/// The four colours are set per type in Create; color2 and color4 are copied onto most
		/// projectiles this enemy fires, so changing them also recolours its shots.
		/// </summary>
		public Color	color;
		public Color	color2;
		// Used for shield
		public Color	color3;
		public Color	color4;

		/// <summary>
		/// Defaults to 0.3 per axis; Destroy(false) grows it by 1.3 and the dying branch of Update
		/// then shrinks it 0.08 per frame.
		/// </summary>
		public Vector2 scale;

		/// <summary>
		/// Create always sets this true; only Update reads it.
		/// </summary>
		public bool fade_in;

		/// <summary>
		/// Hit flash in the range 0..1: ApplyDamage adds to it and caps it at 1, Update lowers it
		/// by 1.5 per unit of FRAMETIME_ACTUAL, and rockets use it to widen their attack detection
		/// range.
		/// </summary>
		public float flash;

		/// <summary>
		/// pulse_offset is a random phase in 0..2π so enemies do not pulse in step; pulse_out is
		/// recomputed each live frame as 0.5 + 0.5·sin(...), so it stays in 0..1.
		/// </summary>
		public float pulse_offset;
		public float pulse_out;

		/// <summary>
		/// Create sets this to true just before it is tested, so the spawn rings always play;
		/// spawn_position keeps the creation point.
		/// </summary>
		public bool spawn_effects;
		public Vector2 spawn_position;

		/// <summary>
		/// Scales the size and growth of the spawn rings in Create; 2 for large and boss types, 1
		/// to 1.5 for the rest.
		/// </summary>
		public float exp_modifier;

		public float death_timer;
		/// <summary>
		/// Set by Destroy(false) and checked by Destroy itself, so a second destroy request during
		/// the death animation does nothing.
		/// </summary>
		public bool dying;

		// ENEMY TYPE: Determines appearance and behavior, as well as enemy stats
		public EnemyType	type;

		/// <summary>
		/// Scaled by the difficulty tables at the end of Create; it can go below zero before
		/// Destroy runs.
		/// </summary>
		public float hp;

		// Large: these are the bulkier ships, may have special movement/collision rules
		public bool large;
		/// <summary>
		/// Stationary types also get avoidance 0, so PushEnemies does not move them.
		/// </summary>
		public bool stationary;	// Are stationary, do not care about collisions with them
		public bool border_collide;
		/// <summary>
		/// A boss sets game.boss_active at creation and clears it on death. It uses the whole-pool
		/// branch of PushEnemies, gets a smaller hit flash, and drops more gold.
		/// </summary>
		public bool boss;

		/// <summary>
		/// Used in PushEnemies as the strength with which this enemy is shoved away from an
		/// overlapping neighbour; 0 means it is never shoved there.
		/// </summary>
		public float avoidance;	// For snakes and such, how much they try to avoid each other

		// Used for determining how much health has been lost when spawning for the health meter
		public float base_hp;
		// How much speed is lost when the enemy is struck
		public float recover;
		/// <summary>
		/// Multiplied with the hit direction and the stun_push entry in ApplyDamage; large enemies
		/// other than BULK ignore it.
		/// </summary>
		public float push;	// How much big enemies are pushed when struck

		/// <summary>
		/// Chosen from the wave number for BULK and TANK; TANK uses it to scale size, hp, turn rate
		/// and shot type.
		/// </summary>
		public int level;	// When shooting it alternates based on this

		/// <summary>
		/// Defaults to 0.9; shielded mines in new game plus use 0.675.
		/// </summary>
		public float shield_draw;	// Factor for how the shield is drawn (to show contact)

		// How this enemy spawns other enemies
		public EnemyType	spawn_type;
		/// <summary>
		/// spawn_texture is not assigned in this file.
		/// </summary>
		public int spawn_texture;
		/// <summary>
		/// Upper bound on this spawner's live children, compared with ChildrenCount(enemy_num) in
		/// MaybeSpawn; CreateSpawner sets it between 10 and 25.
		/// </summary>
		public int max_spawns;
		/// <summary>
		/// Base respawn delay; MaybeSpawn multiplies it by a random factor and the difficulty
		/// respawn table.
		/// </summary>
		public float respawn_rate;
		/// <summary>
		/// Countdown to the next spawn, in FRAMETIME_RATIO units, starting at a random 20..60.
		/// BOSS3 reuses it as its wave timer, and BOSS4 reuses it to hold an hp threshold rather
		/// than a time.
		/// </summary>
		public float respawn;

		// For homing projectiles, so we know who they came from and can get their target
		public int owner;

		//Firing time remaining
		public float refire;		//60 = 1 sec
		/// <summary>
		/// Multiplied by stun_fire[stun] in ApplyDamage, so a stun level of 0 never delays firing.
		/// </summary>
		public float refire_stun;	// Add this much refire time when struck

		// Used for timed events to vary firing pattern, and for ending melee, etc.
		public float fire_time;

		// Used for multiple stage behaviors
		public int stage;

		public bool shield;
		/// <summary>
		/// For ordinary large enemies it is the number of small gold items SpewGold drops. Bosses
		/// also drop gold/2 medium and gold/4 large items.
		/// </summary>
		public int gold;	// Amount of random gold to drop when killed, based on level

		/// <summary>
		/// Leapers advance it in MoveCircular to trace a circle; skaters turn towards it and get a
		/// new value from CollideReaction.
		/// </summary>
		public float heading;	// Angle leapers circle along and skaters turn towards
		/// <summary>
		/// Chooses which side (+π/2 or −π/2 from the facing) circlers, fighters and bosses strafe
		/// towards; collisions and BOSS2's stage change flip it.
		/// </summary>
		public bool alternate = true;		// Used by fighters and teleporters
		// For spawners with their own ships
		public bool	spawner;

		// Stun multipliers have to go here...
		public float[] stun_push = {0.75f, 1.8f, 3f};
		/// <summary>
		/// The three stun tables are indexed by a projectile's stun level, so the level must be 0,
		/// 1 or 2. With stun 2 a small enemy is pushed 3× push, keeps 98% of recover, and gains
		/// 2.5× refire_stun.
		/// </summary>
		public float[] stun_recover = {1f, 0.99f, 0.98f};
		public float[] stun_fire = {0f, 1.5f, 2.5f};
		/// <summary>
		/// Indexed by the player's upgrade_push in CollideWithPlayers; level 0 arcs deal no damage.
		/// </summary>
		public float[] electro_damage = {0f, 2.5f, 4f};

		// Temporary enemy targeting variables
		public Vector2  target_dir;        // Vector towards target for MoveTowardsPlayerAvoid
		/// <summary>
		/// The target fields are a cache. They are refreshed only on frames where enemy_num % 2
		/// equals game.frame_counter_2 and read every frame. target_dir_normal is target_dir
		/// divided by max(1, distance), so a player on top of the enemy gives a zero vector instead
		/// of a division by zero.
		/// </summary>
		public Vector2  target_dir_normal; // Vector towards target for MoveTowardsPlayerAvoid
		public float    target_dist;
		public float    target_dist_sq;
		public float    target_rot;
		public Player   target_player;
		/// <summary>
		/// Force factor from MoveTowardsPlayerCloseScale: 1 inside the near range, a linear falloff
		/// to 0 at the far range, and 0 beyond it.
		/// </summary>
		public float    target_mod;

		/// <summary>
		/// The slot starts not alive; it only becomes active when Create is called.
		/// </summary>
		public Enemy(RGame g) : base()
		{
			game = g;

			alive = false;
		}

		/// <summary>
		/// Create runs first with the spawner's own type t, so the size, scale and hp multipliers
		/// below apply on top of Create's difficulty-scaled values. For example, a GENERATOR that
		/// spawns CIRCLERs ends with hp 450 × difficulty × 2. MaybeSpawn still only runs if Create
		/// set the spawner flag for type t.
		/// </summary>
		public void CreateSpawner(Vector2 p, int e_num, float rotation, EnemyType t, EnemyType st)
		{
			Create(p, e_num, rotation, t);

			// Additional spawner info
			spawn_type = st;
			// These defaults stay in force for SWARM and for any spawn type without a case below.
			max_spawns = 20;	// Max num of ships to respawn, only relevant for spawners
			respawn_rate = 30f;	// Base respawn time for new enemies

			// Modify the color to reflect what it spawns
			switch (spawn_type)
			{
				// Each case copies the spawned type's colours from Create's table, so the spawner
				// looks like what it produces.
				case EnemyType.SWARM:
					color = game.EnemyColor1(1f);
					color2 = game.EnemyColor2(0.5f);
					color3 = game.EnemyColor3(1f);
					color4 = game.EnemyColor4(0.5f);
					break;
				case EnemyType.LEAPER:
					color = game.EnemyColor1Red(0.25f);
					color2 = game.EnemyColor2Red(0.5f);
					color3 = game.EnemyColor3Red(0.25f);
					color4 = game.EnemyColor4Red(0.5f);
					max_spawns = 25;
					respawn_rate = 20f;
					break;
				case EnemyType.CHASER:
					color = game.EnemyColor1(0.5f);
					color2 = game.EnemyColor2(0f);
					color3 = game.EnemyColor3(0.5f);
					color4 = game.EnemyColor4(0f);
					max_spawns = 12;
					respawn_rate = 35f;
					// Make these bigger them what they spawn
					size *= 1.1f;
					// scale is multiplied together with size so that the drawn size and the
					// collision radius stay in proportion.
					scale *= 1.1f;
					hp *= 1.5f;	// Respawn more, but they are tougher...
					break;
				case EnemyType.ROCKET:
					color = game.EnemyColor1Aqua(0.5f);
					color2 = game.EnemyColor2Aqua(1f);
					color3 = game.EnemyColor3Aqua(0.5f);
					color4 = game.EnemyColor4Aqua(1f);
					max_spawns = 15;
					respawn_rate = 30f;
					// Make these bigger them what they spawn
					size *= 1.1f;
					scale *= 1.1f;
					hp *= 1.75f;	// Respawn more, but they are tougher...
					break;
				case EnemyType.WARPER:
					color = game.EnemyColor1Aqua(0.75f);
					color2 = game.EnemyColor2Aqua(0.5f);
					color3 = game.EnemyColor3Aqua(0.75f);
					color4 = game.EnemyColor4Aqua(0.5f);
					max_spawns = 10;
					respawn_rate = 40f;
					// Make these bigger them what they spawn
					size *= 1.1f;
					scale *= 1.1f;
					hp *= 1.75f;	// Respawn more, but they are tougher...
					break;
				case EnemyType.CIRCLER:
					color = game.EnemyColor1Red(0.75f);
					color2 = game.EnemyColor2Red(0.25f);
					color3 = game.EnemyColor3Red(0.75f);
					color4 = game.EnemyColor4Red(0.25f);
					max_spawns = 15;
					respawn_rate = 25f;
					// Make these bigger them what they spawn
					size *= 1.2f;
					scale *= 1.2f;
					hp *= 2.0f;	// Respawn more, but they are tougher...
					break;
				case EnemyType.MINISPIN:
					color = game.EnemyColor1(0.75f);
					color2 = game.EnemyColor2Aqua(0.25f);
					color3 = game.EnemyColor3(0.75f);
					color4 = game.EnemyColor4Aqua(0.25f);
					max_spawns = 15;
					respawn_rate = 20f;
					// Make these bigger them what they spawn
					size *= 1.1f;
					scale *= 1.1f;
					hp *= 1.75f;	// Respawn more, but they are tougher...
					break;
			}
		}
		/// <summary>
		/// Most per-slot state is reset here, because a freed slot comes back through this method.
		/// The order is: defaults, then a type switch that overrides them, then difficulty scaling,
		/// then base_hp, then spawn effects. Fields that a type does not set (heading, alternate,
		/// refire for some types) keep whatever the slot held before.
		/// </summary>
		public void Create(Vector2 p, int e_num, float rotation, EnemyType t)
		{
			enemy_num = e_num;

			// The cell grid stores entity_num and entity_type; PushEnemies reads those back to
			// find this enemy in enemy_manager.
			entity_num = enemy_num;
			entity_type = EntityType.ENEMY;

			spawn_position = p;
			position = p;
			// position must be set before AddToCell so that the enemy is registered in the cell it
			// actually occupies.
			AddToCell();

			alpha = 0f;

			type = t;

			// Defaults
			direction = Vector2.zero;
			movement = Vector2.zero;	// The speed at which to move inside the world (base + environment effects)
			speed = 0f;

			fade_in = true;

			this.rotation = rotation;

			flash = 0f;

			pulse_out = 0f;
			// Default scale, size and speed for any type that has no case in the switch below.
			scale.x = 0.3f;
			scale.y = 0.3f;

			large = false;
			stationary = false;
			border_collide = true;
			max_speed = 0f;
			deceleration = 0.01f;

			avoidance = 0.025f;
			size = 27f;
			fire_time = 0f;

			shield = false;

			spawner = false;
			// First spawn delay for spawners; BOSS3 also uses it as the delay before its first
			// wave.
			respawn = Random.Range(20f, 60f);

			exp_modifier = 1f;

			recover = 0.9f;
			push = 1f;

			pulse_offset = Random.Range(0f, Mathf.PI * 2f);

			// Spawner info
			spawn_type = EnemyType.NONE;

			// -1 marks no owning spawner; MaybeSpawn overwrites it for children.
			owner = -1;

			dying = false;

			gold = 2;

			boss = false;

			level = 1;

			shield_draw = 0.9f;
			refire_stun = 0f;

			texture_index3 = -1;
			texture_index4 = 20;

			stage = 0;

			// alive is set before the type switch, but nothing below depends on it.
			alive = true;

			spawn_effects = true;

			// ENEMIES
			switch (type)
			{
				// Rockets start in stage 0, waiting out fire_time (0.5..1.5 s) in MaybeMove. They
				// also get an initial shove of 3 along their spawn rotation.
				case EnemyType.ROCKET:
					texture_index = 70;
					texture_index2 = 71;
					texture_index3 = -1;
					texture_index4 = 14;
					scale.x = 0.45f;
					scale.y = 0.45f;
					size = 27f;
					max_speed = 7f;
					deceleration = 0.01f;
					avoidance = 0.05f;
					recover = 0.95f;
					push = 0.5f;
					color = game.EnemyColor1Aqua(1f);
					color2 = game.EnemyColor2Aqua(0.5f);
					color3 = game.EnemyColor3Aqua(1f);
					color4 = game.EnemyColor4Aqua(0.5f);
					fire_time = Random.Range(0.5f, 1.5f);
					refire = 0f;
					hp = 90f;
					exp_modifier = 1.5f;
					direction = game.AngleToVector(rotation);
					AddMotion(direction * 3f);
					break;

				// The only type that sets spawner, so it is the only type whose Update calls
				// MaybeSpawn.
				case EnemyType.GENERATOR:
					texture_index = 100;
					texture_index2 = 102;
					texture_index3 = 101;
					texture_index4 = 19;
					scale.x = 0.6f;
					scale.y = 0.6f;
					size = 36f;

					large = true;
					stationary = true;
					border_collide = false;

					// With stationary set and avoidance 0, the generator is neither steered nor
					// shoved apart from its neighbours.
					spawner = true;

					max_speed = 0f;
					deceleration = 0.1f;
					avoidance = 0f;

					color = game.EnemyColor1(1f);
					color2 = game.EnemyColor2(0f);
					color3 = game.EnemyColor3(1f);
					color4 = game.EnemyColor4(0f);

					refire = 1f;
					hp = 450f;
					exp_modifier = 2f;
					break;

				// From wave 21 on, BULK is the smaller, faster level 2 version; level then doubles
				// its approach force in MaybeMove. Its refire of 1 reaches MaybeFire's default
				// case and becomes 99999, so it never fires.
				case EnemyType.BULK:
					texture_index = 91;
					texture_index2 = 93;
					texture_index3 = 92;
					texture_index4 = 15;
					if (game.wave_num > 20)
					{
						scale.x = 0.45f;
						scale.y = 0.45f;
						size = 27f;
						max_speed = 4.5f;
						level = 2;
						recover = 0.95f;
						avoidance = 0.1f;
						push = 0.3f;
					}
					else
					{
						scale.x = 0.6f;
						scale.y = 0.6f;
						size = 36f;
						max_speed = 2.5f;
						level = 1;
						recover = 0.9f;
						avoidance = 0.05f;
						push = 0.2f;
					}
					large = true;
					deceleration = 0.001f;

					color = game.C_enemy_shield_1;
					color2 = game.C_enemy_shield_2;
					color3 = game.C_enemy_shield_3;
					color4 = game.C_enemy_shield_4;

					refire = 1f;
					hp = 100f;
					exp_modifier = 2f;
					shield = true;
					gold = 1;
					break;

				case EnemyType.TANK:
					texture_index = 80;
					texture_index2 = 82;
					texture_index3 = 81;
					texture_index4 = 17;

					// Level comes from the wave number: wave 31 or more gives 3, waves 16..30 give
					// 2, and earlier waves keep the default of 1.
					if (game.wave_num > 30)
					{
						level = 3;
						color = game.EnemyColor1Red(0.75f);
						color2 = game.EnemyColor2Red(0.25f);
						color3 = game.EnemyColor3Red(0.75f);
						color4 = game.EnemyColor4Red(0.25f);
						gold = 4;
					}
					else if (game.wave_num > 15)
					{
						level = 2;
						color = game.EnemyColor1(0.75f);
						color2 = game.EnemyColor2(0.25f);
						color3 = game.EnemyColor3(0.75f);
						color4 = game.EnemyColor4(0.25f);
						gold = 3;
					}
					else
					{
						color = game.EnemyColor1Aqua(0f);
						color2 = game.EnemyColor2Aqua(0.5f);
						color3 = game.EnemyColor3Aqua(0f);
						color4 = game.EnemyColor4Aqua(0.5f);
					}

					// Worked values: level 1 gives scale 0.5, size 36, hp 200; level 3 gives scale
					// 0.6, size 42, hp 400, before difficulty scaling.
					scale.x = 0.45f + (level * 0.05f);
					scale.y = 0.45f + (level * 0.05f);
					size = 33f + (level * 3f);

					large = true;
					stationary = true;
					border_collide = false;

					max_speed = 0f;
					deceleration = 0.1f;
					avoidance = 0f;

					refire = Random.Range(50f, 100f);
					refire_stun = 1.2f;
					hp = 100f + (100f * level);
					break;

				// The random alternate decides which side this fighter first strafes towards.
				case EnemyType.FIGHTER:
					texture_index = 83;
					texture_index2 = 85;
					texture_index3 = 84;
					texture_index4 = 11;
					scale.x = 0.5f;
					scale.y = 0.5f;
					size = 36f;

					large = true;

					max_speed = 5f;
					deceleration = 0.02f;
					avoidance = 0.1f;
					recover = 0.9f;
					push = 0.5f;

					color = game.EnemyColor1(0.75f);
					color2 = game.EnemyColor2(0.5f);
					color3 = game.EnemyColor3(0.75f);
					color4 = game.EnemyColor4(0.5f);

					refire = Random.Range(50f, 100f);
					refire_stun = 1.2f;
					hp = 300f;
					gold = 3;
					// Fighters choose their strafe side at random.
					alternate = game.RandomBool();

					exp_modifier = 2f;
					break;

				// Stationary turret that fires homing shots and pushes players away in pulses (see
				// MaybeMove).
				case EnemyType.PULSAR:
					texture_index = 67;
					texture_index2 = 69;
					texture_index3 = 68;
					texture_index4 = 6;
					scale.x = 0.6f;
					scale.y = 0.6f;
					size = 36f;

					large = true;
					stationary = true;
					border_collide = false;

					max_speed = 0f;
					deceleration = 0.1f;
					avoidance = 0f;

					color = game.EnemyColor1Red(0.5f);
					color2 = game.EnemyColor2Red(0.25f);
					color3 = game.EnemyColor3Red(0.5f);
					color4 = game.EnemyColor4Red(0.25f);

					refire = Random.Range(50f, 100f);
					hp = 400f;
					exp_modifier = 2f;

					refire_stun = 1.5f;
					gold = 3;
					break;

				// Keeps between 300 and 900 units of the closest player and drops mine shots
				// forward.
				case EnemyType.CHASER:
					texture_index = 94;
					texture_index2 = 96;
					texture_index3 = 95;
					texture_index4 = 18;
					scale.x = 0.4f;
					scale.y = 0.4f;
					size = 28f;
					max_speed = 3f;
					deceleration = 0.01f;
					avoidance = 0.1f;
					recover = 0.8f;
					push = 1f;
					color = game.EnemyColor1(0.5f);
					color2 = game.EnemyColor2(0f);
					color3 = game.EnemyColor3(0.5f);
					color4 = game.EnemyColor4(0f);

					refire = Random.Range(50f, 200f);
					refire_stun = 1f;

					hp = 45f;
					exp_modifier = 1f;
					break;

				// Strafes around the player; alternate is random so that neighbours circle in
				// different directions.
				case EnemyType.CIRCLER:
					texture_index = 97;
					texture_index2 = 99;
					texture_index3 = 98;
					texture_index4 = 9;
					scale.x = 0.375f;
					scale.y = 0.375f;
					size = 22f;
					max_speed = 5f;
					deceleration = 0.01f;
					avoidance = 0.15f;
					recover = 0.9f;
					push = 0.5f;
					color = game.EnemyColor1Red(0.75f);
					color2 = game.EnemyColor2Red(0.25f);
					color3 = game.EnemyColor3Red(0.75f);
					color4 = game.EnemyColor4Red(0.25f);

					refire = Random.Range(50f, 150f);
					refire_stun = 1.5f;

					hp = 30f;
					alternate = game.RandomBool();
					exp_modifier = 1f;
					break;

				// Refire is set but MaybeFire has no MINISPIN case, so the first check switches it
				// to 99999; minispins only shoot when they die.
				case EnemyType.MINISPIN:
					texture_index = 122;
					texture_index2 = 121;
					texture_index3 = -1;
					texture_index4 = 24;
					scale.x = 0.4f;
					scale.y = 0.4f;
					size = 22f;
					max_speed = 4.5f;
					recover = 0.7f;
					push = 2f;
					deceleration = 0.02f;
					avoidance = 0.225f;
					color = game.EnemyColor1(0.75f);
					color2 = game.EnemyColor2Aqua(0.25f);
					color3 = game.EnemyColor3(0.75f);
					color4 = game.EnemyColor4Aqua(0.25f);

					refire = Random.Range(40f, 100f);
					refire_stun = 1.5f;

					hp = 40f;
					exp_modifier = 1.25f;
					break;

				// Swarms get no refire and no MaybeFire case, so they only ram.
				case EnemyType.SWARM:
					texture_index = 78;
					texture_index2 = 108;
					texture_index3 = -1;
					texture_index4 = 20;
					scale.x = 0.375f;
					scale.y = 0.375f;
					size = 22f;
					max_speed = 6f;
					recover = 0.7f;
					push = 2f;
					deceleration = 0.02f;
					avoidance = 0.2f;
					color = game.EnemyColor1(1f);
					color2 = game.EnemyColor2(0.5f);
					color3 = game.EnemyColor3(1f);
					color4 = game.EnemyColor4(0.5f);

					hp = 30f;
					exp_modifier = 1f;
					break;

				// In new game plus, mines spawn shielded, so player shots bounce off them. They
				// can then only die from their own proximity self-damage in MaybeFire.
				case EnemyType.MINE:
					// NEW GAME PLUS: Shielded
					if (!game.new_game_plus)
					{
						color = game.EnemyColor1(0f);
						color2 = game.EnemyColor2(0.5f);
						color3 = game.EnemyColor3(0f);
						color4 = game.EnemyColor4(0.5f);
						shield = false;
					}
					else
					{
						color = game.C_enemy_shield_1;
						color2 = game.C_enemy_shield_2;
						color3 = game.C_enemy_shield_3;
						color4 = game.C_enemy_shield_4;
						shield = true;
						shield_draw = 0.675f;
					}
					texture_index = 105;
					texture_index2 = 66;
					texture_index3 = 106;
					texture_index4 = 13;
					scale.x = 0.6f;
					scale.y = 0.6f;
					size = 36f;

					large = true;
					stationary = true;
					border_collide = false;

					max_speed = 0f;
					deceleration = 0.1f;
					avoidance = 0f;

					hp = 100f;
					exp_modifier = 2f;
					// Staggers the first proximity check by slot, e.g. enemy_num 7 gives refire 6.
					refire = (enemy_num % 3) + 5f;
					gold = 1;
					break;

				// Marked large and stationary, yet it has max_speed 3.5 and moves by the orbiting
				// thrust in MaybeMove. border_collide stays true.
				case EnemyType.SKATER:
					texture_index = 72;
					texture_index2 = 74;
					texture_index3 = 73;
					texture_index4 = 8;
					scale.x = 0.65f;
					scale.y = 0.65f;
					size = 36f;

					large = true;
					stationary = true;

					max_speed = 3.5f;
					deceleration = 0.005f;
					avoidance = 0f;
					color = game.EnemyColor1Aqua(0.25f);
					color2 = game.EnemyColor2Aqua(0.75f);
					color3 = game.EnemyColor3Aqua(0.25f);
					color4 = game.EnemyColor4Aqua(0.75f);

					refire = Random.Range(50f, 150f);
					refire_stun = 0.5f;

					hp = 800f;
					break;

				// Direction is a fixed random unit vector that MaybeMove thrusts along; collisions
				// add further drift.
				case EnemyType.SPINNER:
					texture_index = 75;
					texture_index2 = 77;
					texture_index3 = 76;
					texture_index4 = 16;
					scale.x = 0.65f;
					scale.y = 0.65f;
					size = 36f;

					large = true;

					max_speed = 3f;
					deceleration = 0.01f;
					avoidance = 0.02f;
					recover = 0.95f;

					color = game.EnemyColor1Aqua(0.75f);
					color2 = game.EnemyColor2Aqua(0.25f);
					color3 = game.EnemyColor3Aqua(0.75f);
					color4 = game.EnemyColor4Aqua(0.25f);

					refire = Random.Range(20f, 40f);
					refire_stun = 1f;

					hp = 800f;
					direction = game.RandomUnitVector();
					speed = 1f;

					gold = 3;
					break;

				// Random starting heading so that leapers circle in different phases.
				case EnemyType.LEAPER:
					texture_index = 78;
					texture_index2 = 79;
					texture_index3 = -1;
					texture_index4 = 20;
					scale.x = 0.325f;
					scale.y = 0.325f;
					size = 18f;
					max_speed = 5f;
					recover = 0.8f;
					push = 1f;
					deceleration = 0.01f;
					avoidance = 0.1f;
					color = game.EnemyColor1Red(0.25f);
					color2 = game.EnemyColor2Red(0.5f);
					color3 = game.EnemyColor3Red(0.25f);
					color4 = game.EnemyColor4Red(0.5f);

					hp = 20f;
					exp_modifier = 1f;
					heading = Random.Range(0f, Mathf.PI * 2f);
					break;

				// Always shielded, so ApplyDamage never lowers its hp.
				case EnemyType.JAMMER:
					texture_index = 103;
					texture_index2 = 104;
					texture_index3 = 101;
					texture_index4 = 10;
					scale.x = 0.6f;
					scale.y = 0.6f;
					size = 36f;

					large = true;
					stationary = true;
					border_collide = false;

					shield = true;

					max_speed = 0f;
					deceleration = 0.1f;
					avoidance = 0f;

					color = game.C_enemy_shield_1;
					color2 = game.C_enemy_shield_2;
					color3 = game.C_enemy_shield_3;
					color4 = game.C_enemy_shield_4;

					refire = 1f;
					hp = 100f;
					exp_modifier = 2f;
					gold = 1;
					break;

				// Short first wait (0.3..0.6 s) before its first warp, with refire 100..150
				// frames.
				case EnemyType.WARPER:
					texture_index = 124;
					texture_index2 = 120;
					texture_index3 = 118;
					texture_index4 = 23;
					scale.x = 0.375f;
					scale.y = 0.375f;
					size = 22f;
					max_speed = 1.5f;
					deceleration = 0.1f;
					avoidance = 0.03f;
					recover = 0.9f;
					push = 0.5f;
					color = game.EnemyColor1Aqua(0.75f);
					color2 = game.EnemyColor2Aqua(0.5f);
					color3 = game.EnemyColor3Aqua(0.75f);
					color4 = game.EnemyColor4Aqua(0.5f);

					refire = Random.Range(100f, 150f);
					refire_stun = 1f;

					hp = 70f;
					exp_modifier = 1f;

					// The wait before its first fade out begins in MaybeMove.
					fire_time = Random.Range(0.3f, 0.6f);
					break;

				// The four bosses set stage 0 by default, and their behaviour comes entirely from
				// the stage machines in MaybeMove. MaybeFire does nothing for them, so their
				// refire keeps falling below zero until MaybeMove resets it.
				case EnemyType.BOSS1:
					texture_index = 86;
					texture_index2 = 88;
					texture_index3 = 87;
					texture_index4 = 12;
					scale.x = 1f;
					scale.y = 1f;
					size = 120f;

					large = true;
					stationary = true;
					boss = true;

					max_speed = 9f;
					deceleration = 0.05f;
					avoidance = 0f;

					recover = 0.99f;
					push = 0f;

					color = game.EnemyColor1(0.75f);
					color2 = game.EnemyColor2(0.5f);
					color3 = game.EnemyColor3(0.75f);
					color4 = game.EnemyColor4(0.5f);

					refire = Random.Range(50f, 100f);
					refire_stun = 0.2f;

					hp = 12000f;
					exp_modifier = 2f;
					gold = 15;
					break;

				// max_speed 0: this boss never moves and acts only through waves of spawned
				// enemies and its pull on players.
				case EnemyType.BOSS3:
					texture_index = 127;
					texture_index2 = 126;
					texture_index3 = 87;
					texture_index4 = 21;
					scale.x = 1f;
					scale.y = 1f;
					size = 120f;

					large = true;
					stationary = true;
					boss = true;

					max_speed = 0f;
					deceleration = 0.1f;
					avoidance = 0f;

					recover = 0.99f;
					push = 0f;

					color = game.EnemyColor1(0.25f);
					color2 = game.EnemyColor2(0.75f);
					color3 = game.EnemyColor3(0.25f);
					color4 = game.EnemyColor4(0.75f);

					refire = Random.Range(50f, 100f);
					refire_stun = 0.15f;

					hp = 30000f;
					exp_modifier = 2f;
					gold = 25;
					break;

				case EnemyType.BOSS2:
					texture_index = 89;
					texture_index2 = 90;
					texture_index3 = 87;
					texture_index4 = 7;
					scale.x = 1f;
					scale.y = 1f;
					size = 120f;

					large = true;
					stationary = true;
					boss = true;

					max_speed = 4f;
					deceleration = 0.05f;
					avoidance = 0f;

					recover = 0.99f;
					push = 0f;

					color = game.EnemyColor1Red(1f);
					color2 = game.EnemyColor2Red(0.5f);
					color3 = game.EnemyColor3Red(1f);
					color4 = game.EnemyColor4Red(0.5f);

					refire = Random.Range(50f, 100f);
					refire_stun = 0.1f;

					hp = 20000f;
					exp_modifier = 2f;
					gold = 30;
					break;

				case EnemyType.BOSS4:
					texture_index = 125;
					texture_index2 = 119;
					texture_index3 = 87;
					texture_index4 = 22;
					scale.x = 0.8f;
					scale.y = 0.8f;
					size = 92f;

					large = true;
					stationary = true;
					boss = true;

					max_speed = 6.5f;
					deceleration = 0.03f;
					avoidance = 0f;

					recover = 0.99f;
					push = 0f;

					color = game.EnemyColor1Red(0.25f);
					color2 = game.EnemyColor2Red(0.75f);
					color3 = game.EnemyColor3Red(0.25f);
					color4 = game.EnemyColor4Red(0.75f);

					refire = Random.Range(50f, 100f);
					refire_stun = 0.1f;

					hp = 22000f;
					exp_modifier = 2f;
					gold = 35;
					break;
			}

			// Adjust based on difficulty
			if (!game.new_game_plus)
			{
				// hp and max_speed are multiplied by per-difficulty tables, with separate tables
				// for new game plus; game.difficulty must be a valid index into them.
				hp *= game.d_enemy_hp[game.difficulty];
				max_speed *= game.d_enemy_move[game.difficulty];
			}
			else
			{
				hp *= game.d_enemy_ngp_hp[game.difficulty];
				max_speed *= game.d_enemy_ngp_move[game.difficulty];
			}

			// base_hp is recorded after difficulty scaling, so Health() measures against the
			// scaled value. For example, 300 × 1.5 = 450, and after 225 damage Health() is 0.5.
			base_hp = hp;

			// Spawn fx
			if (spawn_effects)
			{
				// The two rings use exp_modifier for their size, so large enemies get bigger spawn
				// rings.
				game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 2, color3, color2, exp_modifier, exp_modifier * -0.05f, exp_modifier * -0.03f, -2.5f, -2f, 0f);
				game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 2, color3, color2, exp_modifier * 0.8f, exp_modifier * -0.04f, exp_modifier * -0.03f, -1.5f, -1f, 0f);

				// Sound effect... small only, stack limit to one per frame
				if ((!large) && (game.sound_spawn < 1))
				{
					// Only small enemies play the spawn cue, through the game.sound_spawn counter.
					game.sound_spawn++;
					game.audio.PlayCuePos(15, position);
				}
			}

			// Destroy(false) clears this flag again when the boss dies.
			if (boss)
				game.boss_active = true;
		}

		/// <summary>
		/// quick=true frees the slot at once, with no effects, stats, gold or projectiles.
		/// quick=false marks the enemy dying, sets size to 0 so distance collisions no longer find
		/// it, and leaves the freeing to Update once alpha reaches 0. With either path num_enemies
		/// is decremented exactly once, because of the guard below.
		/// </summary>
		public void Destroy(bool quick)
		{
			// Guards against double destruction: calls on a freed or already dying enemy are
			// ignored, including a quick destroy while the death animation runs.
			if ((alive) && (!dying))
			{
				// Do fancy death animation

				if (!quick)
				{
					dying = true;

					flash = 0.5f;
					// With size 0, PushEnemies and CollideWithPlayers treat the corpse as having
					// no radius while it fades.
					size = 0f;

					scale *= 1.3f;

					// Kills are counted only on the animated path; a quick destroy is not a kill.
					game.achievements.AchieveAdd((int)Achievement.STAT_KILL);

					game.level_kills++;

					// Boss deaths get the heaviest effects, drop gold (which also opens all doors)
					// and remove the boss health bar.
					if (boss)
					{
						// Stop boss music
						game.boss_active = false;
						// Do massive effects...
						game.camera.PlayShake(CameraShakeType.BOSS_DIE, 1f, false);
						game.audio.PlayCuePos(4, position);
						game.particle_manager[(int)ParticleType.DOT].CreateDotExplosionOffset(position, 60, 2f, 5f, color, color2, 0.3f, 0.5f, 0.03f, 0.6f, 0.8f, 1f, 100f);
						game.particle_manager[(int)ParticleType.DOT].CreateDotExplosionOffset(position, 40, 2f, 5f, color, color2, 0.5f, 0.7f, 0.03f, 0.6f, 0.8f, 1f, 10f);
						game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 3, color, color2, 2f, 0.02f, 0.035f, 1f, 1.2f, 1.25f);
						game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 3, color3, color2, 1.5f, 0.008f, 0.015f, 0.8f, 1f, 1.5f);
						game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(position, 60, 4f, 8f, color3, color2, -0.008f, -0.006f, (Vector2.right * 0.4f) + (Vector2.up * 0.8f));
						game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(position, 110, 6f, 8f, color3, color2, -0.01f, -0.008f, (Vector2.right * 0.4f) + (Vector2.up * 0.9f));
						game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(position, 150, 11f, 15f, color, color2, -0.01f, -0.008f, (Vector2.right * 0.4f) + (Vector2.up * 1.0f));
						game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosionOffset(position, 70, 2f, 5f, Color.white, Color.white, 0.3f, 0.6f, -0.006f, 0.05f, 0.07f, 0.2f, 70f);
						game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, 30, 1f, 3f, Color.white, Color.white, 0.6f, 1f, -0.008f, 0.05f, 0.07f, 0.2f);
						SpewGold();
						game.ScreenFlash(0.2f, 0.7f, 0f);
						// Clear health meter
						game.ui_manager[1].DestroyType(UIElementType.BOSS_HEALTH);
					}
					else if (large)
					{
						// Do camera shake...
						game.camera.PlayShake(CameraShakeType.ENEMY_DIE, 1f, false);
						game.particle_manager[(int)ParticleType.DOT].CreateSimpleExplosion(position, 1, color, color2, 0.8f, 0.1f, 0.125f, 1.8f, 2.2f, 1.25f);
						game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color, color2, 0.25f, 0.04f, 0.055f, 1f, 1.5f, 1.25f);
						game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color3, color2, 0.2f, 0.02f, 0.03f, 1.2f, 1.8f, 1.5f);
						game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(position, game.reduced_effects ? 25 : 40, 4f, 7f, color3, color2, -0.012f, -0.01f, (Vector2.right * 0.35f) + (Vector2.up * 0.7f));
						game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(position, game.reduced_effects ? 30 : 50, 9f, 12f, color, color2, -0.015f, -0.012f, (Vector2.right * 0.4f) + (Vector2.up * 0.8f));
						game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, 20, 2f, 4f, Color.white, Color.white, 0.2f, 0.3f, -0.004f, 0.2f, 0.25f, 0.3f);
						game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, 10, 0.2f, 1.8f, Color.white, Color.white, 0.3f, 0.4f, -0.0045f, 0.4f, 0.6f, 0.7f);
						game.particle_manager[(int)ParticleType.FLARE].CreateSimpleExplosion(position, 1, color3, color2, 0.8f, 0.01f, 0.03f, 1f, 1.2f, 1.25f);
						game.particle_manager[(int)ParticleType.GLOW].CreateSimpleExplosion(position, 1, color3, color2, 0.2f, 0.1f, 0.15f, 1.9f, 2.5f, 1f);
						game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color3, color2, 0.08f, 0.17f, 0.5f, 0.1f, 0.15f, 1.9f, 2.5f, 1f);
						game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color3, color2, -0.17f, -0.08f, 0.55f, 0.15f, 0.2f, 1.9f, 2.5f, 1f);
						game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color2, color, 0.06f, 0.09f, 0.3f, 0.125f, 0.15f, 1.2f, 1.5f, 1f);
						game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color2, color, -0.09f, -0.06f, 0.2f, 0.1f, 0.125f, 1.2f, 1.5f, 1f);
						// Mines explode outward...
						if (type == EnemyType.MINE)
						{
							// The burst count is 360 divided by the difficulty's mine angle in
							// integer degrees, with shots spaced by that angle. For example, 30
							// gives 12 shots at 0°, 30°, …, 330°.
							float angle = 0f; // When only one explodes, it faces this direction
							for (int i = 0; i < (360 / game.d_enemy_mine[game.difficulty]); i++)
							{
								// Shots are spread by i × angle converted to radians, starting at
								// angle 0 rather than the mine's own rotation.
								int p_num = game.projectile_manager.CreateProjectile(position, angle + ((float)i * (float)game.d_enemy_mine[game.difficulty] * Mathf.Deg2Rad), ProjectileType.ENEMY_MINE);
								// NEW GAME PLUS: Different color
								if (game.new_game_plus)
								{
									game.projectile_manager.projectile[p_num].color = color2;
									game.projectile_manager.projectile[p_num].color2 = color4;
									game.projectile_manager.projectile[p_num].color.a = 255;
									game.projectile_manager.projectile[p_num].color2.a = 255;
								}
							}

							// Sound effect... large only, stack limit to one per frame
							if (game.sound_large_die < 1)
							{
								game.sound_large_die++;
								game.audio.PlayCuePos(8, position);
							}
						}
						else
						{
							// Other large enemies get one extra dot burst, a different death sound
							// and a light screen flash instead of a projectile burst.
							game.particle_manager[(int)ParticleType.DOT].CreateSimpleExplosion(position, 1, color, color2, 0.9f, 0.05f, 0.06f, 0.3f, 0.35f, 0.6f);
							// Sound effect... large only, stack limit to one per frame
							if (game.sound_large_die < 1)
							{
								game.sound_large_die++;
								game.audio.PlayCuePos(9, position);
							}
							game.ScreenFlash(0f, 0.2f, 0f);
						}
						// This enemy drops gold...
						SpewGold();
					}
					else
					{
						// Sound effect... non-large only, stack limit to one per frame
						if (game.sound_small_die < 1)
						{
							game.audio.PlayCuePos(10, position);
							game.sound_small_die++;
						}
						game.particle_manager[(int)ParticleType.DOT].CreateSimpleExplosion(position, 1, color, color2, 0.6f, 0.07f, 0.09f, 0.9f, 1.1f, 0.8f);
						game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color3, color2, 0.05f, 0.02f, 0.03f, 1.3f, 1.7f, 1.5f);
						game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(position, game.reduced_effects ? 25 : 35, 8f, 11f, color, color2, -0.018f, -0.012f, (Vector2.right * 0.4f) + (Vector2.up * 0.5f));
						game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, 10, 1.5f, 3.5f, Color.white, Color.white, 0.2f, 0.25f, -0.005f, 0.2f, 0.25f, 0.3f);
						game.particle_manager[(int)ParticleType.FLARE].CreateSimpleExplosion(position, 1, color3, color2, 0.5f, 0.01f, 0.02f, 1f, 1.2f, 1f);
						game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color3, color2, -0.05f, 0.05f, 0.3f, 0.1f, 0.12f, 2.1f, 2.5f, 1f);
						// Check if we're dying as a minispin, make the three for warpers...
						if (type == EnemyType.MINISPIN)
						{
							// On death a minispin releases two shots: a warper shot along its
							// facing and a mine shot in the opposite direction (rotation + π).
							int p_num = game.projectile_manager.CreateProjectile(position, rotation, ProjectileType.ENEMY_WARPER);
							game.projectile_manager.projectile[p_num].color = color2;
							game.projectile_manager.projectile[p_num].color2 = color4;
							game.projectile_manager.projectile[p_num].color.a = 255;
							game.projectile_manager.projectile[p_num].color2.a = 255;
							p_num = game.projectile_manager.CreateProjectile(position, rotation + Mathf.PI, ProjectileType.ENEMY_MINE);
							game.projectile_manager.projectile[p_num].color = color2;
							game.projectile_manager.projectile[p_num].color2 = color4;
							game.projectile_manager.projectile[p_num].color.a = 255;
							game.projectile_manager.projectile[p_num].color2.a = 255;
						}
					}
				}
				else
				{
					// Immediate removal path: the slot is freed now, and the death animation
					// branch of Update never runs for it.
					alive = false;
					// Remove from count
					game.enemy_manager.num_enemies--;
					RemoveFromCell();
				}
			}
		}

		/// <summary>
		/// Fraction of the difficulty-scaled starting hp that remains, written to the boss health
		/// meter. It is 1 at creation and can drop below 0 on the killing hit.
		/// </summary>
		public float Health()
		{
			return (hp / base_hp);
		}

		/// <summary>
		/// Each item gets a random speed and a random unit direction so the gold scatters. Destroy
		/// calls this only for large and boss enemies, so small enemies drop none.
		/// </summary>
		public void SpewGold()
		{
			int g_num;

			if (!boss)
			{
				// Non-boss: gold small items with speed 0.5..2, e.g. 3 items for a level 2 tank.
				for (int i = 0; i < gold; i++)
				{
					g_num = game.item_manager.CreateItem(position, ItemType.GOLD_SMALL);
					game.item_manager.item[g_num].speed = Random.Range(0.5f, 2f);
					game.item_manager.item[g_num].direction = game.RandomUnitVector();
				}
			}
			// Lots of spew for boss
			else
			{
				// Boss: gold small, gold/2 medium and gold/4 large items, with integer division.
				// BOSS1's gold of 15 gives 15 small, 7 medium and 3 large.
				for (int i = 0; i < gold; i++)
				{
					g_num = game.item_manager.CreateItem(position, ItemType.GOLD_SMALL);
					game.item_manager.item[g_num].speed = Random.Range(1.5f, 5f);
					game.item_manager.item[g_num].direction = game.RandomUnitVector();
				}
				for (int i = 0; i < gold / 2; i++)
				{
					g_num = game.item_manager.CreateItem(position, ItemType.GOLD_MED);
					game.item_manager.item[g_num].speed = Random.Range(1f, 3.5f);
					game.item_manager.item[g_num].direction = game.RandomUnitVector();
				}
				for (int i = 0; i < gold / 4; i++)
				{
					g_num = game.item_manager.CreateItem(position, ItemType.GOLD_LARGE);
					game.item_manager.item[g_num].speed = Random.Range(0.5f, 2f);
					game.item_manager.item[g_num].direction = game.RandomUnitVector();
				}

				// A boss's gold spew also opens the level's doors.
				game.OpenAllDoors();
			}
		}

		/// <summary>
		/// Per-frame entry point. A dying enemy only fades, shrinks and finally frees its slot. A
		/// live enemy fades in, moves every frame, and attacks or spawns only once fully visible.
		/// </summary>
		public void Update()
		{
			// Update animation behavior
			if (dying)
			{
				// At FRAMETIME_RATIO 1, a fully visible enemy takes 20 frames to fade from 1 to 0.
				alpha = Mathf.Max(alpha - 0.05f * RGame.FRAMETIME_RATIO, 0f);
				flash = Mathf.Max(flash - 0.1f * RGame.FRAMETIME_RATIO, 0f);
				scale -= (Vector2.one * (RGame.FRAMETIME_RATIO * 0.08f));

				// The slot is freed here, and only here, for the animated death path; num_enemies
				// and the cell grid are updated with it.
				if (alpha <= 0f)
				{
					alive = false;
					// Remove from count
					game.enemy_manager.num_enemies--;
					RemoveFromCell();
				}
			}
			else
			{
				// This runs before MaybeMove, so a warper or BOSS2 fading out loses 0.12 per frame
				// in MaybeMove while gaining 0.04×ratio here. The net loss at ratio 1 is 0.08.
				if ((fade_in) && (alpha < 1f))
				{
					alpha = Mathf.Min(alpha + (RGame.FRAMETIME_RATIO * 0.04f), 1f);
				}

				MaybeMove();
				// MaybeFire is skipped while alpha is at or below 0.99, so refire also stops
				// counting down while an enemy fades in or has vanished to teleport.
				if (alpha > 0.99f)
				{
					MaybeFire();
					if (spawner)
						MaybeSpawn();
				}

				// Shared game.pulse × 3 plus this enemy's phase; the value drives PulseScale for
				// generators.
				pulse_out = 0.5f + (0.5f * Mathf.Sin((game.pulse * 3f) + pulse_offset));
				// The flash fades on FRAMETIME_ACTUAL (real time), while alpha and refire use
				// FRAMETIME_RATIO.
				flash = Mathf.Max(flash - (RGame.FRAMETIME_ACTUAL * 1.5f), 0f);
			}
		}

		/// <summary>
		/// Only called for spawners that are fully visible. The countdown runs every frame, and
		/// once it reaches zero a child spawns as soon as the manager allows more enemies and this
		/// spawner has fewer than max_spawns children.
		/// </summary>
		public void MaybeSpawn()
		{
			respawn -= RGame.FRAMETIME_RATIO;
			// If either cap blocks the spawn, respawn stays at or below zero, so the check is
			// retried every frame until it succeeds.
			if ((respawn <= 0f) && (game.enemy_manager.CanSpawnMore()) && (game.enemy_manager.ChildrenCount(enemy_num) < max_spawns))
			{
				Vector2 offset;
				float angle;
				angle = Random.Range(0f, Mathf.PI * 2f);
				offset = game.AngleToVector(angle);
				// The child appears half a unit from the centre, in a random direction, facing
				// that direction.
				int e_num = game.enemy_manager.CreateEnemy(position + (offset * 0.5f), angle, spawn_type);
				// Recording this spawner's slot as owner ties the child to this spawner for the
				// max_spawns check.
				game.enemy_manager.enemy[e_num].owner = enemy_num;

				// Spawn duration, spawn faster the closer to the player
				if (game.OnScreen(position, 150f))
				{
					// Near or on screen the next spawn comes 1..1.5 × respawn_rate × difficulty.
					// For example, rate 30 and a multiplier of 1 give 30..45; off screen it is
					// 75..90.
					respawn = Random.Range(1f, 1.5f) * respawn_rate * game.d_enemy_respawn[game.difficulty];
				}
				else
				{
					respawn = Random.Range(2.5f, 3f) * respawn_rate * game.d_enemy_respawn[game.difficulty];
				}
			}
		}

		/// <summary>
		/// refire counts down in FRAMETIME_RATIO units, and each type's case fires and sets the
		/// next delay. Several types also have their refire reset or adjusted in MaybeMove,
		/// ApplyDamage or CollideReaction, so their fire rhythm comes from all of them together.
		/// </summary>
		public void MaybeFire()
		{
			refire -= RGame.FRAMETIME_RATIO;

			// Firing time...
			if (refire <= 0f)
			{
				Vector2 offset;
				float other_rot;
				int p_num;

				switch (type)
				{
					// The generator does not shoot; this only emits a small dot about every 1.1
					// frames.
					case EnemyType.GENERATOR:
						// Flash yellow, reset
						game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosionOffset(position, 1, 0.45f, 0.5f, Color.white, Color.white, 0.08f, 0.1f, -0.001f, 0.2f, 0.225f, 0.25f, 3f);
						refire = 1.1f;
						break;

					// Jammer: on each tick it rotates, shows a streak well, and pulls nearby
					// living players.
					case EnemyType.JAMMER:
						// Spin
						AddRotation(0.08f);
						// This slows down players that are close...
						game.particle_manager[(int)ParticleType.STREAK].CreateStreakWell(position, 1, 300f, 4f, 6f, game.C_ui_bg2, game.C_ui_fg1, -0.02f, -0.015f, (Vector2.right * 0.4f) + (Vector2.up * 0.5f), -0.7f);
						game.particle_manager[(int)ParticleType.STREAK].CreateStreakWell(position, 2, 250f, 5f, 7f, game.C_ui_bg2, game.C_ui_fg1, -0.02f, -0.015f, (Vector2.right * 0.4f) + (Vector2.up * 0.5f), -0.8f);
						Player p;
						for (int i = 0; i < game.player_manager.num_players; i++)
						{
							if (game.player_manager.player[i].alive)
							{
								p = game.player_manager.player[i];
								offset = p.position - position;
								// Only players within 400 units are affected; the squared
								// comparison avoids a square root for those out of range.
								if (offset.SqrMagnitude() < (400f * 400f))
								{
									// Negatively affect player's movement within a certain range
									float strength = offset.magnitude;
									// Strength falls linearly with distance: a player 100 away
									// gets (400−100)/300 + 0.1 = 1.1, and one at the 400 edge gets
									// 0.1.
									strength = (400f - strength) / 300f;
									strength += 0.1f;
									offset.Normalize();
									// offset points from the jammer to the player, so the negated
									// motion pulls the player towards the jammer.
									p.AddMotion(offset * -strength);
								}
							}
						}

						refire = 1.1f;
						break;

					// One warper-type shot with ±0.1 rad spread, then a long 150..180 frame reload
					// scaled by difficulty.
					case EnemyType.CIRCLER:
						p_num = game.projectile_manager.CreateProjectile(position, rotation + Random.Range(-0.1f, 0.1f), ProjectileType.ENEMY_WARPER);
						game.projectile_manager.projectile[p_num].color = color2;
						game.projectile_manager.projectile[p_num].color2 = color4;
						game.projectile_manager.projectile[p_num].color.a = 255;
						game.projectile_manager.projectile[p_num].color2.a = 255;
						refire = Random.Range(150f, 180f) * game.d_enemy_refire[game.difficulty];
						break;

					// Chasers drop a mine shot along their facing every 120..150 frames
					// (difficulty-scaled).
					case EnemyType.CHASER:
						p_num = game.projectile_manager.CreateProjectile(position, rotation, ProjectileType.ENEMY_MINE);
						refire = Random.Range(120f, 150f) * game.d_enemy_refire[game.difficulty];
						break;

					case EnemyType.WARPER:
						// Firing sends the warper back to stage 0. MaybeMove's wait then continues
						// on the remaining fire_time, and the enemy keeps firing every 10..12
						// frames until that runs out and it fades away.
						stage = 0;
						p_num = game.projectile_manager.CreateProjectile(position, rotation, ProjectileType.ENEMY_WARPER);
						refire = Random.Range(10f, 12f) * game.d_enemy_refire[game.difficulty];
						break;

					case EnemyType.TANK:
						int p_num2;
						// Tanks fire from two barrels offset sideways, with shots angled ±0.02
						// rad. Level 3 uses reflecting shots from 13 units out; levels 1 and 2 use
						// tank shots from 10 units out.
						if (level == 3)
						{
							offset = game.AngleToVector(rotation + (Mathf.PI / 2f)) * 13f;
							p_num = game.projectile_manager.CreateProjectile(position + offset, rotation + 0.02f, ProjectileType.ENEMY_REFLECT);
							p_num2 = game.projectile_manager.CreateProjectile(position - offset, rotation - 0.02f, ProjectileType.ENEMY_REFLECT);
							refire = Random.Range(12f, 15f) * game.d_enemy_refire[game.difficulty];
						}
						else
						{
							// MaybeMove resets refire to 60..90 each time fire_time expires, so
							// these short reloads produce bursts separated by pauses.
							offset = game.AngleToVector(rotation + (Mathf.PI / 2f)) * 10f;
							p_num = game.projectile_manager.CreateProjectile(position + offset, rotation + 0.02f, ProjectileType.ENEMY_TANK);
							p_num2 = game.projectile_manager.CreateProjectile(position - offset, rotation - 0.02f, ProjectileType.ENEMY_TANK);
							if (level == 2)
							{
								game.projectile_manager.projectile[p_num].color = color2;
								game.projectile_manager.projectile[p_num].color2 = color4;
								game.projectile_manager.projectile[p_num2].color = color2;
								game.projectile_manager.projectile[p_num2].color2 = color4;
								game.projectile_manager.projectile[p_num].color.a = 255;
								game.projectile_manager.projectile[p_num].color2.a = 255;
								game.projectile_manager.projectile[p_num2].color.a = 255;
								game.projectile_manager.projectile[p_num2].color2.a = 255;
								refire = Random.Range(12f, 15f) * game.d_enemy_refire[game.difficulty];
							}
							else
							{
								refire = Random.Range(15f, 20f) * game.d_enemy_refire[game.difficulty];
							}
						}
						break;

					// The homing shot starts 15 units ahead of the pulsar. MaybeMove pushes its
					// refire back to 75..90 after each pulse.
					case EnemyType.PULSAR:
						// Fire homing shot
						offset = game.AngleToVector(rotation) * 15f;
						p_num = game.projectile_manager.CreateProjectile(position + offset, rotation + Random.Range(-0.1f, 0.1f), ProjectileType.ENEMY_HOMING);
						game.projectile_manager.projectile[p_num].color = color2;
						game.projectile_manager.projectile[p_num].color2 = color4;
						game.projectile_manager.projectile[p_num].color.a = 255;
						game.projectile_manager.projectile[p_num].color2.a = 255;
						refire = Random.Range(20f, 25f) * game.d_enemy_refire[game.difficulty];
						break;

					// Fighters fire every 10..13 frames, but MaybeMove resets refire to 40..60
					// every 3..4 seconds, which breaks the stream into bursts.
					case EnemyType.FIGHTER:
						// Fire rapid shot
						p_num = game.projectile_manager.CreateProjectile(position, rotation + Random.Range(-0.07f, 0.07f), ProjectileType.ENEMY_TANK);
						game.projectile_manager.projectile[p_num].color = color2;
						game.projectile_manager.projectile[p_num].color2 = color4;
						game.projectile_manager.projectile[p_num].color.a = 255;
						game.projectile_manager.projectile[p_num].color2.a = 255;
						refire = Random.Range(10f, 13f) * game.d_enemy_refire[game.difficulty];
						break;

					// Spinners fire two homing shots, one along the facing and one directly behind
					// it.
					case EnemyType.SPINNER:
						// Two opposite homing shots
						p_num = game.projectile_manager.CreateProjectile(position, rotation, ProjectileType.ENEMY_HOMING);
						game.projectile_manager.projectile[p_num].color = color2;
						game.projectile_manager.projectile[p_num].color2 = color4;
						game.projectile_manager.projectile[p_num].color.a = 255;
						game.projectile_manager.projectile[p_num].color2.a = 255;
						p_num = game.projectile_manager.CreateProjectile(position, rotation - Mathf.PI, ProjectileType.ENEMY_HOMING);
						game.projectile_manager.projectile[p_num].color = color2;
						game.projectile_manager.projectile[p_num].color2 = color4;
						game.projectile_manager.projectile[p_num].color.a = 255;
						game.projectile_manager.projectile[p_num].color2.a = 255;
						refire = Random.Range(9f, 12f) * game.d_enemy_refire[game.difficulty];
						break;

					// Sixteen tank shots fanned at 8° steps (π/22.5), from +60° to −60° relative
					// to the facing.
					case EnemyType.SKATER:
						// Fire radial blast
						for (int i = 0; i < 16; i++)
						{
							// i = 0 gives π/3 (+60°) and i = 15 gives π/3 − 15·8° = −60°.
							other_rot = (Mathf.PI / 3f) - ((float)i * Mathf.PI / 22.5f);
							offset = game.AngleToVector(other_rot) * 25f;
							p_num = game.projectile_manager.CreateProjectile(position + offset, rotation + other_rot, ProjectileType.ENEMY_TANK);
						}
						refire = Random.Range(80f, 100f) * game.d_enemy_refire[game.difficulty];
						game.audio.PlayCuePos(14, position);
						break;

					// The mine damages itself every 3 frames while a player is within 200 units,
					// and its death burst comes from Destroy when hp runs out.
					case EnemyType.MINE:
						float p_dist = game.ClosestPlayerDistance(position);
						// Damage grows as the player gets closer: at 100 units it is 2 + 30 = 32,
						// divided by the difficulty hp multiplier. That division cancels the hp
						// scaling, so a 100-hp mine lasts about 4 checks on every difficulty.
						if (p_dist < 200f)
						{
							// Damage itself, more the closer the player is...
							ApplyDamageBypass((2f + ((200f - p_dist) / 200f * 60f)) / game.d_enemy_hp[game.difficulty], position, Vector2.zero);
							game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color, color2, 0.4f, 0.03f, 0.035f, 1.6f, 1.8f, 0.6f + (0.8f * ((200f - p_dist) / 200f)));
						}
						// The 3-frame cadence applies whether or not a player was in range.
						refire = 3f;
						break;

					// Boss attacks run in MaybeMove; leaving refire untouched lets it fall below
					// zero, which those stage machines test for.
					case EnemyType.BOSS1:
						break;

					case EnemyType.BOSS2:
						break;

					case EnemyType.BOSS3:
						break;

					case EnemyType.BOSS4:
						break;

					case EnemyType.ROCKET:	// its refire times the attack run in MaybeMove
						break;

					default:
						// Types without a case, such as SWARM, LEAPER, BULK, SKATER's neighbours
						// without shots and MINISPIN, are parked at 99999 so they effectively
						// never reach this switch again.
						refire = 99999f;
						break;
				}

			}
			// Otherwise special considerations for warpers
			else
			{
				// While a warper waits in stage 3, a streak well grows during the last 45 frames
				// before its next shot. The count is 1 + (45 − refire) × 0.1, e.g. 5 particles at
				// refire 5.
				if (type == EnemyType.WARPER)
				{
					if ((stage == 3) && (refire < 45f))
					{
						// Particles to show leader...
						game.particle_manager[(int)ParticleType.STREAK].CreateStreakWell(position, 1 + (int)((45f - refire) * 0.1f), refire + 45f, 3f, 5f, color2, color3, -0.02f, -0.015f, (Vector2.right * 0.4f) + (Vector2.up * 0.3f), -0.9f);
					}
				}
			}
		}

		/// <summary>
		/// Chooses each type's steering forces and drives the multi-stage boss patterns. Every type
		/// then passes through UpdateMotionComplex at the end, so the added motion is applied in
		/// one place.
		/// </summary>
		public void MaybeMove()
		{
			Vector2 offset;
			float angle;
			int p_num;
			Player p;

			switch (type)
			{
				case EnemyType.BULK:
					// Thrust is scaled by level and falls to zero beyond 1200 units (see
					// MoveTowardsPlayerCloseScale), so distant bulks hold position.
					MoveTowardsPlayerCloseScale(0.025f * (float)level * game.d_enemy_move[game.difficulty], 600f, 1200f);
					// Bulks face along their own movement vector rather than towards the player.
					SmoothTurnTowardsDirection(0.2f * game.d_enemy_turn[game.difficulty], 0.03f * game.d_enemy_turn[game.difficulty], movement);
					break;

				case EnemyType.CIRCLER:
					// Beyond 550 units the circler closes in and strafes weakly. Inside that range
					// it strafes harder and keeps 200..400 units away.
					if (!MoveTowardsPlayerFarSimple(0.2f * game.d_enemy_move[game.difficulty], 550f))
					{
						AddMotionSmooth(game.AngleToVector(rotation + (((!alternate)) ? (Mathf.PI / -2f) : (Mathf.PI / 2f))) * 0.25f * game.d_enemy_move[game.difficulty]);
						// This relies on the target cache just refreshed by
						// MoveTowardsPlayerFarSimple above; calling it without that call would use
						// stale distances.
						MovePlayerRangeSimple(0.1f * game.d_enemy_move[game.difficulty], 0.1f * game.d_enemy_move[game.difficulty], 200f, 400f);
					}
					else
					{
						AddMotionSmooth(game.AngleToVector(rotation + (((!alternate)) ? (Mathf.PI / -2f) : (Mathf.PI / 2f))) * 0.1f * game.d_enemy_move[game.difficulty]);
					}
					SmoothTurnTowardsPlayer(0.2f * game.d_enemy_turn[game.difficulty], 0.05f * game.d_enemy_turn[game.difficulty]);
					break;

				case EnemyType.FIGHTER:
					if (!MoveTowardsPlayerFarSimple(0.15f * game.d_enemy_move[game.difficulty], 600f))
					{
						AddMotionSmooth(game.AngleToVector(rotation + (((!alternate)) ? (Mathf.PI / -2f) : (Mathf.PI / 2f))) * 0.25f * game.d_enemy_move[game.difficulty]);
						MovePlayerRangeSimple(0.08f * game.d_enemy_move[game.difficulty], 0.08f * game.d_enemy_move[game.difficulty], 300f, 500f);
						AvoidPlayerFiring(0.1f * game.d_enemy_move[game.difficulty], 300f);
					}
					else
					{
						AddMotionSmooth(game.AngleToVector(rotation + (((!alternate)) ? (Mathf.PI / -2f) : (Mathf.PI / 2f))) * 0.1f * game.d_enemy_move[game.difficulty]);
					}
					SmoothTurnTowardsPlayer(0.2f * game.d_enemy_turn[game.difficulty], 0.06f * game.d_enemy_turn[game.difficulty]);
					// fire_time here counts seconds; each time it runs out, refire is pushed to
					// 40..60, giving the pause between fighter bursts.
					fire_time -= RGame.FRAMETIME_ACTUAL;
					if (fire_time < 0f)
					{
						fire_time = Random.Range(3f, 4f);
						refire = Random.Range(40f, 60f);
					}
					break;

				// There is no force between 300 and 900 units, so chasers drift within that band
				// instead of oscillating.
				case EnemyType.CHASER:
					MovePlayerRange(0.02f * game.d_enemy_move[game.difficulty], 0.05f * game.d_enemy_move[game.difficulty], 300f, 900f);
					SmoothTurnTowardsPlayer(0.08f * game.d_enemy_turn[game.difficulty], 0.04f * game.d_enemy_turn[game.difficulty]);
					break;

				case EnemyType.TANK:
					// Higher level turns faster: level 1 gives accel 0.04 and cap 0.02, level 3
					// gives 0.08 and 0.06, before difficulty.
					SmoothTurnTowardsPlayer((0.02f + (0.02f * (float)level)) * game.d_enemy_turn[game.difficulty], (0.02f * (float)level) * game.d_enemy_turn[game.difficulty]);
					// Fire when ready
					fire_time -= RGame.FRAMETIME_ACTUAL;
					// The period between burst pauses grows with level: 2.5..3 s at level 1 and
					// 4.5..5 s at level 3.
					if (fire_time < 0f)
					{
						fire_time = Random.Range(1.5f + (float)level, 2f + (float)level);
						refire = Random.Range(60f, 90f);
					}
					break;

				case EnemyType.PULSAR:
					// Make facing lag behind slightly
					SmoothTurnTowardsPlayer(0.06f * game.d_enemy_turn[game.difficulty], 0.03f * game.d_enemy_turn[game.difficulty]);
					fire_time -= RGame.FRAMETIME_ACTUAL;
					// fire_time keeps going negative while no player is within 250 units, so the
					// pulse fires on the first frame one comes close.
					if (fire_time < 0f)
					{
						// Start firing pulse, push nearby players away
						if (game.ClosestPlayerDistance(position) < 250f)
						{
							// Epic rings!
							game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 2, color, color2, 0.4f, 0.03f, 0.05f, 1f, 1.3f, 0.8f);
							game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 3, color2, color3, 0.5f, 0.09f, 0.12f, 1f, 1.3f, 0.5f);
							// Then... apply strong push to nearby players
							game.PushNearbyPlayers(position, 250f, 1100f, 15f * game.d_enemy_pulsar[game.difficulty]);

							// Reset pulse time, refire time
							fire_time = 2.5f;
							// During the next half second fire_time falls from 2.5 to 2, and the
							// branch below pushes with strength (fire_time − 2) × 15, fading from
							// 7.5 to 0 (times the difficulty factor).
							refire = Random.Range(75f, 90f);

							// Sound effect...
							game.audio.PlayCuePos(13, position);
						}
					}
					else if (fire_time > 2f)
					{
						// Constant push while effect is in progress...
						game.PushNearbyPlayers(position, 250f, 1200f, (fire_time - 2f) * 15f * game.d_enemy_pulsar[game.difficulty]);
					}
					break;

				// Swarms and minispins approach while also sliding out of the closest player's
				// line of fire within 200 units; they spin in opposite directions.
				case EnemyType.SWARM:
					MoveTowardsPlayerAvoid(0.1f * game.d_enemy_move[game.difficulty], 0.02f * game.d_enemy_move[game.difficulty], 200f);
					AddRotation(0.05f);
					break;

				case EnemyType.MINISPIN:
					MoveTowardsPlayerAvoid(0.1f * game.d_enemy_move[game.difficulty], 0.05f * game.d_enemy_move[game.difficulty], 200f);
					AddRotation(-0.05f);
					break;

				case EnemyType.MINE:
					AddRotation(-0.02f);
					break;

				// Warper cycle: wait (stage 0/3), fade out (1), teleport, fade in (2), then wait
				// in stage 3 with refire 90..120. MaybeFire's shots reset the stage to 0 without
				// ending the wait.
				case EnemyType.WARPER:
					// Firing stage
					if ((stage == 0) || (stage == 3))
					{
						// Wait...
						fire_time -= RGame.FRAMETIME_ACTUAL;
						// When the wait ends the warper starts fading; MaybeFire stops once alpha
						// drops to 0.99.
						if (fire_time <= 0f)
						{
							stage = 1;
							game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color, color2, 0.75f, -0.025f, -0.02f, -1.5f, -1.2f, 0f);
						}
					}
					// Fade out...
					else if (stage == 1)
					{
						// Fade out...
						alpha = Mathf.Max(0f, alpha - 0.12f);
						if (alpha <= 0f)
						{
							stage = 2;
							// 10000 is the squared minimum distance from the player, i.e. at least
							// 100 units, with the default hop size.
							WarpToNewLocation(10000f, 1f);
							game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color, color2, 0.25f, 0.02f, 0.025f, 1f, 1.5f, 1f);
							// Sound effect...
							game.audio.PlayCuePos(16, position);
						}
					}
					// Fade back in...
					else if (stage == 2)
					{
						alpha = Mathf.Min((RGame.FRAMETIME_RATIO * 0.04f) + alpha, 1f);
						if (alpha >= 1f)
						{
							// The next wait of 2.75..3 s starts only once fully visible.
							fire_time = Random.Range(2.75f, 3f);
							stage = 3;
							refire = Random.Range(90f, 120f);
						}
					}
					SmoothTurnTowardsPlayer(0.06f * game.d_enemy_turn[game.difficulty], 0.03f * game.d_enemy_turn[game.difficulty]);
					break;

				// The scale oscillates between 0.575 and 0.6 with pulse_out (at ratio 1).
				case EnemyType.GENERATOR:
					// Pulse size and angle...
					PulseScale(0.575f, 0.6f);
					AddRotation(0.02f);
					break;

				// Thrust follows the fixed direction picked in Create, so spinners drift in
				// straight lines until collisions add new motion.
				case EnemyType.SPINNER:
					// Spin and move in a general direction...
					AddMotionSmooth(direction * 0.02f * game.d_enemy_move[game.difficulty]);
					AddRotation(-0.01f * game.d_enemy_move[game.difficulty]);
					break;

				case EnemyType.LEAPER:
					// Leapers home in only within 800 units, while the circular motion below
					// always applies, so distant leapers just loop in place.
					MoveTowardsPlayerNearSimple(0.1f * game.d_enemy_move[game.difficulty], 800f);
					// heading advances 0.05 rad per frame, a full circle in about 126 frames.
					MoveCircular(0.2f * game.d_enemy_move[game.difficulty], 0.05f);
					AddRotation(-0.05f);
					break;

				// Rocket cycle: stage 0 waits out fire_time; stage 1 cruises slowly and checks
				// range every third frame; stage 2 is an attack run lasting refire frames (refire
				// counts down in MaybeFire).
				case EnemyType.ROCKET:
					// Follow upwards, do this every few frames to allow better maneuvering
					if (stage == 0)
					{
						// Wait a moment before moving...
						fire_time = Mathf.Max(0f, fire_time - RGame.FRAMETIME_ACTUAL);
						if (fire_time <= 0f)
						{
							stage = 1;
						}
					}
					// Move towards player, on frame time (from player id)
					else if (stage == 1)
					{
						// Both the range check and the slow thrust run only on one frame in three
						// for each rocket, chosen by slot.
						if (enemy_num % 3 == game.frame_counter_3)
						{
							// Check for closest player, if close enough then attack
							if (game.ClosestPlayerDistance(position) < (700f + (flash * 250f)))
							{
								// The attack range is 700 units plus up to 250 more while the
								// rocket's hit flash is lit, so a rocket that was just shot
								// attacks from further away.
								stage = 2;
								refire = Random.Range(180f, 240f);
								AddMotionSmooth(game.AngleToVector(rotation) * 0.35f * game.d_enemy_move[game.difficulty]);
								// Emit a trail
								game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 3, color, color2, 0.25f, 0.02f, 0.025f, 1f, 1.5f, 0.4f);
							}
							else
							{
								// Keep going slow
								AddMotionSmooth(game.AngleToVector(rotation) * 0.03f * game.d_enemy_move[game.difficulty]);
							}
						}
					}
					// Attack mode
					else
					{
						AddMotionSmooth(game.AngleToVector(rotation) * 0.22f * game.d_enemy_move[game.difficulty]);
						// Emit a trail
						game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color, color2, 0.2f, 0.0125f, 0.015f, 2.25f, 2.5f, 0.4f);
						// Relax if we've waited long enough
						if (refire <= 0f)
						{
							// The next rest is 1.5..2.5 s scaled by the difficulty move factor, so
							// harder settings also rest longer.
							stage = 0;
							fire_time = Random.Range(1.5f * game.d_enemy_move[game.difficulty], 2.5f * game.d_enemy_move[game.difficulty]);
						}
					}
					// Rockets use the move table, not the turn table, for their turn rate.
					SmoothTurnTowardsPlayer(0.25f * game.d_enemy_move[game.difficulty], 0.05f * game.d_enemy_move[game.difficulty]);
					// Drift in a random direction, to avoid being so predictable
					AddMotionSmooth(game.RandomUnitVector() * 0.05f);
					break;

				// Constant thrust at 120° from the facing while turning towards heading makes the
				// skater orbit. CollideReaction changes heading to steer it away from walls.
				case EnemyType.SKATER:
					// Turn, keep momentum to create orbiting motion...
					AddMotionSmooth(game.AngleToVector(rotation + (Mathf.PI * 2f / 3f)) * 0.4f);
					SmoothTurnTowardsRotation(0.8f, 0.2f, heading);
					break;

				// BOSS1 loop: 0 raise shield and charge, 1 chase for 3 s, 10 brake for 0.5 s, 2
				// drop shield and release swarms, 3 turn for 1.5 s, 4 fire paired shots for 2.5 s,
				// 5 turn for 1 s, then back to 0. fire_time counts up and is zeroed on each
				// change.
				case EnemyType.BOSS1:
					// SHIELD STAGE
					UpdateHealthMeter();
					// Here fire_time counts up; the rockets and warpers above count it down.
					fire_time += RGame.FRAMETIME_ACTUAL;
					switch (stage)
					{
						// Runs for one frame only. Create leaves BOSS1 unshielded, so the shield
						// first appears on the boss's first update.
						case 0:
							color = game.C_enemy_shield_1;
							color2 = game.C_enemy_shield_2;
							color3 = game.C_enemy_shield_3;
							color4 = game.C_enemy_shield_4;
							game.ScreenFlash(0.5f, 0.4f, 0f);
							game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 5, color, color2, 2f, -0.03f, 0.03f, 1.5f, 1.8f, 1.5f);
							shield = true;
							// Start slow charge...
							game.audio.PlayCuePos(6, position);

							// One strong impulse starts the charge; the lower deceleration lets it
							// carry further.
							AddMotionSmooth(game.AngleToVector(rotation) * 0.8f * game.d_enemy_move[game.difficulty]);
							deceleration = 0.02f;

							stage = 1;
							fire_time = 0f;
							break;

						// CollideReaction adds extra time to fire_time in this stage, so bumping
						// into things ends the charge early.
						case 1:
							// Slowly accelerate towards player...
							SmoothTurnTowardsDirection(0.02f * game.d_enemy_move[game.difficulty], 0.01f * game.d_enemy_move[game.difficulty], (game.ClosestPlayerPosition(position) - position));
							AddMotionSmooth(game.AngleToVector(rotation) * 0.2f * game.d_enemy_move[game.difficulty]);
							game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color, color2, 2f, -0.05f, -0.04f, 2f, 2.25f, 0.8f);
							// Stop after a time...
							if (fire_time > 3f)
							{
								stage = 10;
								deceleration = 0.05f;
								fire_time = 0f; // Reset for next step
							}
							break;
						case 10:
							// Slow down, orient & wait
							SmoothTurnTowardsDirection(0.03f * game.d_enemy_move[game.difficulty], 0.01f * game.d_enemy_move[game.difficulty], (game.ClosestPlayerPosition(position) - position));
							if (fire_time > 0.5f)
							{
								stage = 2;
								fire_time = 0f; // Reset for firing
							}
							break;
						case 2:
							// Loses shield, releases a few enemies...
							SmoothTurnTowardsDirection(0.05f * game.d_enemy_turn[game.difficulty], 0.01f * game.d_enemy_turn[game.difficulty], (game.ClosestPlayerPosition(position) - position));
							color = game.EnemyColor1(0.75f);
							color2 = game.EnemyColor2(0.5f);
							color3 = game.EnemyColor3(0.75f);
							color4 = game.EnemyColor4(0.5f);
							// The shield is down only from here until stage 0 comes round again,
							// roughly 5 seconds (1.5 + 2.5 + 1).
							shield = false;
							// FX: Blue
							game.audio.PlayCuePos(5, position);
							game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 3, color, color2, 2f, 0.01f, 0.05f, 1.5f, 1.8f, 1f);
							// Spawn...
							for (int i = 0; i < 16; i++)
							{
								// Keep swarms down...
								if (game.enemy_manager.num_enemies < 80)
								{
									// i × π/8 spaces the 16 swarms evenly around the boss, 100
									// units out; each spawn is skipped once 80 enemies are alive.
									angle = ((float)i * (Mathf.PI / 4f) * 0.5f);
									offset = game.AngleToVector(angle);
									game.enemy_manager.CreateEnemy(position + (offset * 100f), angle, EnemyType.SWARM);
								}
							}
							stage = 3;
							fire_time = 0f;
							break;
						case 3:
							// Rapid turn to get back towards player...
							SmoothTurnTowardsDirection(0.15f * game.d_enemy_turn[game.difficulty], 0.02f * game.d_enemy_turn[game.difficulty], (game.ClosestPlayerPosition(position) - position));
							// Wait a bit, reset...
							if (fire_time > 1.5f)
							{
								stage = 4;
								fire_time = 0f;
							}
							break;
						case 4:
							// Fire shotgun spread (of closing blasts)...
							SmoothTurnTowardsDirection(0.25f * game.d_enemy_turn[game.difficulty], 0.03f * game.d_enemy_turn[game.difficulty], (game.ClosestPlayerPosition(position) - position));
							// refire is set to 3 after each pair, and MaybeFire only counts it
							// down, so a pair fires about every 3 frames.
							if (refire <= 0f)
							{
								// The pair leaves 100 units out, at 0.2..0.35 rad to each side of
								// the facing.
								angle = rotation + (Random.Range(-0.35f, -0.2f));
								offset = game.AngleToVector(angle) * 100f;
								p_num = game.projectile_manager.CreateProjectile(position + offset, angle, ProjectileType.ENEMY_SPINNER);
								game.projectile_manager.projectile[p_num].color = game.EnemyColor2Red(0.5f);
								game.projectile_manager.projectile[p_num].color2 = game.EnemyColor4Red(0.5f);
								game.projectile_manager.projectile[p_num].color.a = 255;
								game.projectile_manager.projectile[p_num].color2.a = 255;
								angle = rotation + (Random.Range(0.2f, 0.35f));
								offset = game.AngleToVector(angle) * 100f;
								p_num = game.projectile_manager.CreateProjectile(position + offset, angle, ProjectileType.ENEMY_SPINNER);
								game.projectile_manager.projectile[p_num].color = game.EnemyColor2Red(0.5f);
								game.projectile_manager.projectile[p_num].color2 = game.EnemyColor4Red(0.5f);
								game.projectile_manager.projectile[p_num].color.a = 255;
								game.projectile_manager.projectile[p_num].color2.a = 255;
								refire = 3f;
							}

							if (fire_time > 2.5f)
							{
								stage = 5;
								fire_time = 0f;
							}
							break;
						case 5:
							// Turn quickly and get ready to go...

							SmoothTurnTowardsDirection(0.25f * game.d_enemy_turn[game.difficulty], 0.03f * game.d_enemy_turn[game.difficulty], (game.ClosestPlayerPosition(position) - position));
							// Wait a bit, reset...
							if (fire_time > 1f)
							{
								stage = 0;
								fire_time = 0f;
							}
							break;
					}
					break;
				// BOSS3 emits enemy waves on the respawn timer through stages 0..8, then loops,
				// and pulls players within 700 units towards it every frame.
				case EnemyType.BOSS3:
					// SWARMS, LEAPERS and CHASERS
					UpdateHealthMeter();
					fire_time -= RGame.FRAMETIME_ACTUAL;
					// The wave timer runs at full rate when the boss is within 250 units of the
					// screen and at half rate otherwise, both scaled by the difficulty shot
					// factor.
					if (game.OnScreen(position, 250f))
					{
						respawn -= (1f * RGame.FRAMETIME_RATIO * game.d_enemy_shots[game.difficulty]);
					}
					else
					{
						respawn -= (0.5f * RGame.FRAMETIME_RATIO * game.d_enemy_shots[game.difficulty]);
					}
					// Spawn regularly...
					if (respawn < 0f)
					{
						// Every spawn in these waves is skipped once 100 enemies are alive, so
						// under heavy load a wave can come out partial or empty, but the stage
						// still advances.
						switch (stage)
						{
							case 0:
							case 1:
							case 2:
								// Stages 0..2 release 8 swarms at 45° steps (100 units out) and 4
								// leapers at 90° steps (110 units out).
								for (int i = 0; i < 8; i++)
								{
									if (game.enemy_manager.num_enemies < 100)
									{
										angle = ((float)i * (Mathf.PI / 4f));
										offset = game.AngleToVector(angle);
										game.enemy_manager.CreateEnemy(position + (offset * 100f), angle, EnemyType.SWARM);
									}
								}
								for (int i = 0; i < 4; i++)
								{
									if (game.enemy_manager.num_enemies < 100)
									{
										angle = ((float)i * (Mathf.PI / 2f));
										offset = game.AngleToVector(angle);
										game.enemy_manager.CreateEnemy(position + (offset * 110f), angle, EnemyType.LEAPER);
									}
								}
								// The wave that moves the stage to 3 gets the longer 80 delay; the
								// others wait 60.
								stage++;
								if (stage == 3) // Slow down after 3rd wave
									respawn = 60f + 20f;
								else
									respawn = 60f;
								break;

							case 3:
							case 4:
							case 5:
								// Stages 3..5 release 6 leapers at 60° steps and 6 swarms offset
								// by 30°, so the two rings interleave.
								for (int i = 0; i < 6; i++)
								{
									if (game.enemy_manager.num_enemies < 100)
									{
										angle = ((float)i * (Mathf.PI / 3f));
										offset = game.AngleToVector(angle);
										game.enemy_manager.CreateEnemy(position + (offset * 100f), angle, EnemyType.LEAPER);
									}
								}
								for (int i = 0; i < 6; i++)
								{
									if (game.enemy_manager.num_enemies < 100)
									{
										angle = ((float)i * (Mathf.PI / 3f)) + (Mathf.PI / 6f);
										offset = game.AngleToVector(angle);
										game.enemy_manager.CreateEnemy(position + (offset * 100f), angle, EnemyType.SWARM);
									}
								}
								stage++;
								if (stage == 6) // Slow down after 6th wave
									respawn = 60f + 20f;
								else
									respawn = 60f;
								break;

							case 6:
							case 7:
								// Stages 6 and 7 release 4 chasers at 90° steps and 8 leapers at
								// 45° steps offset by 22.5°.
								for (int i = 0; i < 4; i++)
								{
									if (game.enemy_manager.num_enemies < 100)
									{
										angle = ((float)i * (Mathf.PI / 2f));
										offset = game.AngleToVector(angle);
										game.enemy_manager.CreateEnemy(position + (offset * 100f), angle, EnemyType.CHASER);
									}
								}
								for (int i = 0; i < 8; i++)
								{
									if (game.enemy_manager.num_enemies < 100)
									{
										angle = ((float)i * (Mathf.PI / 4f)) + (Mathf.PI / 8f);
										offset = game.AngleToVector(angle);
										game.enemy_manager.CreateEnemy(position + (offset * 110f), angle, EnemyType.LEAPER);
									}
								}
								stage++;
								respawn = 60f;
								break;

							case 8:
								// Stage 8 releases 4 chasers and 4 swarms and sends the cycle back
								// to stage 0 with a 50 delay.
								for (int i = 0; i < 4; i++)
								{
									if (game.enemy_manager.num_enemies < 100)
									{
										angle = ((float)i * (Mathf.PI / 2f)) + (Mathf.PI / 8f);
										offset = game.AngleToVector(angle);
										game.enemy_manager.CreateEnemy(position + (offset * 100f), angle, EnemyType.CHASER);
									}
								}
								for (int i = 0; i < 4; i++)
								{
									if (game.enemy_manager.num_enemies < 100)
									{
										angle = ((float)i * (Mathf.PI / 2f)) + (Mathf.PI / 8f);
										offset = game.AngleToVector(angle);
										game.enemy_manager.CreateEnemy(position + (offset * 110f), angle, EnemyType.SWARM);
									}
								}
								stage = 0;
								respawn = 50f;
								break;
						}
					}
					// Like a pulsar, emits attracting waves...
					AddRotation(0.05f);
					// Emit streaks...
					game.particle_manager[(int)ParticleType.TRAIL].CreateStreakWell(position, 2, 650f, 6f, 8f, game.C_ui_bg2, game.C_ui_fg1, -0.02f, -0.015f, (Vector2.right * 0.4f) + (Vector2.up * 0.5f), -0.7f);
					game.particle_manager[(int)ParticleType.TRAIL].CreateStreakWell(position, 3, 500f, 7f, 10f, game.C_ui_bg2, game.C_ui_fg1, -0.02f, -0.015f, (Vector2.right * 0.4f) + (Vector2.up * 0.5f), -0.8f);
					// Same pull as the jammer but with a 700 range: a player 100 units away gets
					// (700−100)/600 + 0.08 = 1.08 towards the boss.
					for (int i = 0; i < game.player_manager.num_players; i++)
					{
						if (game.player_manager.player[i].alive)
						{
							p = game.player_manager.player[i];
							offset = p.position - position;
							if (offset.SqrMagnitude() < (700f * 700f))
							{
								// Negatively affect player's movement within a certain range
								float strength = offset.magnitude;
								strength = (700f - strength) / 600f;
								strength += 0.08f;
								offset.Normalize();
								p.AddMotion(offset * -strength);
							}
						}
					}
					break;
				// BOSS4 alternates between stage 1 (strafe and shoot) and stage 2 (retreat and
				// spawn fighters), with stage 0 arming the damage threshold for each stage 1.
				case EnemyType.BOSS4:
					// FIGHTER and ATTRACTER BOSS
					UpdateHealthMeter();
					fire_time += RGame.FRAMETIME_ACTUAL;
					switch (stage)
					{
						// respawn now holds an hp value: stage 1 ends after the boss loses 20% of
						// its base hp. For example, with base 22000 at full health the threshold
						// is 17600. fire_time is not reset here, so the 60 s limit below counts
						// from stage 2's reset.
						case 0:
							// Start with attracters...
							respawn = hp - (base_hp * 0.2f);
							stage = 1;
							break;
						case 1:
							// Attracters, they spawn enemies briefly before they run out
							if (!MoveTowardsPlayerFarSimple(0.25f * game.d_enemy_move[game.difficulty], 500f))
							{
								AddMotionSmooth(game.AngleToVector(rotation + (((!alternate)) ? (Mathf.PI / -2f) : (Mathf.PI / 2f))) * 0.25f * game.d_enemy_move[game.difficulty]);
								MovePlayerRangeSimple(0.1f * game.d_enemy_move[game.difficulty], 0.1f * game.d_enemy_move[game.difficulty], 300f, 500f);
								AvoidPlayerFiring(0.12f * game.d_enemy_move[game.difficulty], 400f);
							}
							else
							{
								AddMotionSmooth(game.AngleToVector(rotation + (((!alternate)) ? (Mathf.PI / -2f) : (Mathf.PI / 2f))) * 0.2f * game.d_enemy_move[game.difficulty]);
							}
							SmoothTurnTowardsPlayer(0.2f * game.d_enemy_turn[game.difficulty], 0.06f * game.d_enemy_turn[game.difficulty]);
							// Fire a spread of shots...
							if (refire <= 0f)
							{
								// Three reflecting shots, 100 units out, at +15°, 0° and −15°
								// around the facing.
								for (int i = 0; i < 3; i++)
								{
									angle = (rotation + (Mathf.PI / 12f) - ((float)i * (Mathf.PI / 12f)));
									offset = game.AngleToVector(angle) * 100f;
									p_num = game.projectile_manager.CreateProjectile(position + offset, angle, ProjectileType.ENEMY_REFLECT);
									game.projectile_manager.projectile[p_num].color = color2;
									game.projectile_manager.projectile[p_num].color2 = color4;
									game.projectile_manager.projectile[p_num].color.a = 255;
									game.projectile_manager.projectile[p_num].color2.a = 255;
								}
								refire = Random.Range(10f, 12f);
							}

							// Possibly switch to attack stage...
							if ((respawn > hp) || (fire_time > 60f * game.d_enemy_respawn[game.difficulty]))
							{
								stage = 2;
								fire_time = 0f;
							}
							break;
						// Stage 2: keeps out of the player's aim and retreats within 1000 units,
						// spawning a fighter along its facing every 60..80 frames while fewer than
						// 60 enemies are alive.
						case 2:
							// Face away from player, move erratically, shoot shotguns
							AvoidPlayerFiring(0.2f * game.d_enemy_move[game.difficulty], 400f);
							AddMotionSmooth(game.AngleToVector(rotation + (((!alternate)) ? (Mathf.PI / -2f) : (Mathf.PI / 2f))) * 0.15f * game.d_enemy_move[game.difficulty]);
							MoveAwayPlayer(0.2f * game.d_enemy_move[game.difficulty], 1000f);
							SmoothTurnTowardsPlayer(0.2f * game.d_enemy_turn[game.difficulty], 0.06f * game.d_enemy_turn[game.difficulty]);
							if (refire <= 0f)
							{
								// Spawn fighters...
								if (game.enemy_manager.num_enemies < 60)
								{
									angle = rotation;
									offset = game.AngleToVector(angle) * 100f;
									game.enemy_manager.CreateEnemy(position + offset, rotation, EnemyType.FIGHTER);
								}
								refire = Random.Range(60f, 80f);
							}
							// Possibly switch to attack stage...
							if (fire_time > 5f)
							{
								// After 5 seconds it returns to stage 0 and releases three
								// fighters at −30°, 0° and +30° ((1 − i) × π/6) around the facing,
								// capped at 80 enemies.
								stage = 0;
								fire_time = 0f;
								// Spawn a few fighters initially
								for (int i = 0; i < 3; i++)
								{
									if (game.enemy_manager.num_enemies < 80)
									{
										angle = rotation - ((1 - i) * (Mathf.PI / 6f));
										offset = game.AngleToVector(angle) * 120f;
										game.enemy_manager.CreateEnemy(position + offset, rotation, EnemyType.FIGHTER);
									}
								}
							}
							break;
					}
					break;
				// BOSS2 loop: 0 homing fans for 3 s, 1 strafing sine-sweep stream for 2π s, 2 fade
				// out then release leapers and teleport, 3 fade back in.
				case EnemyType.BOSS2:
					// SPINNER AND CIRCLE BLAST BOSS
					UpdateHealthMeter();
					fire_time += RGame.FRAMETIME_ACTUAL;
					switch (stage)
					{
						case 0:
							// Spinner blasts
							SmoothTurnTowardsDirection(0.1f * game.d_enemy_move[game.difficulty], 0.02f * game.d_enemy_move[game.difficulty], (game.ClosestPlayerPosition(position) - position));
							MoveTowardsPlayerFar(0.15f * game.d_enemy_move[game.difficulty], 400f);
							// Spawn evenly distributed shots...
							if (refire <= 0f)
							{
								for (int i = 0; i < 16; i++)
								{
									// Sixteen homing shots from +90° down to −90° in 12° (π/15)
									// steps, a half-circle fan ahead of the boss.
									angle = rotation + (Mathf.PI / 2f) - ((float)i * (Mathf.PI / 15f));
									offset = game.AngleToVector(angle) * 100f;
									p_num = game.projectile_manager.CreateProjectile(position + offset, angle, ProjectileType.ENEMY_HOMING);
									game.projectile_manager.projectile[p_num].color = color2;
									game.projectile_manager.projectile[p_num].color2 = color4;
									game.projectile_manager.projectile[p_num].color.a = 255;
									game.projectile_manager.projectile[p_num].color2.a = 255;
								}
								refire = Random.Range(75f, 90f);
							}
							if (fire_time > 3f)
							{
								stage = 1;
								fire_time = 0f;
								// Flipping alternate makes the boss circle the other way on each
								// pass through stage 1.
								alternate = !alternate;
								refire = Random.Range(75f, 90f);
							}
							break;
						case 1:
							// Wave of shots, alternate shooting, circle around player...
							SmoothTurnTowardsDirection(0.12f * game.d_enemy_turn[game.difficulty], 0.03f * game.d_enemy_turn[game.difficulty], (game.ClosestPlayerPosition(position) - position));
							AddMotionSmooth(game.AngleToVector(rotation + (((!alternate)) ? (Mathf.PI / -2f) : (Mathf.PI / 2f))) * 0.2f * game.d_enemy_move[game.difficulty]);
							MoveTowardsPlayerFar(0.1f * game.d_enemy_move[game.difficulty], 500f);
							// Alternate waves...
							if (refire <= 0f)
							{
								// The aim sweeps ±45° around the facing with sin(fire_time).
								// Because the stage ends when fire_time passes 2π, each pass
								// covers one full sweep period.
								angle = rotation + ((Mathf.PI / 4f) * Mathf.Sin(fire_time));
								offset = game.AngleToVector(angle) * 80f;
								p_num = game.projectile_manager.CreateProjectile(position + offset, angle, ProjectileType.ENEMY_TANK);
								game.projectile_manager.projectile[p_num].color = color2;
								game.projectile_manager.projectile[p_num].color2 = color4;
								game.projectile_manager.projectile[p_num].color.a = 255;
								game.projectile_manager.projectile[p_num].color2.a = 255;
								refire = 3f;
							}
							if (fire_time > Mathf.PI * 2f)
							{
								stage = 2;
								fire_time = 0f;
								game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color, color2, 3f, -0.04f, -0.035f, -1.5f, -1.2f, 0f);
								game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color, color2, 3.5f, -0.05f, -0.045f, -1.5f, -1.2f, 0f);
							}
							break;
						case 2:
							// Fade out...
							alpha = Mathf.Max(0f, alpha - (RGame.FRAMETIME_RATIO * 0.12f));
							// Update's fade-in adds 0.04×ratio each frame, so the net fade is
							// 0.08×ratio and takes about 13 frames from full alpha.
							if (alpha <= 0f)
							{
								// Spit leapers...
								for (int i = 0; i < 20; i++)
								{
									// Keep swarms down...
									if (game.enemy_manager.num_enemies < 80)
									{
										// i × π/6 repeats after 12 leapers, so the 20 leapers
										// share 12 directions at random distances of 20..50;
										// spawning stops at 80 enemies.
										angle = ((float)i * (Mathf.PI / 6f));
										offset = game.AngleToVector(angle);
										game.enemy_manager.CreateEnemy(position + (offset * Random.Range(20f, 50f)), angle, EnemyType.LEAPER);
									}
								}
								stage = 3;
								// 90000 means the boss lands at least 300 units from the player,
								// with hops three times the normal size.
								WarpToNewLocation(90000f, 3f);
								game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color, color2, 2f, 0.035f, 0.04f, 0.8f, 1f, 1f);
								game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color, color2, 1.8f, 0.03f, 0.035f, 0.8f, 1f, 1f);
								// Sound effect...
								game.audio.PlayCuePos(7, position);

							}
							break;
						case 3:
							// Start again...
							alpha = Mathf.Min((RGame.FRAMETIME_RATIO * 0.04f) + alpha, 1f);
							if (alpha >= 1f)
							{
								fire_time = 0f;
								stage = 0;
								refire = Random.Range(40f, 60f);
							}
							break;
					}
					break;
			}

			// Apply some inertia to ease on/off the movement from slowdown effects
			UpdateMotionComplex();
		}

		/// <summary>
		/// Writes this boss's health fraction into the first boss-health element of UI layer 1; it
		/// does nothing when no such element exists (index -1).
		/// </summary>
		public void UpdateHealthMeter()
		{
			int i = game.ui_manager[1].FirstOfType(UIElementType.BOSS_HEALTH);
			if (i > -1)
			{
				game.ui_manager[1].ui_element[i].anim_state3 = Health();
			}
		}

		/// <summary>
		/// Per-type response to a collision, using collide_normal. Strafing types sometimes switch
		/// sides, BOSS1 cuts its charge short, rockets end attack runs sooner, and spinners and
		/// skaters are deflected.
		/// </summary>
		public void CollideReaction()
		{
			switch (type)
			{
				case EnemyType.CIRCLER:
					// A 10% chance per collision (15% for fighters, 65% for BOSS4) to flip the
					// strafe side.
					if (Random.Range(0f, 1f) > 0.9f)
					{
						alternate = !alternate;
					}
					break;

				case EnemyType.FIGHTER:
					if (Random.Range(0f, 1f) > 0.85f)
					{
						alternate = !alternate;
					}
					break;

				case EnemyType.BOSS1:
					// Each collision during the charge adds three frames' worth of time, so
					// repeated bumps reach the 3 s limit sooner.
					if (stage == 1)
						fire_time += (RGame.FRAMETIME_ACTUAL * 3f); // Cut the charge short when running into things
					break;

				case EnemyType.BOSS4:
					AddMotion(collide_normal * 0.4f);
					if (Random.Range(0f, 1f) > 0.35f)
					{
						alternate = !alternate;
					}
					break;

				case EnemyType.ROCKET:
					// Each collision during an attack run takes 5 off the run's remaining refire
					// time.
					if (stage == 2)
						refire -= 5f; // More decay when running into things
					break;

				case EnemyType.SPINNER:
					AddMotion(game.RandomUnitVector() * 0.1f); // Spinners can drift off (they still respond to walls)
					AddMotion(collide_normal * 0.4f);
					break;

				// Only a clear normal (squared length above 0.1) turns the skater, and it then
				// heads directly away from the surface.
				case EnemyType.SKATER:
					// Reorient...
					if (collide_normal.SqrMagnitude() > 0.1f)
						heading = game.VectorToAngle(collide_normal) + (Mathf.PI); // On collision, head away from the collision
					break;

				default:
					break;
			}
		}

		// Picks a location near the current one, nudged slightly towards the player
		// Checks to ensure it is not too close to the player, otherwise retry with lower range
		public void WarpToNewLocation(float min_range_sq, float modifier)
		{
			// The target is 95% the current position and 5% the player, plus a random hop of
			// 100..300 × modifier. If that hop moves less than √min_range_sq, the enemy is placed
			// 150..600 × modifier from the player instead. Either way it is pushed out of blockers
			// and borders.
			Vector2 p_pos = game.ClosestPlayerPosition(position);

			Vector2 dest = (position * 0.95f) + (p_pos * 0.05f);
			dest += game.RandomUnitVector() * modifier * Random.Range(100f, 300f);
			Vector2 checker = dest - position;
			if (checker.SqrMagnitude() < (min_range_sq))
			{
				position = p_pos + (game.RandomUnitVector() * modifier * Random.Range(150f, 600f));
			}
			else
			{
				// Move directly to this new position
				position = dest;
			}

			// Could end up going out of bounds, in which case, smack back into bounds
			CollideWithBlockers();
			CollideWithBorders();

			// If it still ends up within √min_range_sq of the player, it retries from the new spot
			// with half the squared range and 90% of the modifier. The shrinking range lets the
			// recursion settle.
			if ((position - p_pos).SqrMagnitude() < (min_range_sq))
			{
				// Try again with half the range and 90% the modifier...
				WarpToNewLocation(min_range_sq * 0.5f, modifier * 0.9f);
			}
		}

		// Utility functions

		public void PulseScale(float sz1, float sz2)
		{
			// The FRAMETIME_RATIO factor means the upper bound is only reached at ratio 1.
			scale.x = sz1 + ((sz2 - sz1) * pulse_out * RGame.FRAMETIME_RATIO);
			scale.y = scale.x;
		}

		/// <summary>
		/// Thrust along the current facing with the given strength.
		/// </summary>
		public void SlightCircularMovement(float strength)
		{
			AddMotionSmooth(strength * game.AngleToVector(rotation));
		}

		public void AddRotation(float rot)
		{
			// C# % keeps the sign, so rotation stays within (−2π, 2π) and is negative after
			// negative turns.
			rotation = (rotation + (rot * RGame.FRAMETIME_RATIO)) % (Mathf.PI * 2f);
		}

		/// <summary>
		/// Advances heading by rot per frame and thrusts along it. Applied every frame, this traces
		/// a circle whose size depends on speed and rot.
		/// </summary>
		public void MoveCircular(float speed, float rot)
		{
			heading = (heading + (rot * RGame.FRAMETIME_RATIO)) % (Mathf.PI * 2f);
			Vector2 dir = game.AngleToVector(heading);
			AddMotionSmooth(dir * speed);
		}

		/// <summary>
		/// Builds a point along the closest player's facing, at the larger of range and the
		/// player's distance, then steers away from it if it is within range. A player aiming
		/// straight at this enemy puts the point on top of it, giving the strongest dodge.
		/// </summary>
		public void AvoidPlayerFiring(float strength, float range)
		{
			// Face away from closest player
			Player p = game.ClosestPlayer(position);
			Vector2 dir = p.position;
			float c_dist = (dir - position).magnitude;
			c_dist = Mathf.Max(range, c_dist);
			dir += (c_dist * game.AngleToVector(p.rotation));
			MoveAwayPosition(dir, strength, range);
		}

		/// <summary>
		/// The turn step is accel × angle difference × ratio, clamped to ±cap × ratio and then
		/// subtracted from rotation. For example, accel 0.2 and a 1 rad difference give 0.2, while
		/// a 5 rad difference is clamped to a cap of 0.8.
		/// </summary>
		public void SmoothTurnTowardsRotation(float cap, float accel, float rot)
		{
			cap *= RGame.FRAMETIME_RATIO;
			float angle_diff = game.AngleDiff(rot, rotation);
			angle_diff = accel * angle_diff * RGame.FRAMETIME_RATIO;
			if (angle_diff < (-1f * cap))
			{
				angle_diff = (-1f * cap);
			}
			else if (angle_diff > cap)
			{
				angle_diff = cap;
			}
			rotation = (rotation - angle_diff) % (Mathf.PI * 2f);
		}

		/// <summary>
		/// Same clamped turn as SmoothTurnTowardsRotation, but the target angle is refreshed only
		/// every other frame, keyed to enemy_num.
		/// </summary>
		public void SmoothTurnTowardsPlayer(float cap, float accel)
		{
			// Update every other frame...
			if ((enemy_num % 2) == game.frame_counter_2)
			{
				// The π added here matches SmoothTurnTowardsDirection, so both keep the same
				// facing convention.
				target_rot = game.VectorToAngle((game.ClosestPlayerPosition(position) - position)) + (Mathf.PI);
			}

			cap *= RGame.FRAMETIME_RATIO;
			float angle_diff = game.AngleDiff(target_rot, rotation);
			angle_diff = accel * angle_diff * RGame.FRAMETIME_RATIO;
			if (angle_diff < (-1f * cap))
			{
				angle_diff = (-1f * cap);
			}
			else if (angle_diff > cap)
			{
				angle_diff = cap;
			}
			rotation = (rotation - angle_diff) % (Mathf.PI * 2f);
		}

		/// <summary>
		/// Turns towards the angle of dir plus π, recomputed on every call, with the same accel and
		/// cap clamping as the other turn helpers.
		/// </summary>
		public void SmoothTurnTowardsDirection(float cap, float accel, Vector2 dir)
		{
			float target_angle = game.VectorToAngle(dir) + (Mathf.PI);

			cap *= RGame.FRAMETIME_RATIO;
			float angle_diff = game.AngleDiff(target_angle, rotation);
			angle_diff = accel * angle_diff * RGame.FRAMETIME_RATIO;
			if (angle_diff < (-1f * cap))
			{
				angle_diff = (-1f * cap);
			}
			else if (angle_diff > cap)
			{
				angle_diff = cap;
			}
			rotation = (rotation - angle_diff) % (Mathf.PI * 2f);
		}

		/// <summary>
		/// Pushes directly away from v with constant strength whenever v is within range; the force
		/// does not grow as v gets closer.
		/// </summary>
		public void MoveAwayPosition(Vector2 v, float strength, float range)
		{
			// Push away from the given position when within range
			Vector2 offset2 = v - position;
			if (offset2.SqrMagnitude() < (range * range))
			{
				// Negatively affect player's movement within a certain range...
				offset2.Normalize();
				AddMotionSmooth(offset2 * -strength);
			}
		}

		/// <summary>
		/// Constant-strength retreat from the closest player while within dist.
		/// </summary>
		public void MoveAwayPlayer(float strength, float dist)
		{
			Vector2 dir = game.ClosestPlayerPosition(position) - position;
			// Negatively affect player's movement within a certain range...
			if (dir.SqrMagnitude() < (dist * dist))
			{
				dir.Normalize();
				AddMotionSmooth(dir * -strength);
			}
		}

		/// <summary>
		/// Approaches the closest player with t_strength and, within range, slides off the player's
		/// aim line with a_strength. The player and distance come from the every-other-frame cache.
		/// </summary>
		public void MoveTowardsPlayerAvoid(float t_strength, float a_strength, float range)
		{
			// Update every other frame...
			if ((enemy_num % 2) == game.frame_counter_2)
			{
				target_player = game.ClosestPlayer(position);
				target_dir = target_player.position - position;
				target_dist = target_dir.magnitude;
				target_dir_normal = target_dir / Mathf.Max(1f, target_dist);
			}

			// Move towards player...
			AddMotionSmooth(target_dir_normal * t_strength);

			// Then add a second force to push away from the player's line of fire within range
			if (target_player != null)
			{
				// The dodge point sits along the player's facing, as far out as the enemy is (at
				// least range), matching AvoidPlayerFiring.
				float c_dist = Mathf.Max(range, target_dist);
				Vector2 dir = target_player.position + (c_dist * game.AngleToVector(target_player.rotation));
				MoveAwayPosition(dir, a_strength, range);
			}
		}

		/// <summary>
		/// Recomputed every call; Vector2.Normalize leaves a zero vector at zero, so an enemy on
		/// top of the player adds no motion.
		/// </summary>
		public void MoveTowardsPlayer(float strength)
		{
			Vector2 dir = game.ClosestPlayerPosition(position) - position;
			dir.Normalize();
			AddMotionSmooth(dir * strength);
		}

		/// <summary>
		/// Backs off with close_s inside close_range and closes in with far_s beyond far_range,
		/// with no force in between, using the cached target.
		/// </summary>
		public void MovePlayerRange(float close_s, float far_s, float close_range, float far_range)
		{
			// Update every other frame...
			if ((enemy_num % 2) == game.frame_counter_2)
			{
				target_dir = game.ClosestPlayerPosition(position) - position;
				target_dist = target_dir.magnitude;
				target_dir_normal = target_dir / Mathf.Max(1f, target_dist);
			}

			// Back off if too close...
			if (target_dist < close_range)
			{
				AddMotionSmooth(target_dir_normal * -close_s);
			}
			else if (target_dist > far_range)
			{
				AddMotionSmooth(target_dir_normal * far_s);
			}
		}

		/// <summary>
		/// Uses the cached target without refreshing it, so it must follow a call that refreshes
		/// the cache, as MoveTowardsPlayerFarSimple does in every caller here.
		/// </summary>
		public void MovePlayerRangeSimple(float close_s, float far_s, float close_range, float far_range)
		{
			// Back off if too close...
			if (target_dist < close_range)
			{
				AddMotionSmooth(target_dir_normal * -close_s);
			}
			else if (target_dist > far_range)
			{
				AddMotionSmooth(target_dir_normal * far_s);
			}
		}

		/// <summary>
		/// Refreshes the cache on this enemy's alternate frames and thrusts towards the player only
		/// beyond far_range; the return value tells the caller whether it did.
		/// </summary>
		public bool MoveTowardsPlayerFarSimple(float strength, float far_range)
		{
			// Update every other frame...
			if ((enemy_num % 2) == game.frame_counter_2)
			{
				target_dir = game.ClosestPlayerPosition(position) - position;
				target_dist = target_dir.magnitude;
				target_dir_normal = target_dir / Mathf.Max(1f, target_dist);
			}

			// Move towards closest player...
			if (target_dist > far_range)
			{
				AddMotionSmooth(target_dir_normal * strength);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Like MoveTowardsPlayerFarSimple but thrusts only when closer than range; the result
		/// reports whether it thrust.
		/// </summary>
		public bool MoveTowardsPlayerNearSimple(float strength, float range)
		{
			// Update every other frame...
			if ((enemy_num % 2) == game.frame_counter_2)
			{
				target_dir = game.ClosestPlayerPosition(position) - position;
				target_dist = target_dir.magnitude;
				target_dir_normal = target_dir / Mathf.Max(1f, target_dist);
			}

			// Move towards closest player...
			if (target_dist < range)
			{
				AddMotionSmooth(target_dir_normal * strength);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Recomputed every call; thrusts towards the player only when within range.
		/// </summary>
		public void MoveTowardsPlayerNear(float strength, float range)
		{
			Vector2 dir = game.ClosestPlayerPosition(position) - position;

			// Move towards closest player...
			if (dir.SqrMagnitude() < range * range)
			{
				dir.Normalize();
				AddMotionSmooth(dir * strength);
			}
		}

		/// <summary>
		/// Recomputed every call; returns true and thrusts only when the player is farther than
		/// range.
		/// </summary>
		public bool MoveTowardsPlayerFar(float strength, float range)
		{
			Vector2 dir = game.ClosestPlayerPosition(position) - position;

			// Move towards closest player...
			if (dir.SqrMagnitude() > range * range)
			{
				dir.Normalize();
				AddMotionSmooth(dir * strength);
				return true;
			}
			return false;
		}

		/// <summary>
		/// On refresh frames it stores a unit direction and a factor of 1 inside range, falling
		/// linearly to 0 at range2, then applies strength × factor every frame. For example, range
		/// 600, range2 1200 and a distance of 900 give (1200−900)/600 = 0.5.
		/// </summary>
		public void MoveTowardsPlayerCloseScale(float strength, float range, float range2)
		{
			// Update every other frame...
			if ((enemy_num % 2) == game.frame_counter_2)
			{
				target_dir = game.ClosestPlayerPosition(position) - position;
				target_dist_sq = target_dir.SqrMagnitude();

				// Move towards closest player, scale from 0 at range2 to max at range1
				if (target_dist_sq < range2 * range2)
				{
					if (target_dist_sq < range * range)
					{
						target_dir.Normalize();
						target_mod = 1f;
					}
					else
					{
						float dist = Mathf.Sqrt(target_dist_sq);
						target_mod = (range2 - dist) / (range2 - range);
						target_dir = target_dir / dist;
					}
				}
				else
				{
					// Beyond range2 target_dir is left unnormalised, but the zero factor cancels
					// it.
					target_mod = 0f;
				}
			}
			
			AddMotionSmooth(target_dir * strength * target_mod);
		}

		// Sometimes enemies don't move far enough away so they wobble or stop back & forth
		// This keeps enemies "in range" instead so they aren't tempted to stop...
		public void MoveTowardsPlayerClose(float strength, float range)
		{
			// Recomputed every call, with constant-strength thrust towards the player while within
			// range.
			Vector2 dir = game.ClosestPlayerPosition(position) - position;
			
			// Move towards closest player...
			if (dir.SqrMagnitude() < (range * range))
			{
				dir.Normalize();
				AddMotionSmooth(dir * strength);
			}
		}

		public void MoveTowardsPos(float strength, Vector2 pos)
		{
			Vector2 ofs = pos - position;

			float d = ofs.magnitude;
			// Distances of 0.01 or less add nothing, so the division below never divides by nearly
			// zero.
			if (d > 0.01f)
			{
				ofs = ofs / d; // Normalize

				// Move towards...
				AddMotionSmooth(ofs * strength);
			}
		}

		// Simple function to determine if the closest player is above this enemy
		public bool ClosestPlayerUp()
		{
			// Compares only y, so "above" means a larger y than this enemy.
			if (game.ClosestPlayerPosition(position).y > position.y)
				return true;
			return false;
		}

		/// <summary>
		/// Applies knockback, slows the enemy by its recover factor, and, when unshielded, lowers
		/// hp, flashes, delays firing and may destroy. It returns true only when hp was reduced;
		/// PushEnemies passes that result on when destroying the projectile. stun must be 0..2 to
		/// index the stun tables.
		/// </summary>
		public bool ApplyDamage(float dmg, Vector2 pos, Vector2 dir, int stun)
		{
			// Apply some force to cause this enemy to move away...
			if (!large)
			{
				// Small enemies are knocked along the hit direction by push × stun_push, e.g. 1 ×
				// 3 = 3 for a swarm hit at stun 2.
				AddMotion(dir * push * stun_push[stun]);
			}
			else // Big enemies are harder to move
			{
				// Among large enemies only BULK is knocked back, scaled by the difficulty push
				// table.
				if (type == EnemyType.BULK)
				{
					AddMotion(dir * push * stun_push[stun] * game.d_enemy_push[game.difficulty]);
				}
				else if (type == EnemyType.SKATER)
				{
					// Hitting a skater brings its radial blast sooner, 0.1 of a frame per point of
					// damage.
					refire -= dmg * 0.1f;
				}
			}

			// The slowdown applies even when the shield blocks damage, and movement is rebuilt
			// from speed and direction so it takes effect at once.
			speed *= recover * stun_recover[stun];
			movement = speed * direction;

			// Don't apply damage if this enemy has a shield...
			if (!shield)
			{
				hp -= dmg;
				// Flash, mod depends onw whether it's a boss or not
				flash = Mathf.Min(flash + ((!boss) ? 1f : 0.2f) * (0.1f + (dmg * 0.04f)), 1f);

				// Each damaging hit also pushes the next shot back, e.g. a tank (1.2) hit at stun
				// 2 (2.5) waits 3 more frames.
				refire += refire_stun * stun_fire[stun];

				// Sound effect...
				if (game.sound_hit < 1)
				{
					game.sound_hit++;
					game.audio.PlayCuePos(11, position);
				}

				// The killing hit starts the animated death; Destroy ignores further hits while
				// the enemy is dying.
				if (hp <= 0f)
				{
					// DESTROYED
					Destroy(false);
				}

				return true; // Damage applied...
			}
			else
			{
				// Split into attacker's colors...
				game.particle_manager[(int)ParticleType.RING].CreateDotExplosion2(pos, (game.reduced_effects) ? 1 : 2, 1f, 2f, color, color2, 0.1f, 0.15f, 0.03f, 2.5f, 3f, 1f);
				// Streaks
				game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(pos, (game.reduced_effects) ? 5 : 10, 5f, 7f, color2, color, -0.02f, -0.03f, (Vector2.right * 0.35f) + (Vector2.up * 0.5f));

				// Sound effect...
				if (game.sound_shield < 1)
				{
					game.sound_shield++;
					game.audio.PlayCuePos(12, position);
				}
			}

			return false; // Damage not applied
		}

		/// <summary>
		/// Skips the shield check, the knockback and the stun tables; the mine's self-damage uses
		/// it so that shielded new game plus mines still burn down.
		/// </summary>
		public void ApplyDamageBypass(float dmg, Vector2 pos, Vector2 dir)
		{
			speed *= recover;
			movement = speed * direction;

			hp -= dmg;
			// Flash, mod depends onw whether it's a boss or not
			flash = Mathf.Min(flash + ((!boss) ? 1f : 0.2f) * (0.1f + (dmg * 0.04f)), 1f);
			// Sound effect...
			if (game.sound_hit < 1)
			{
				game.sound_hit++;
				game.audio.PlayCuePos(11, position);
			}
			if (hp <= 0f)
			{
				// DESTROYED
				Destroy(false);
			}
		}

		// For checking if we've been struck from behind (causing no damage)
		public bool RearAttack(Vector2 dir)
		{
			// True when the hit direction has a positive component along the facing vector
			// AngleToVector(rotation).
			if (Vector2.Dot(dir, game.AngleToVector(rotation)) > 0.0f)
				return true;
			return false;
		}

		/// <summary>
		/// Resolves enemy overlap and player-projectile hits. Normal enemies scan only the 3×3
		/// block of grid cells around their own cell; bosses scan the whole enemy and projectile
		/// pools. A boss is never pushed by this method.
		/// </summary>
		public void PushEnemies()
		{
			int c, j, offset_i;
			float dist, max_dist;
			bool dmg_appl;
			Vector2 ofs;

			// Bosses aren't pushed...
			if (!boss)
			{
				// Check collisions with nearby enemies & projectiles, use Grid partition to reduce complexity
				for (int i = 0; i < 9; i++)
				{
					// Nine offsets cover this cell and its eight neighbours; j must land inside
					// the cell array, which depends on cell_offset and the grid layout.
					offset_i = game.cell_manager.cell_offset[i];
					j = cell + offset_i;
					c = game.cell_manager.cells[j].num_objs;
					for (int k = 0; k < c; k++)
					{
						if (game.cell_manager.cells[j].object_types[k] == EntityType.ENEMY)
						{
							int num = game.cell_manager.cells[j].object_nums[k];
							// Each pair is handled only by the lower-numbered enemy, which pushes
							// both, so no pair is pushed twice per frame.
							if (num > enemy_num)
							{
								ofs = game.enemy_manager.enemy[num].position - position;
								dist = ofs.SqrMagnitude();
								max_dist = (size + game.enemy_manager.enemy[num].size) * (size + game.enemy_manager.enemy[num].size);

								if (dist < max_dist)
								{
									// Force grows with overlap: sizes 22 + 22 give max_dist 1936,
									// and centres 22 apart (484) give 0.1 + (1936−484)/1936 ≈
									// 0.85.
									float strength = 0.1f + ((max_dist - dist) / max_dist);

									ofs.Normalize();

									// Each side is scaled by its own avoidance, so stationary and
									// boss types (avoidance 0) do not move while a smaller
									// neighbour is shoved away.
									AddMotionSmooth(ofs * (-avoidance * strength));

									game.enemy_manager.enemy[num].AddMotionSmooth(ofs * (game.enemy_manager.enemy[num].avoidance * strength));
								}
							}
						}
						// Check for damage with friendly projectiles...
						else if (game.cell_manager.cells[j].object_types[k] == EntityType.PROJECTILE)
						{
							int num = game.cell_manager.cells[j].object_nums[k];

							if (game.projectile_manager.projectile[num].team == TeamType.PLAYER)
							{
								// Check for hits...
								ofs = position - game.projectile_manager.projectile[num].position;
								// The hit radius is projectile size + enemy size + 5; comparing
								// squared values avoids a square root.
								if ((ofs.SqrMagnitude()) < (game.projectile_manager.projectile[num].size + 5f + size) * (game.projectile_manager.projectile[num].size + 5f + size))
								{
									// Apply damage to enemy...
									float dmg = game.projectile_manager.projectile[num].damage;
									dmg *= game.damage_multiplier[game.player_manager.num_players]; // Player gets stronger projectiles with less players

									// Player damage is scaled by the player-count multiplier, and
									// the projectile's own direction and stun level feed the
									// knockback.
									dmg_appl = ApplyDamage(dmg, game.projectile_manager.projectile[num].position, game.projectile_manager.projectile[num].direction, game.projectile_manager.projectile[num].stun);

									// Destroy the projectile...
									game.projectile_manager.projectile[num].Destroy(dmg_appl);
								}
							}
						}
					}
				}
			}
			else
			{
				// The boss checks every live enemy, pushing each away with (1 + its avoidance) ×
				// (0.5 + overlap), so even stationary enemies are shoved.
				for (int i = 0; i < EnemyManager.MAX_ENEMIES; i++)
				{
					if ((game.enemy_manager.enemy[i].alive) && (i != enemy_num))
					{
						int num = i;
						ofs = game.enemy_manager.enemy[num].position - position;
						dist = ofs.SqrMagnitude();
						max_dist = (size + game.enemy_manager.enemy[num].size) * (size + game.enemy_manager.enemy[num].size);

						if (dist < max_dist)
						{
							float strength = 0.5f + ((max_dist - dist) / max_dist);
							
							ofs.Normalize();

							game.enemy_manager.enemy[num].AddMotionSmooth(ofs * ((1f + game.enemy_manager.enemy[num].avoidance) * strength));
						}
					}
				}

				// And all friendly projectiles...
				for (int i = 0; i < ProjectileManager.MAX_PROJECTILES; i++)
				{
					// Every live player projectile is checked against the boss, not just those in
					// nearby cells.
					if ((game.projectile_manager.projectile[i].alive) && (game.projectile_manager.projectile[i].team == TeamType.PLAYER))
					{
						int num = i;
						// Check for hits...
						ofs = position - game.projectile_manager.projectile[num].position;
						if ((ofs.SqrMagnitude()) < (game.projectile_manager.projectile[num].size + 5f + size) * (game.projectile_manager.projectile[num].size + 5f + size))
						{
							// Apply damage to enemy...
							float dmg = game.projectile_manager.projectile[num].damage;
							dmg *= game.damage_multiplier[game.player_manager.num_players]; // Player gets stronger projectiles with less players
							dmg_appl = ApplyDamage(dmg, game.projectile_manager.projectile[num].position, game.projectile_manager.projectile[num].direction, game.projectile_manager.projectile[num].stun);

							// Destroy the projectile...
							game.projectile_manager.projectile[num].Destroy(dmg_appl);
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles contact with players and friendlies once the enemy is fully visible. A dashing
		/// player's electro arc damages unshielded enemies in range without hurting the player;
		/// otherwise touching enemies damage the player, and small unshielded ones are destroyed by
		/// the contact.
		/// </summary>
		public void CollideWithPlayers()
		{
			if (alpha > 0.99f)
			{
				Vector2 ofs, ofs2;
				float arc_range;
				float other_size;

				// Check player collisions
				for (int i = 0; i < PlayerManager.MAX_PLAYERS; i++)
				{
					// Unphased players count only a quarter of their size for contact, so enemies
					// must get close; phased players use their full size.
					other_size = game.player_manager.player[i].size * ((!game.player_manager.player[i].phased) ? 0.25f : 1f);
					if ((game.player_manager.player[i].alive) && (game.player_manager.player[i].alpha > 0.99f))
					{
						ofs = game.player_manager.player[i].position - position;
						float s_dist = ofs.SqrMagnitude();

						// ELECTRO ARC
						if ((game.player_manager.player[i].dash_active) && (game.player_manager.player[i].lightning_count < 5) && (!shield))
						{
							// Arc reach grows with the push upgrade: an enemy of size 22 and
							// upgrade 1 is reached from 22 + 70 + 20 = 112 units.
							arc_range = size + 70f + (20f * game.player_manager.player[i].upgrade_push);
							if (s_dist < arc_range * arc_range)
							{
								ofs2 = ofs;
								ofs.Normalize();
								// ofs has just been normalised for the push below; ofs2 keeps the
								// raw offset for the lightning link.
								if (s_dist < (size + other_size) * (size + other_size))
								{
									// Do an actual hit... push... cap this...no damage though...
									if (large)
									{
										game.player_manager.player[i].AddMotionSmooth(ofs * 2f);
									}
									// If we're small & hitting the player, destroy this enemy
									else if ((!shield) && (!game.player_manager.player[i].phased))
									{
										Destroy(false);
									}
									// If we're phasing, we push incoming enemies away...
									else if (game.player_manager.player[i].phased)
									{
										AddMotionSmooth(ofs * -3f);
									}
								}
								// Apply small dmg over time...
								game.player_manager.player[i].lightning_count++;
								// Arc damage is ratio × electro_damage for the upgrade level, with
								// stun 0 and a zero direction, so it causes no knockback. It still
								// slows the enemy through recover.
								ApplyDamage(RGame.FRAMETIME_RATIO * electro_damage[game.player_manager.player[i].upgrade_push], position, Vector2.zero, 0);
								// VISUAL EFFECT: Lightning connection to the player
								game.particle_manager[(int)ParticleType.LIGHTNING].CreateLinkLightning(position, ofs2, 0.5f, 0.7f, game.player_manager.player[i].color3, game.player_manager.player[i].color2, 2.5f, 3.5f);
							}
						}
						// NORMAL BUMPS OR SHIELD
						else if (s_dist < (size + other_size) * (size + other_size))
						{
							// Bigger enemies "push" us...
							if (large)
							{
								ofs.Normalize();
								game.player_manager.player[i].AddMotionSmooth(ofs * 2f);
							}
							// If we're small & hitting the player, destroy this enemy
							else if ((!shield) && (!game.player_manager.player[i].phased))
							{
								Destroy(false);
							}
							// If we're phasing, we push incoming enemies away...
							else if (game.player_manager.player[i].phased)
							{
								ofs.Normalize();
								AddMotionSmooth(ofs * -3f);
							}

							// Send it to player to do...
							game.player_manager.player[i].ApplyDamage(position, direction, false);
						}
					}
				}

				// And with friendlies (reverse...)
				for (int i = 0; i < FriendlyManager.MAX_FRIENDLIES; i++)
				{
					// Friendlies only count while both alive and active.
					other_size = game.friendly_manager.friendly[i].size;
					if ((game.friendly_manager.friendly[i].alive) && (game.friendly_manager.friendly[i].active))
					{
						ofs = game.friendly_manager.friendly[i].position - position;
						// Overlap uses the friendly's full size.
						if (ofs.SqrMagnitude() < (size + other_size) * (size + other_size))
						{
							// Bigger enemies "push" us...
							if (large)
							{
								ofs.Normalize();
								game.friendly_manager.friendly[i].AddMotionSmooth(ofs * 2f);
							}
							// If we collide with a friendly, push each away (and possibly cause damage...?)
							else
							{
								// Small enemies and friendlies push each other apart by 0.5; large
								// enemies push the friendly by 2 and are not pushed themselves.
								ofs.Normalize();
								game.friendly_manager.friendly[i].AddMotionSmooth(ofs * 0.5f);
								AddMotion(ofs * -0.5f);
							}

							// Send it to player to do...
							game.friendly_manager.friendly[i].ApplyDamage(position, false);
						}
					}
				}
			}
		}

	}

}
