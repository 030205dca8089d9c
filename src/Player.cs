/*
 * Runs one player entity: its upgrades, ammo, health, shield energy and gold, and its behaviour
 * frame by frame. Create or Respawn resets per-life state, applies the shared shape config through
 * UpdatePlayerConfig, works out which friendly slots first_friend..last_friend belong to this
 * player and attaches two UI elements. Update advances one frame: while respawn_delay is nonzero
 * it counts down and respawns at the arena centre; otherwise it fades alpha up to 1 with spawn
 * effects, then runs ProcessInput and UpdateMotionPlayer, or FireAtEnemies when game.bg_demo is
 * set, followed by bomb, separation and collision steps. Hits, death, exit and pickups go through
 * ApplyDamage, Destroy, Exit and the Add/Use methods, which also drive the shared game managers.
 */
using UnityEngine;

namespace Ralvelia
{
	/// <summary>
	/// Many members used here (position, rotation, movement, speed, max_speed, deceleration, alive,
	/// size, game) are inherited from EntityBase, and the methods below read and write them
	/// directly.
	/// </summary>
	public class Player : EntityBase
	{
		//CONSTANTS MORE CONSTANT THAN ANY OTHER CONSTANTS
		public const float PLAYER_RANGE_SQ = 1369f;
		/// <summary>
		/// Shield drain per second before the shield_use and difficulty factors; at level 0 on
		/// normal difficulty a full 1.0 of energy lasts about 2 seconds.
		/// </summary>
		public const float PHASE_USE = 0.5f;
		/// <summary>
		/// MaybePhase only raises the shield when energy is above this, so a drained shield must
		/// recharge past 0.05 first.
		/// </summary>
		public const float PHASE_INIT = 0.05f;
		
		/// <summary>
		/// Also copied into entity_num; ProcessInput remaps it temporarily under dbl_control and
		/// restores it before returning.
		/// </summary>
		public int player_num;
		/// <summary>
		/// Shape index 0 to 3 that UpdatePlayerConfig keeps in step with shield_dash and
		/// weapon_reflect.
		/// </summary>
		public int shape;

		public int quad;
		
		
		/// <summary>
		/// Spawn fade from 0 to 1: exactly 0 makes Update run spawn setup, values in between play
		/// the spawn animation, and ApplyDamage ignores hits until it reaches 1.
		/// </summary>
		public float alpha;

		//COLOR CONSTANCY
		public Color color0;
		/// <summary>
		/// color0 to color3 are set together by UpdateColor and used as start and end colours in
		/// the particle calls.
		/// </summary>
		public Color color;
		public Color color2;
		public Color color3;

		public Vector2 scale;
		
		/// <summary>
		/// Angle advanced by 0.05 per ideal frame and wrapped at 2 pi; pulse_out maps its sine into
		/// 0..1.
		/// </summary>
		public float pulse;
		public float pulse_out;
		public bool damage_flash;
		/// <summary>
		/// Invulnerability countdown in seconds, reset to game.d_player_flash for the current
		/// difficulty after spawning, healing or a hit; while it is above zero damage_flash is true
		/// and ApplyDamage does nothing.
		/// </summary>
		public float damage_timer;
		
		/// <summary>
		/// Shield energy in 0..1, drained while phased and refilled through AddPhasePower while the
		/// shield button is released.
		/// </summary>
		public float phase_energy;
		/// <summary>
		/// True while the shield is up; ApplyDamage then takes no damage and ProcessInput does not
		/// fire.
		/// </summary>
		public bool phased;

		/// <summary>
		/// Chosen by config: with a push upgrade, holding the shield dashes when true and stuns
		/// nearby enemies when false.
		/// </summary>
		public bool shield_dash = true;
		
		/// <summary>
		/// Top speed per upgrade_speed level 0..2; Respawn rewrites all three from fixed base
		/// values, so in new game plus level 0 becomes 6.0 * 1.1 = 6.6 without compounding over
		/// respawns.
		/// </summary>
		public float[] max_normal_speed = {6.0f, 6.85f, 7.5f};
		/// <summary>
		/// Indexed by upgrade_push and multiplied into top speed during a dash: speed level 1 with
		/// push level 2 gives 6.85 * 1.2 = 8.22.
		/// </summary>
		public float[] dash_modifier = {1.0f, 1.1f, 1.2f};
		
		//Save it, science!
		public int upgrade_health;
		/// <summary>
		/// Several of these levels are used as array indices: speed into max_normal_speed, shield
		/// into shield_refresh and shield_use, push into dash_modifier, push_dist and
		/// push_strength, so those must stay within 0..2.
		/// </summary>
		public int upgrade_speed;
		public int upgrade_shield;
		public int upgrade_push;
		public int upgrade_rapid;
		public int upgrade_power;
		public int upgrade_spread;
		public int upgrade_homing;
		public int upgrade_drones;
		public int upgrade_stun;

		/// <summary>
		/// AddBomb and AddKey cap at 10 and AddDrone at 99; Destroy scatters all carried ammo as
		/// pickups and zeroes it.
		/// </summary>
		public int ammo_bombs;
		public int ammo_drones;
		public int ammo_keys;

		/// <summary>
		/// Full blast radius of 800; BombExplode scales it by 1.1 - bomb_timer, growing from about
		/// 80 just after detonation to about 880 as the timer reaches zero.
		/// </summary>
		public float bomb_range = (1600f / 2.0f);
		
		/// <summary>
		/// Fixed where the bomb went off, so the blast stays put while the player moves away.
		/// </summary>
		public Vector2 bomb_pos = Vector2.zero;
		
		/// <summary>
		/// Cleared at the start of each ProcessInput shield step and set again by MaybePhase while
		/// a shield dash runs.
		/// </summary>
		public bool dash_active;
		/// <summary>
		/// Read and cleared by Update during a dash to pick between a louder dash cue and a
		/// quieter, lower-pitched one.
		/// </summary>
		public int lightning_count;
		/// <summary>
		/// With a homing upgrade this switches MaybeFire from the HOMING projectile types to the
		/// REFLEX ones.
		/// </summary>
		public bool weapon_reflect;
		
		//legacy ;(
		public int max_health;
		/// <summary>
		/// max_health is 3 plus upgrade_health; each landed hit takes one point and reaching zero
		/// calls Destroy.
		/// </summary>
		public int health;
		
		/// <summary>
		/// Inclusive range of friendly slots in game.friendly_manager owned by this player; every
		/// friendly loop in this class walks first_friend..last_friend.
		/// </summary>
		public int first_friend;
		public int last_friend;
		
		public float vibr_left;
		public float vibr_right;

		/// <summary>
		/// Indices into ui_manager[0] and ui_manager[1]; -1 means creation failed, and each use
		/// checks for it.
		/// </summary>
		public int ui_ring;
		public int ui_stats;

		//Risk level cost
		public float[] shield_refresh = {1f, 1.5f, 2.0f};

		/// <summary>
		/// Per upgrade_shield level, shield_refresh scales recharge and shield_use scales drain, so
		/// level 2 recharges twice as fast and drains at half the rate of level 0.
		/// </summary>
		public float[] shield_use = {1f, 0.75f, 0.5f};

		/// <summary>
		/// Per upgrade_push level, the stun radius and strength passed to StunNearbyEnemies; level
		/// 0 holds zeros since pushing needs upgrade_push above 0.
		/// </summary>
		public float[] push_dist = {0f, 270f, 410f};
		public float[] push_strength = {0f, 1.2f, 1.8f};

		/// <summary>
		/// Cooldown in ideal frames; MaybeFire takes 1.05 off per ideal frame and fires when it
		/// reaches zero, so it only counts down while MaybeFire is being called.
		/// </summary>
		public float refire;

		/// <summary>
		/// Create sets one life, so Destroy then sets alive false; with more lives a death
		/// schedules a respawn instead.
		/// </summary>
		public int lives;
		/// <summary>
		/// Update treats exactly 0 as alive and any other value as waiting to respawn.
		/// </summary>
		public float respawn_delay;

		public bool exited;

		/// <summary>
		/// Gold held this life: Exit banks it into the game total, Destroy scatters it as pickups.
		/// </summary>
		public int gold;

		/// <summary>
		/// Flips on every spawn-effect burst so FLASH bursts take turns with FLARE bursts.
		/// </summary>
		public bool alternate;

		/// <summary>
		/// Starts dead; Create or Respawn must run before Update does anything useful.
		/// </summary>
		public Player(RGame g)
		{
			game = g;
			alive = false;
		}

		/// <summary>
		/// Blend factor for SetMoveSpeed; it is static, so all players share it, and each
		/// SetMoveSpeed call recomputes it from the frame time.
		/// </summary>
		private static float quick_in = 0.2f;
		private static float quick_out = 1.0f - quick_in;
		
		/// <summary>
		/// New-game reset: no upgrades, no ammo, 3 health.
		/// </summary>
		public void InitializePlayerData()
		{
			upgrade_health = 0;
			upgrade_speed = 0;
			upgrade_shield = 0;
			upgrade_push = 0;
			upgrade_rapid = 0;
			upgrade_power = 0;
			upgrade_spread = 0;
			upgrade_homing = 0;
			upgrade_stun = 0;
			upgrade_drones = 0;

			ammo_bombs = 0;
			ammo_drones = 0;
			ammo_keys = 0;
			
			max_health = 3;
			health = max_health;
		}

		/// <summary>
		/// Same reset but starting with rapid and homing at level 1 and 90 drones.
		/// </summary>
		public void InitializePlayerDemoData()
		{
			upgrade_health = 0;
			upgrade_speed = 0;
			upgrade_shield = 0;
			upgrade_push = 0;
			upgrade_rapid = 1;
			upgrade_power = 0;
			upgrade_spread = 0;
			upgrade_homing = 1;
			upgrade_stun = 0;
			upgrade_drones = 0;
			
			ammo_bombs = 0;
			ammo_drones = 90;
			ammo_keys = 0;
			
			max_health = 3;
			health = max_health;
		}
		
		/// <summary>
		/// Respawn does the per-life setup; Create then fixes one life, clears spawn_sound so the
		/// spawn cue plays once, and places and orients the player.
		/// </summary>
		public void Create(Vector2 p, float rot, int p_num)
		{
			Respawn(p, p_num);
			lives = 1;
			spawn_sound = false;
			
			position = p;
			rotation = rot;
		}

		public void Respawn(Vector2 p, int p_num)
		{
			player_num = p_num;
			shape = 0; //square
			
			entity_num = player_num;
			entity_type = EntityType.PLAYER;
			// alpha at 0 makes the next Update run spawn setup, which creates the friendlies for
			// this player's slots.
			alpha = 0.0f;
			UpdateColor();
			exited = false;
			
			size = 30.0f;
			
			direction = Vector2.zero;
			movement = Vector2.zero;
			speed = 0.0f;
			
			scale.x = scale.y = 0.22f;
			vibr_left = 0.0f;
			vibr_right = 0.0f;

			refire = 0.0f;
			
			pulse = 0.0f;
			pulse_out = 0.5f;
		
			respawn_delay = 0.0f;
			alive = true;
			SpawnHeal();
			// Starts the player invulnerable for the difficulty's flash time.
			damage_timer = game.d_player_flash[game.difficulty];
			phased = false;
		    phase_energy = 1.0f;
			damage_flash = false;
			
			max_speed = max_normal_speed[0];
			
			gold = 0;
			bomb_timer = 0.0f;

			// Rewrites the speed table from constants each respawn so the new game plus factor is
			// applied once, not compounded.
			if(game.new_game_plus)
			{
				max_normal_speed[0] = 6.0f * 1.1f;
				max_normal_speed[1] = 6.85f * 1.1f;
				max_normal_speed[2] = 7.5f * 1.1f;
			}else{
				max_normal_speed[0] = 6.0f;
				max_normal_speed[1] = 6.85f;
				max_normal_speed[2] = 7.5f;
			}
			
			// Reapplies the shared game.player_config; when it is 0..3 the switch sets shield_dash
			// and weapon_reflect, and a negative value derives shape from the current flags.
			UpdatePlayerConfig(game.player_config);
			
			//REQUIRES CONFIG TO BE ESTABLISHED
			first_friend = player_num;
			last_friend = player_num;

			// Friend range example: one player with upgrade_drones 2 owns slots 0..2; with two
			// players, player 0 owns 0..1 and player 1 owns 2..3; otherwise the range is just the
			// player's own index.
			if(game.player_manager.num_players == 1)
			{
				last_friend = 0 + upgrade_drones;
			}else if(game.player_manager.num_players == 2)
			{
				if(player_num == 0)
				{
					last_friend = 1;
				}else{
					first_friend = 2;
					last_friend = 3;
				}
			}
			
			// Both UI elements are created at the current position and linked back to this player
			// so they can read its state.
			ui_ring = game.ui_manager[0].CreateUIElement(position, 1000, UIElementType.PLAYER_RING);
			if(ui_ring > -1)
			{
				game.ui_manager[0].ui_element[ui_ring].player = this;
			}
			
			ui_stats = game.ui_manager[1].CreateUIElement(position, 1000, UIElementType.PLAYER_STATS);
			if(ui_stats > -1)
			{
				game.ui_manager[1].ui_element[ui_stats].player = this;
			}
		}

		/// <summary>
		/// A selection of 0 to 3 sets shape, both ability flags and the game-wide config; a
		/// selection above 3 sets shape and config but leaves the flags untouched.
		/// </summary>
		public void UpdatePlayerConfig(int selection)
		{
			if(selection > -1)
			{
				game.player_config = selection;
				shape = selection;

				
				switch(selection)
				{
					case 0: //Cube
						shield_dash = false;
						weapon_reflect = false;
						break;
					case 1: //Diamond
						shield_dash = true;
						weapon_reflect = true;
						break;
					case 2: //Octahedron
						shield_dash = false;
						weapon_reflect = true;
						break;
					case 3: //Rhombus
						shield_dash = true;
						weapon_reflect = false;
						break;
				}		
			}else{
				// Reverse mapping from the flags: reflect and dash give 1, reflect alone 2, dash
				// alone 3, neither 0.
				if(weapon_reflect)
				{
					if(shield_dash)
					{
						shape = 1; //Diamond
					}else{
						shape = 2; //Octahedron
					}	
				}else{
					if(shield_dash)
					{
						shape = 3; //Rhombus
					}else{
						shape = 0; //Cube
					}		
				}
			}
		}
		
		public int GetPlayerConfig()
		{
			return shape;
		}
		
		//GP
		public void SpawnHeal()
		{
			health = max_health;
		}
		
		/// <summary>
		/// Full health stays full (health 3 of 3 with upgrade_health 1 becomes 4 of 4), while
		/// damaged health is kept and clamped to the new max. In single player it also resizes the
		/// drone set to slots 0..upgrade_drones.
		/// </summary>
		public void UpdateMaxHealth()
		{
			int old_max = max_health;
			max_health = 3 + upgrade_health;
			if(old_max == health) health = max_health;
			if(health > max_health) health = max_health;
			if(game.player_manager.num_players == 1)
			{
				last_friend = 0 + upgrade_drones;
				
				Debug.Log("LAST FRIEND = "+last_friend);
				
				// Creates any missing friendly in the owned range and links it to this player.
				for(int f = 0; f <= last_friend; f++)
				{
					if(!game.friendly_manager.friendly[f].alive)
					{
						game.friendly_manager.CreateFriendly(position, rotation, f);
						game.friendly_manager.friendly[f].player = this;
						game.friendly_manager.friendly[f].SetColor();
					}
				}
				
				// Destroys live friendlies above the new range, up to slot 3.
				for(int f = last_friend + 1; f < 4; f++)
				{
					if(game.friendly_manager.friendly[f].alive)
					{
						game.friendly_manager.friendly[f].Destroy(false);
						game.friendly_manager.friendly[f].alive = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Sum of all ten upgrade levels.
		/// </summary>
		public int TotalUpgrade()
		{
			return upgrade_health + upgrade_homing + upgrade_power + upgrade_push + upgrade_rapid + upgrade_shield + upgrade_speed + upgrade_spread + upgrade_drones + upgrade_stun;
		}
		
		//END
		public void Exit()
		{
			// Leaves the level without using a life: alive goes false and exited records why.
			alive = false;
			exited = true;
			game.camera.PlayShake(CameraShakeType.EXIT, 1.0f, true);
			
			game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position, 10, 0.5f, 1.5f, color, color2, 0.25f, 0.35f, 0.02f, 1.2f, 1.5f, 1.0f);
			game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, 50, 4.0f, 6.0f, Color.white, Color.white, 0.15f, 0.25f, -0.003f, 0.45f, 0.65f, 1.5f);
			game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, 50, 0.25f, 1.5f, Color.white, Color.white, 0.25f, 0.4f, -0.003f, 0.4f, 0.6f, 1.5f);
			
			game.particle_manager[(int)ParticleType.FLARE].CreateFlareExplosion(position, color, color2, 0.03f, 0.04f, Vector2.right * 0.8f + Vector2.up * 0.6f, 1.1f);
			game.particle_manager[(int)ParticleType.FLARE].CreateFlareExplosion(position, color, color2, 0.08f, 0.1f, Vector2.right * 0.6f + Vector2.up * 0.4f, 1.0f);
			game.particle_manager[(int)ParticleType.GLOW].CreateSimpleExplosion(position, 1, color3, color2, 0.1f, 0.1f, 0.15f, 1.9f, 2.5f, 1.1f);
			game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color3, color2, 0.08f, 0.17f, 0.25f, 0.1f, 0.14f, 1.5f, 2f, 1.0f);
			game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color, color2, -0.17f, -0.08f, 0.35f, 0.16f, 0.20f, 1.5f, 2f, 1.0f);	
			game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color3, color2, 0.2f, 0.3f, 0.1f, 0.01f, 0.015f, 0.5f, 0.7f, 0.8f);	
			game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color3, color2, -0.2f, -0.3f, 0.125f, 0.015f, 0.02f, 0.5f, 0.7f, 0.8f);			
			
			
			if(ui_ring > -1) game.ui_manager[0].ui_element[ui_ring].FadeAndDie();
			if(ui_stats > -1) game.ui_manager[1].ui_element[ui_stats].FadeAndDie();

			int msg =  game.ui_manager[1].CreateUIElement(position, 1500, UIElementType.PLAYER_DONE, "EXITED");
			if(msg > -1)
			{
				game.ui_manager[1].ui_element[msg].player = this;
				game.ui_manager[1].ui_element[msg].PostInitialize();
			}

			// Active drones are destroyed and credited back to ammo_drones; inactive ones get a 2
			// second respawn timer.
			for(int f = first_friend; f <= last_friend; f++)
			{
				if(game.friendly_manager.friendly[f].active)
				{
					game.friendly_manager.friendly[f].Destroy(true);
					ammo_drones++;
				}else{
					game.friendly_manager.friendly[f].respawn_timer = 2.0f;
				}
			}
			
			// Banks this life's gold into the game total before clearing it.
			game.AddTotalGold(gold);
			gold = 0;
			game.AddLevelGold();
	
			game.audio.PlayCue((int)GlobalGame.Cue.exit);
			
			game.ScreenFlash(0.2f, 0.4f, 0.5f);
		}
		
		
		
		//DEATH
		public void Destroy()
		{
			// Uses a life; at zero the player is removed, otherwise the 1 second respawn_delay
			// makes Update wait and then Respawn at the arena centre.
			lives--;
			
			if(lives <= 0)
			{
				alive = false;
			}else{
				respawn_delay = 1.0f;
				alpha = 0.0f;
			}
			
			game.achievements.AchieveAdd((int)Achievement.STAT_DEATH);
			
			game.particle_manager[(int)ParticleType.DOT].CreateSimpleExplosion(position, 1, color, color2, 0.6f, 0.05f, 0.06f, 0.4f, 0.5f, 1.0f);
			game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 2, color3, color2, 0.2f, 0.02f, 0.025f, 1.0f, 1.5f, 1.0f);
			game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 2, color3, color2, 0.15f, 0.03f, 0.04f, 1.2f, 1.8f, 1.1f);
			
			game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position, 50, 3.5f, 5.5f, color, color2, 0.2f, 0.25f, 0.005f, 1.0f, 1.5f, 1.0f);
			game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, 50, 3.5f, 6.0f, Color.white, Color.white, 0.2f, 0.3f, -0.004f, 0.4f, 0.7f, 1.5f);
			game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, 60, 2.5f, 3.5f, Color.white, Color.white, 0.3f, 0.35f, -0.005f, 0.5f, 0.7f, 1.5f);
			
			game.particle_manager[(int)ParticleType.GLOW].CreateSimpleExplosion(position, 1, color3, color2, 0.8f, 0.010f, 0.020f, 0.6f, 0.7f, 0.5f);
			
			game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color, color2, 0.08f, 0.12f, 0.2f, 0.1f, 0.12f, 1f, 1.4f, 0.8f);
			game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color, color2, -0.12f, -0.08f, 0.25f, 0.14f, 0.16f, 1f, 1.4f, 0.8f);
			game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color3, color2, 0.08f, 0.2f, 0.3f, 0.15f, 0.17f, 1.2f, 1.5f, 0.7f);
			game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color3, color2, -0.2f, -0.08f, 0.35f, 0.18f, 0.20f, 1.2f, 1.5f, 0.7f);
			
			
			game.camera.PlayShake(CameraShakeType.PLAYER_DIE, 1.0f, true);
			game.audio.PlayCue((int)GlobalGame.Cue.player_die);
			alpha = 0.0f;
			
			if(ui_ring > -1) game.ui_manager[0].ui_element[ui_ring].FadeAndDie();
			if(ui_stats > -1) game.ui_manager[1].ui_element[ui_stats].FadeAndDie();
			
			int msg = game.ui_manager[1].CreateUIElement(position, 1500, UIElementType.PLAYER_DONE, "KILLED");
			if(msg > -1)
			{
				game.ui_manager[1].ui_element[msg].player = this;
				game.ui_manager[1].ui_element[msg].PostInitialize();
			}

			int item = -1;
			
			// Each carried key becomes a pickup thrown at speed 2..5 in a random direction.
			for(int k = 0; k < ammo_keys; k++)
			{
				item = game.item_manager.CreateItem(position, ItemType.AMMO_KEY);
				game.item_manager.item[item].speed = Random.Range(2.0f, 5.0f);
				game.item_manager.item[item].direction = game.RandomUnitVector();
			}
			
			
			ammo_keys = 0;
			
			// Unlike Exit, active drones here are destroyed without being credited back to
			// ammo_drones.
			for(int f = first_friend; f <= last_friend; f++)
			{
				if(game.friendly_manager.friendly[f].active)
				{
					game.friendly_manager.friendly[f].Destroy(true);
				}else{
					game.friendly_manager.friendly[f].respawn_timer = 2.0f;
				}
			}	
			
			
			// Carried drone and bomb ammo are scattered the same way at speed 2..4.
			for(int d = 0; d < ammo_drones; d++)
			{
				item = game.item_manager.CreateItem(position, ItemType.AMMO_DRONE);
				game.item_manager.item[item].speed = Random.Range(2.0f, 4.0f);
				game.item_manager.item[item].direction = game.RandomUnitVector();
			}
			
			ammo_drones = 0;
			
			for(int b = 0; b < ammo_bombs; b++)
			{
				item = game.item_manager.CreateItem(position, ItemType.AMMO_BOMB);
				game.item_manager.item[item].speed = Random.Range(2.0f, 4.0f);
				game.item_manager.item[item].direction = game.RandomUnitVector();
			}
			
			ammo_bombs = 0;
			
			// DropGold zeroes gold, so the following AddLevelGold sees it gone.
			DropGold();
			game.AddLevelGold();
			game.ScreenFlash(0.6f, 0.7f, 0.25f);
		}

		/// <summary>
		/// Turns held gold into pickups: first a random number of medium coins, then of small
		/// coins, each only while affordable, so the mix varies; then large, medium and small coins
		/// greedily for the rest.
		/// </summary>
		public void DropGold()
		{
			int item = -1;

			int num_medium = game.RandomByteRange(1, 4);
			
			for(int i = 0; i < num_medium; i++)
			{
				if(gold >= game.gold_medium)
				{
					item = game.item_manager.CreateItem(position, ItemType.GOLD_MED);
					game.item_manager.item[item].speed = Random.Range(1.0f, 3.0f);
					game.item_manager.item[item].direction = game.RandomUnitVector();
					gold -= game.gold_medium;
				}
			}
			
			int num_small = game.RandomByteRange(2, 5);
			
			for(int i = 0; i < num_small; i++)
			{
				if(gold >= game.gold_small)
				{
					item = game.item_manager.CreateItem(position, ItemType.GOLD_SMALL);
					game.item_manager.item[item].speed = Random.Range(1.0f, 4.0f);
					game.item_manager.item[item].direction = game.RandomUnitVector();
					gold -= game.gold_small;
				}
			}
			
			// Greedy pass from largest coin down; with gold_large 100 and gold_medium 25, 260 left
			// gives two large, then two medium, then small coins for the last 10.
			while(gold >= game.gold_large)
			{
				item = game.item_manager.CreateItem(position, ItemType.GOLD_LARGE);
				game.item_manager.item[item].speed = Random.Range(1.0f, 2.0f);
				game.item_manager.item[item].direction = game.RandomUnitVector();
				gold -= game.gold_large;
			}
			
			while(gold >= game.gold_medium)
			{
				item = game.item_manager.CreateItem(position, ItemType.GOLD_MED);
				game.item_manager.item[item].speed = Random.Range(1.0f, 3.0f);
				game.item_manager.item[item].direction = game.RandomUnitVector();
				gold -= game.gold_medium;
			}
			
			while(gold >= game.gold_small)
			{
				item = game.item_manager.CreateItem(position, ItemType.GOLD_SMALL);
				game.item_manager.item[item].speed = Random.Range(1.0f, 4.0f);
				game.item_manager.item[item].direction = game.RandomUnitVector();
				gold -= game.gold_small;
			}
			
			// Any remainder below gold_small is not dropped and is cleared here.
			gold = 0;
		}
		
		/// <summary>
		/// Countdowns that limit the cell flash and spawn particle bursts to roughly one per ideal
		/// frame.
		/// </summary>
		public float cell_effects;
		public float spawn_effects;
		
		/// <summary>
		/// Set after the spawn cue plays and cleared only in Create, so the cue plays on the first
		/// spawn only.
		/// </summary>
		bool spawn_sound = false;
		
		/// <summary>
		/// Picks one of three phases from respawn_delay and alpha: waiting to respawn, fading in,
		/// or active.
		/// </summary>
		public void Update()
		{
			// The countdown below clamps with Mathf.Max, so respawn_delay lands on exactly 0.
			if(respawn_delay == 0.0f) //Alive!
			{
				if(alpha < 1.0f) //Spawning
				{
					// Keeps invulnerability full for the whole fade-in, so the flash time only
					// starts counting once alpha reaches 1.
					damage_timer = game.d_player_flash[game.difficulty];
					// First spawning frame: reset colours and create a friendly for every owned
					// slot.
					if(alpha == 0.0f)
					{
						UpdateColor();				
						for(int f = first_friend; f <= last_friend; f++)
						{
							game.friendly_manager.CreateFriendly(position, rotation, f);
							game.friendly_manager.friendly[f].player = this;
							game.friendly_manager.friendly[f].SetColor();
						}
					}
					
					if(alpha > 0.0f && alpha < 1.0f)
					{
						//animated spawning
						if(!spawn_sound)
						{
							game.audio.PlayCue((int)GlobalGame.Cue.player_alive);
							spawn_sound = true;
						}
						
						// Spawn bursts grow with alpha, so particles get bigger and faster as the
						// fade-in proceeds.
						spawn_effects -= RGame.FRAMETIME_RATIO;
						if(spawn_effects <= 0.0f)
						{
							if(alternate)
							{
								game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color, color0, -0.1f, 0.1f, 0.2f + Random.Range(2.0f*alpha, 2.5f*alpha), 0.01f, 0.012f, 0.8f, 1.0f, 0.5f);
							}else{
								if(Random.Range(0.0f, 1.0f) > 0.5f)
								{
									game.particle_manager[(int)ParticleType.FLARE].CreateSimpleExplosion(position, 1, color2, color, 0.4f + 0.8f * alpha, 0.01f, 0.015f, 2.5f, 3f, 0.7f);
								}else{
									game.particle_manager[(int)ParticleType.FLARE].CreateFlareExplosion(position, color, color2, 0.01f, 0.02f, Vector2.right * (0.5f + 1.0f * alpha) + Vector2.up * 0.3f, 2.5f);
								}
							}
							alternate = !alternate;
							
							game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position, 1, 0.5f + 1.5f * alpha, 1.0f + 3.0f * alpha, color, color2, 0.15f, 0.2f, 0.01f, 1.2f, 1.5f, 1.0f);
							game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, 2, 1.0f + 1.5f * alpha, 1.5f + 3.0f * alpha, Color.white, Color.white, 0.15f, 0.2f, -0.004f, 0.8f, 1.0f, 1.2f);

							spawn_effects = RGame.FRAMETIME_IDEAL * 0.9f;
						}
					}
					
					// alpha grows 0.8 per second, so a spawn takes 1.25 seconds; Mathf.Min makes
					// it land on exactly 1.0, so the end burst below fires on one frame only.
					alpha = Mathf.Min(1.0f, alpha + 0.8f * RGame.FRAMETIME_ACTUAL);
					
					if(alpha == 1.0f)
					{
						//instantaneous  the end of spawning
						game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color3, color2, 0.25f, 0.06f, 0.07f, 1.0f, 1.5f, 1.0f);
						game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color3, color2, 0.2f, 0.05f, 0.06f, 1.2f, 1.8f, 1.25f);
						
						game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position, 30, 3.0f, 4.0f, color, color2, 0.2f, 0.3f, 0.01f, 1.2f, 1.5f, 1.0f);
						game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, 40, 3.0f, 4.5f, Color.white, Color.white, 0.2f, 0.25f, -0.004f, 0.8f, 1.0f, 1.5f);
						
						game.particle_manager[(int)ParticleType.FLARE].CreateFlareExplosion(position, color, color2, 0.05f, 0.07f, Vector2.right * 1.3f + Vector2.up * 0.8f, 1.5f);
						game.particle_manager[(int)ParticleType.GLOW].CreateSimpleExplosion(position, 1, color3, color2, 0.5f, 0.1f, 0.15f, 1.5f, 2.0f, 1.2f);
					}
				}else{ //ALIVE, SPAWNED
					
					// Count down invulnerability and keep damage_flash in step with it.
					damage_timer = Mathf.Max(0.0f, damage_timer - RGame.FRAMETIME_ACTUAL);
					if(damage_timer > 0.0f)
					{
						damage_flash = true;
					}else{
						damage_flash = false;
					}

					pulse = (pulse + 0.05f * RGame.FRAMETIME_RATIO) % (Mathf.PI * 2);
					pulse_out = 0.5f + Mathf.Sin(pulse) * 0.5f;
					
					// With game.bg_demo set the autopilot steers and fires; otherwise player input
					// does.
					if(game.bg_demo)
					{
						FireAtEnemies();
					}else{
						ProcessInput();
						UpdateMotionPlayer();
					}
					
					// A detonated bomb keeps expanding each frame until its timer runs out.
					if(bomb_timer > 0.0f)
					{
						BombExplode();
					}
					
					// Separation and collisions run after movement so the final position is
					// corrected this frame.
					AvoidPlayers();
					
					CollideWithBorders();
					
					CollideWithBlockers();
					
					// game.sound_electro limits how many dash cues start; this player increments
					// it when it plays one.
					if(dash_active)
					{
						if(game.sound_electro < 1)
						{
							game.sound_electro++;
							if(lightning_count > 0)
							{
								game.audio.PlayCuePitchedVolume((int)GlobalGame.Cue.player_dash, Random.Range(-0.2f, 0.2f), 1.0f);
							}else{
								game.audio.PlayCuePitchedVolume((int)GlobalGame.Cue.player_dash, Random.Range(-0.5f, -0.2f), 0.4f);
							}
						}
						lightning_count = 0;
						// Trail particle size grows with speed and push level while dashing.
						game.particle_manager[(int)ParticleType.DOT].CreateSimpleExplosion(position, 1, color2, color, 0.4f, -0.002f, -0.001f, 0.35f, 0.4f, 0.12f + 0.01f * speed + (0.05f) * upgrade_push);
					}else{
						game.particle_manager[(int)ParticleType.DOT].CreateSimpleExplosion(position, 1, game.C_ui_fg1, game.C_ui_bg2, 0.5f, -0.002f, -0.001f, 0.35f, 0.4f, 0.1f + 0.01f * speed);
					}
				}
				
				// Flashes the grid cell under a random point 25 to 75 units from the player.
				cell_effects -= RGame.FRAMETIME_ACTUAL;
				if(cell_effects <= 0.0f)
				{
					cell_effects = RGame.FRAMETIME_IDEAL * 0.9f;
					game.cell_manager.FlashCells(game.cell_manager.GetCellFromPosition(position + CellManager.CELL_OFFSET + game.RandomUnitVector() * UnityEngine.Random.Range(25.0f, 75.0f)), 1.0f);
				}
			}else{ //W8 4 SPAWN
			
				// Waiting phase: when the delay reaches zero, Respawn at the arena centre resets
				// alpha to 0 and the fade-in starts.
				respawn_delay = Mathf.Max(0.0f, respawn_delay - RGame.FRAMETIME_ACTUAL);
				
				if(respawn_delay <= 0.0f)
				{
					Respawn(RGame.ARENA_CENTER, player_num);
				}
				
			}
		}

		/// <summary>
		/// Autopilot: finds the nearest enemy and the nearest unshielded one, turns toward the
		/// unshielded one if within 900 units, backs away from close enemies, drifts to the arena
		/// centre, dodges projectiles within 100 units, then fires and moves.
		/// </summary>
		public void FireAtEnemies()
		{
			max_speed = max_normal_speed[1];
			
			bool high_priority = false;
			
			Vector2 high_priority_vector = Vector2.zero;
			Vector2 closest_vector = Vector2.zero;
			float closest_dist = 100000000.0f;
			float high_priority_dist = 100000000.0f;
			float dist = 0.0f;
			
			Vector2 diff = Vector2.zero;
			
			// Walks enemies through the sorter index list, num_enemies entries long.
			for(int i = 0; i < game.enemy_manager.num_enemies; i++)
			{
				diff = (game.enemy_manager.enemy[game.enemy_manager.sorter[i]].position - position);
				dist = diff.SqrMagnitude();
				if(!game.enemy_manager.enemy[game.enemy_manager.sorter[i]].shield)
				{
					if(dist < high_priority_dist)
					{
						high_priority_vector = diff;
						high_priority_dist = dist;
					}
				}
				if(dist < closest_dist)
				{
					closest_dist = dist;
					closest_vector = diff;
				}
			}
			
			// Distances are squared: an unshielded enemy within 900 units takes over as the
			// target; if none is, closest_vector stays on the nearest enemy of any kind.
			if(high_priority_dist <= 900 * 900)
			{
				closest_vector = high_priority_vector;
				closest_dist = high_priority_dist;
				high_priority = true;
			}
			
			
			// Adds pi, the same half-turn ProcessInput gets by negating its aim vector, then turns
			// smoothly.
			if(high_priority)
			{
				float new_rotation = game.VectorToAngle(closest_vector) + Mathf.PI;
				rotation = SmoothTurnTowardsRotation(0.45f, 0.15f, rotation, new_rotation);
			}
			
			// Within 250 units it backs away, harder inside 100, and still pulls back toward the
			// centre when more than 300 from it.
			if(closest_dist < 250 * 250)
			{
				closest_vector.Normalize();
				
				if(closest_dist < 100 * 100)
				{
					AddMotionSmooth(closest_vector * -0.4f);
				}else{
					AddMotionSmooth(closest_vector * -0.15f);
				}
				
				Vector2 center_vector = (RGame.ARENA_CENTER - position);
				float center_dist = center_vector.magnitude;
				if(center_dist > 300.0f)
				{
					center_vector.Normalize();
					AddMotionSmooth(center_vector * 0.2f);
				}
			}else{
				// No enemy near: head for the centre, pulling harder the farther away it is;
				// closest_dist keeps the enemy distance.
				closest_vector = (RGame.ARENA_CENTER - position);
				float center_dist = closest_vector.magnitude;
				if(center_dist > 100.0f)
				{
					closest_vector.Normalize();
					
					if(center_dist > 300.0f)
					{
						AddMotionSmooth(closest_vector * 0.25f);
					}else if(center_dist > 200.0f)
					{
						AddMotionSmooth(closest_vector * 0.175f);
					}else{
						AddMotionSmooth(closest_vector * 0.1f);
					}
				}
			}
			
			// Continues from the enemy distance, so a projectile only replaces the target if it is
			// nearer than the nearest enemy; the dodge below then moves away from whichever is
			// nearer when within 100 units.
			for(int i = 0; i < game.projectile_manager.num_enemy_projectiles; i++)
			{
				diff = (game.projectile_manager.projectile[game.projectile_manager.enemy_sorter[i]].position - position);
				dist = diff.SqrMagnitude();
				if(dist < closest_dist)
				{
					closest_dist = dist;
					closest_vector = diff;
				}
			}
			
				
			if(closest_dist < 100.0f * 100.0f)
			{
				closest_vector.Normalize();
				AddMotionSmooth(closest_vector * -0.35f);
			}
			
			MaybeFire();
			
			// The autopilot moves with UpdateMotionComplex and this deceleration instead of
			// UpdateMotionPlayer.
			deceleration = 0.07f;
			UpdateMotionComplex();
		}
		
		/// <summary>
		/// Turns by accel times the remaining angle per ideal frame, clamped to cap: a 1.0 radian
		/// gap with accel 0.15 turns 0.15, while a 3.1 radian gap gives 0.465, clamped to 0.45.
		/// </summary>
		public float SmoothTurnTowardsRotation(float cap, float accel, float old_rot, float rot)
		{
			float delta_rot = game.AngleDiff(rot, old_rot);
			
			
			delta_rot = (accel * delta_rot) * RGame.FRAMETIME_RATIO;
			if(delta_rot < (-cap * RGame.FRAMETIME_RATIO))
			{
				delta_rot = (-cap * RGame.FRAMETIME_RATIO);
			}else if(delta_rot > (cap * RGame.FRAMETIME_RATIO))
			{
				delta_rot = (cap * RGame.FRAMETIME_RATIO);
			}
			
			// C# % keeps the sign, so the result lies strictly between -2 pi and 2 pi.
			return (old_rot - delta_rot) % (Mathf.PI*2.0f);
		}
		
		public void AddGold(int g)
		{
			gold += g;
			game.AddLevelGold();
		}
		
		/// <summary>
		/// Heals one point and restarts invulnerability; at full health it returns false and
		/// changes nothing.
		/// </summary>
		public bool AddHealth()
		{
			if(health < max_health)
			{
				health++;
				
				game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 3, color3, color2, 0.4f, 0.01f, 0.025f, 1.2f, 1.5f, 1.0f);
				game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 3, color3, color2, 0.45f, 0.02f, 0.035f, 1.2f, 1.5f, 1.0f);
				damage_timer = game.d_player_flash[game.difficulty];
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Drone changes set highlight slot 4 on the stats element; bombs use slot 3 and keys slot
		/// 2.
		/// </summary>
		public bool UseDrone()
		{
			if(ammo_drones > 0)
			{
				ammo_drones--;
				if(ui_stats > -1) game.ui_manager[1].ui_element[ui_stats].highlight[4] = 1.0f;
				return true;
			}
			return false;
		}
		
		public bool AddDrone()
		{
			// Capped at 99 drones; the achievement keeps the largest count reached.
			if(ammo_drones < 99)
			{
				ammo_drones++;
				if(ui_stats > -1) game.ui_manager[1].ui_element[ui_stats].highlight[4] = 1.0f;
				game.achievements.AchieveMax((int)Achievement.STAT_DRONE_COUNT, ammo_drones);
				return true;
			}
			return false;
		}
		
		public bool UseBomb()
		{
			if(ammo_bombs > 0)
			{
				ammo_bombs--;
				if(ui_stats > -1) game.ui_manager[1].ui_element[ui_stats].highlight[3] = 1.0f;
				return true;
			}
			return false;
		}
		
		public bool AddBomb()
		{
			if(ammo_bombs < 10)
			{
				ammo_bombs++;
				if(ui_stats > -1) game.ui_manager[1].ui_element[ui_stats].highlight[3] = 1.0f;
				return true;
			}
			return false;
		}
		
		public bool UseKey()
		{
			if(ammo_keys > 0)
			{
				ammo_keys--;
				if(ui_stats > -1) game.ui_manager[1].ui_element[ui_stats].highlight[2] = 1.0f;
				return true;
			}
			return false;
		}
		
		public bool AddKey()
		{
			if(ammo_keys < 10)
			{
				ammo_keys++;
				if(ui_stats > -1) game.ui_manager[1].ui_element[ui_stats].highlight[2] = 1.0f;
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Raises anim_state4 on the stats element by 6 per second, capped at 1, so calling it on
		/// every frame fills it in about a sixth of a second.
		/// </summary>
		public void ShowConvertHint()
		{
			if(ui_stats > -1) game.ui_manager[1].ui_element[ui_stats].anim_state4 = Mathf.Min(1.0f, game.ui_manager[1].ui_element[ui_stats].anim_state4 + RGame.FRAMETIME_ACTUAL * 6f);
		}
		
		/// <summary>
		/// Only checks higher-numbered players, so each pair is handled once per frame and both get
		/// equal and opposite pushes of 0.8.
		/// </summary>
		public void AvoidPlayers()
		{
			Vector2 diff = Vector2.zero;
			for(int p = player_num + 1; p < PlayerManager.MAX_PLAYERS; p++)
			{
				if(game.player_manager.player[p].alive)
				{
					diff = game.player_manager.player[p].position - position;
					if(diff.SqrMagnitude() < PLAYER_RANGE_SQ)
					{
						diff.Normalize();
						AddMotionSmooth(diff * -0.8f);
						game.player_manager.player[p].AddMotionSmooth(diff * 0.8f);
					}
				}
			}
			
		}
		
		/// <summary>
		/// Sets the same four colours whatever the player number.
		/// </summary>
		public void UpdateColor()
		{
			color0 = new Color(150.0f, 40.0f, 0.0f);
			color = new Color(200.0f, 100.0f, 20.0f);
			color2 = new Color(220.0f, 200.0f, 60.0f);
			color3 = new Color(240.0f, 245.0f, 80.0f);
		}
		
		/// <summary>
		/// Moves position by movement scaled to the frame; a NaN speed zeroes movement, and
		/// direction keeps the unit heading, or zero when still.
		/// </summary>
		public void UpdateMotionPlayer()
		{
			speed = movement.magnitude;
			
			if(float.IsNaN(speed))
			{
				movement = Vector2.zero;
				speed = 0;
			}
			
			direction = movement;
			
			if(speed > 0.0f)
			{
				direction.x = (movement.x / speed);
				direction.y = (movement.y / speed);
			}else{
				direction.x = 0.0f;
				direction.y = 0.0f;
			}
			
			movement.x = direction.x * speed;
			movement.y = direction.y * speed;
			
			position.x += movement.x * RGame.FRAMETIME_RATIO;
			position.y += movement.y * RGame.FRAMETIME_RATIO;
		}
		
		/// <summary>
		/// Returns true only when a hit lands: alive, not shielded, not invulnerable and fully
		/// faded in. While shielded, projectile hits (proj) count a block and spark at pos; hits
		/// during the fade-in do nothing.
		/// </summary>
		public bool ApplyDamage(Vector2 pos, Vector2 dir, bool proj)
		{
			if(alive && !phased && damage_timer <= 0.0f)
			{
				if(alpha >= 1.0f)
				{
					// Any damage taken clears the game-wide no_damage flag.
					game.no_damage = false;
					health--;
					
					if(health <= 0)
					{
						Destroy();
					}else{
						
						game.audio.PlayCue((int)GlobalGame.Cue.player_hit);
						
						game.particle_manager[(int)ParticleType.DOT].CreateSimpleExplosion(position, 1, color, color0, 0.6f, 0.04f, 0.05f, 0.3f, 0.35f, 0.4f);
						game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 2, color2, color, 0.4f, 0.02f, 0.04f, 1.2f, 1.5f, 1.0f);
						
						game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, 30, 3.5f, 4.5f, Color.white, Color.white, 0.2f, 0.25f, -0.004f, 0.8f, 1.0f, 1.0f);
						
						game.particle_manager[(int)ParticleType.FLARE].CreateSimpleExplosion(position, 1, color3, color2, 0.8f, 0.010f, 0.020f, 1.2f, 1.5f, 1.0f);
						
						game.particle_manager[(int)ParticleType.FLARE].CreateFlareExplosion(position, color, color2, 0.03f, 0.04f, Vector2.right * 0.8f + Vector2.up * 0.6f, 1.2f);
						game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color3, color2, 0.08f, 0.12f, 0.2f, 0.1f, 0.12f, 1.5f, 2f, 0.8f);
						game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color, color2, -0.12f, -0.08f, 0.25f, 0.14f, 0.16f, 1.5f, 2f, 0.8f);
						
						game.ScreenFlash(0.4f, 0.5f, 0.0f);
						game.camera.PlayShake(CameraShakeType.PLAYER_HIT, 1.5f, false);
						damage_timer = game.d_player_flash[game.difficulty];
					}
					
					return true;
				}
				
			}else if(phased && alive){
				// Only projectile hits on the shield give the block achievement, sparks and sound.
				if(proj)
				{
				
					game.achievements.AchieveAdd((int)Achievement.STAT_SHIELD_BLOCK);	
				
					game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(pos, game.reduced_effects ? 25 : 40, 3.0f, 5.0f, color2, color, -0.015f, -0.012f, Vector2.right * 0.35f + Vector2.up * 0.6f);
				
					// game.sound_player_shield limits how many block cues start; this player
					// increments it.
					if(game.sound_player_shield < 1)
					{
						game.audio.PlayCue((int)GlobalGame.Cue.player_shield_hit);
						game.sound_player_shield++;
					}
				
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Moves movement toward move * max_speed by 20% of the gap per ideal frame: from rest with
		/// full input at 6.0, the first frame gives 1.2 and the second 2.16.
		/// </summary>
		public void SetMoveSpeed(Vector2 move)
		{
			quick_in = 0.2f * RGame.FRAMETIME_RATIO;
			quick_out = 1.0f - quick_in;
			
			if(upgrade_push > 0 && dash_active)
			{
				max_speed = max_normal_speed[upgrade_speed] * dash_modifier[upgrade_push];
			}else{
				max_speed = max_normal_speed[upgrade_speed];
			}
			Vector2 target_movement = move * max_speed;
			
			movement = movement * quick_out + target_movement * quick_in;
		}

		/// <summary>
		/// Reads the bindings in game.input and turns them into movement, aim, firing, shield, bomb
		/// and pause actions.
		/// </summary>
		public void ProcessInput()
		{
			int old_num = player_num;

			// In dbl_control mode players 0 and 1 act as 0 and players 2 and 3 as 1 while reading
			// input; the original index comes back at the end.
			if(game.dbl_control)
			{
				player_num = player_num < 2 ? 0 : 1;
			}
			
			bool firing = false;
			
			// Stick axes times the per-axis direction signs; aim is negated on both axes to match
			// the rotation convention VectorToAngle uses here.
			Vector2 move = Vector2.right * (Input.GetAxis(game.input.left_x_axis)*game.input.left_x_dir) + Vector2.up * (Input.GetAxis(game.input.left_y_axis)*game.input.left_y_dir);
			Vector2 aim = Vector2.right * (-Input.GetAxis(game.input.right_x_axis)*game.input.right_x_dir) - Vector2.up * (Input.GetAxis(game.input.right_y_axis)*game.input.right_y_dir);

			// A deflected right stick marks gamepad use; the fire keys and mouse aim below clear
			// it again.
			if(aim.magnitude > 0.2f)
			{
				game.using_game_pad = true;
			}

			// Digital keys add unit steps, so a diagonal reaches length 1.41 before being clamped
			// below.
			if(game.input.count_move_up > 0) move -= Vector2.up;
			if(game.input.count_move_down > 0) move += Vector2.up;
			if(game.input.count_move_left > 0) move -= Vector2.right;
			if(game.input.count_move_right > 0) move += Vector2.right;

			if(game.input.count_fire_up > 0)
			{
				aim += Vector2.up;
				game.using_game_pad = false;
			}
			if(game.input.count_fire_down > 0)
			{
				aim -= Vector2.up;
				game.using_game_pad = false;
			}
			if(game.input.count_fire_left > 0)
			{
				aim += Vector2.right;
				game.using_game_pad = false;
			}
			if(game.input.count_fire_right > 0)
			{
				aim -= Vector2.right;
				game.using_game_pad = false;
			}
			
			// Aim from stick or fire keys means firing and hides the reticle; otherwise the fire
			// button fires toward the reticle.
			if(aim.magnitude > 0.25f) 
			{
				firing = true;
				game.aim_show_reticle = false;
			}

			if(!firing)
			{
				if(game.input.count_fire > 0) 
				{
					firing = true;
					game.aim_show_reticle = true;
				}
				// Mouse aim uses game.aim_pos, negated like the stick aim and normalised, and only
				// while the reticle is shown.
				if(game.aim_pos.magnitude > 5.0f && game.aim_show_reticle)
				{
					aim.x = -game.aim_pos.x;
					aim.y = -game.aim_pos.y;
					aim.Normalize();
					game.using_game_pad = false;
				}
			}
			
			// Clamps length to 1 but keeps partial stick input as is.
			if(move.SqrMagnitude() > 1)
			{
				move.Normalize();
			}
			
			float move_strength = move.magnitude;
			
			// Multiplying by its own length squares the input: half stick gives a target of 0.25
			// of max speed.
			SetMoveSpeed(move * move_strength);
			
			// Facing only updates on strong aim, and firing is blocked while shielded.
			if(aim.magnitude > 0.25f)
			{
				rotation = game.VectorToAngle(aim);
				if(!phased)
				{
					if(firing)
					{	
						MaybeFire();
					}
				}
			}

			// Cleared here so a dash lasts only while MaybePhase keeps setting it.
			dash_active = false;
			
			// Holding the shield starts or sustains a phase; releasing it ends an active phase,
			// otherwise recharges energy, 25% faster at difficulty 0 or below.
			if(game.input.PushingShield())
			{
				if(MaybePhase())
				{
				}
			}else{
				if(phased)
				{
					StopPhase();
				}else{
					AddPhasePower((RGame.FRAMETIME_ACTUAL * 0.3f) * shield_refresh[upgrade_shield] * (game.difficulty <= 0 ? 1.25f : 1.0f));
				}
			}
			
			// Only with game.cheats: Tab adds 5000 gold, X pulls every small gold item onto the
			// player.
			if(Input.GetKeyDown(KeyCode.Tab) && game.cheats)
			{
				AddGold(5000);
			}
			
			if(Input.GetKeyDown(KeyCode.X) && game.cheats)
			{
				for(int i = 0; i < ItemManager.MAX_ITEMS; i++)
				{
					if(game.item_manager.item[i].alive)
					{
						if(game.item_manager.item[i].type == ItemType.GOLD_SMALL)
						{
							game.item_manager.item[i].position = position;
						}
					}
				}
			}
			
			if(game.input.PushedBomb())
			{
				DetonateBomb();
			}
			
			// Pause only works while the game sub-state is running.
			if(game.input.PushedPause() && game.sub_state == (int)GlobalGame.GameSubState.GAME_RUNNING)
			{
				game.audio.PlayCue((int)GlobalGame.Cue.pause);
				game.paused = true;
			}

			if(game.dbl_control)
			{
				player_num = old_num;
			}
		}
		
		
		/// <summary>
		/// Needs a bomb and no blast in progress; bomb_timer 1 makes Update call BombExplode on
		/// later frames, and bomb_effects 0 makes the first blast step happen right away.
		/// </summary>
		public void DetonateBomb()
		{
			if(ammo_bombs > 0 && bomb_timer <= 0.0f)
			{
				UseBomb();
				
				game.camera.PlayShake(CameraShakeType.BOMB, 1.0f, false);
				
				bomb_timer = 1.0f;
				bomb_effects = 0.0f;
				bomb_pos = position;
				
				game.particle_manager[(int)ParticleType.GLOW].CreateSimpleExplosion(position, 1, color, color2, 0.4f, 0.04f, 0.05f, 0.5f, 0.6f, 0.8f);
				game.particle_manager[(int)ParticleType.FLARE].CreateFlareExplosion(position, color, color2, 0.03f, 0.04f, Vector2.right * 0.8f + Vector2.up * 0.6f, 0.9f);
				
				game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(position, 50, 6f, 11f, color, color3, -0.015f, -0.010f, Vector2.right * 0.35f + Vector2.up * 0.8f);
				game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(position, 50, 4f, 6f, color, color2, -0.012f, -0.007f, Vector2.right * 0.4f + Vector2.up * 0.7f);
				
				game.particle_manager[(int)ParticleType.GLOW].CreateDotExplosion2(position, 60, 1f, 4f, color, color2, 0.13f, 0.16f, -0.0015f, 0.6f, 0.8f, 1.0f);
				
				
				game.ScreenFlash(0.1f, 0.3f, 0.0f);
				game.audio.PlayCue((int)GlobalGame.Cue.bomb_alarm);
			}
		}

		/// <summary>
		/// Each step damages with game.CreateExplosion over a radius that grows as bomb_timer
		/// falls.
		/// </summary>
		public void BombExplode()
		{
			bomb_timer -= RGame.FRAMETIME_ACTUAL;
			bomb_effects -= RGame.FRAMETIME_ACTUAL;
			
			if(bomb_effects <= 0.0f)
			{
				game.CreateExplosion(bomb_pos, bomb_range * (1.1f-bomb_timer));
				game.particle_manager[(int)ParticleType.DOT].CreateDotExplosionOffset(bomb_pos, 18, 1f, 3f, color, color2, 0.1f, 0.12f, -0.002f, 1.5f, 2f, 1.0f, bomb_range * (1.1f-bomb_timer));
				
				game.particle_manager[(int)ParticleType.DOT].CreateDotExplosionOffset(bomb_pos, 10, 0f, 1f, color, color2, 0.1f, 0.12f, -0.002f, 0.9f, 1.5f, 1.0f, bomb_range * (1.1f-bomb_timer));
				
				// The FLASH burst appears on every other blast step.
				if(bomb_alternate)
				{
					game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(bomb_pos, 1, color0, color, -0.1f, 0.1f, 0.018f * bomb_range * (1.1f-bomb_timer), 0.002f, 0.003f, 2f, 2.6f, 0.7f);
				}
				
				bomb_alternate = !bomb_alternate;
				
				// Steps repeat about every 0.45 ideal frames but never more than once per call.
				bomb_effects = RGame.FRAMETIME_IDEAL * 0.45f;
			}
		}
		
		public float bomb_timer;
		public float bomb_effects;
		public bool bomb_alternate;
		
		/// <summary>
		/// Adds pow scaled by the frame ratio, capped at full energy 1.0.
		/// </summary>
		public void AddPhasePower(float pow)
		{
			phase_energy = Mathf.Min(phase_energy + pow * RGame.FRAMETIME_RATIO, 1.0f);
		}

		/// <summary>
		/// Called each frame the shield button is held. Not phased: starts if energy is above
		/// PHASE_INIT, takes one frame's drain, shields active friendlies and returns true. Phased:
		/// drains, runs the dash or push, and ends the phase and returns false once energy hits
		/// zero.
		/// </summary>
		public bool MaybePhase()
		{
			if(!phased)
			{
				if(phase_energy > Player.PHASE_INIT)
				{
					phased = true;
					
					// Drain per second is 0.5 times shield_use: 0.5 at level 0, 0.25 at level 2,
					// times 0.8 at difficulty 0 or below.
					phase_energy -= (Player.PHASE_USE * RGame.FRAMETIME_ACTUAL) * shield_use[upgrade_shield] * (game.difficulty <= 0 ? 0.8f : 1.0f);
					
					game.particle_manager[(int)ParticleType.SHIELD].CreateSimpleExplosion(position, 1, color2, color, 0.65f, -0.01f, -0.015f, -2f, -1.5f, 0f);
					game.particle_manager[(int)ParticleType.SHIELD].CreateSimpleExplosion(position, 1, color, color2, 0.8f, -0.01f, -0.015f, -2f, -1.5f, 0f);
					game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color3, color2, 0.5f, 0.007f, 0.01f, 1.5f, 1.8f, 0.8f);
					
					
					
					// Zero makes the first push stun happen on the next held frame.
					phase_refire = 0;
					
					for(int f = first_friend; f <= last_friend; f++)
					{
						if(game.friendly_manager.friendly[f].active)
						{
							game.friendly_manager.friendly[f].Shield();
						}
					}
					
					game.audio.PlayCue((int)GlobalGame.Cue.player_shield_on);
					return true;
				}
			}else{
				phase_energy = Mathf.Max(0.0f, phase_energy - (Player.PHASE_USE * RGame.FRAMETIME_ACTUAL) * shield_use[upgrade_shield] * (game.difficulty <= 0 ? 0.8f : 1.0f));
				
				//dash
				if(upgrade_push > 0)
				{
					if(shield_dash)
					{
						dash_active = true;
						
						// Extra lightning burst with a chance of about 0.3 per ideal frame.
						if(Random.Range(0.0f, 1.0f) < 0.3f * RGame.FRAMETIME_RATIO)
						{
							game.particle_manager[(int)ParticleType.LIGHTNING].CreateSimpleExplosionRot(position, 1, color, color2, -0.02f, 0.02f, 1.3f, 0.0f, 0.02f, 2.5f, 3f, 0.7f);
						}
						// At least one lightning streak per frame, more with higher push level.
						game.particle_manager[(int)ParticleType.LIGHTNING].CreateStreakLightning(position, Mathf.Max(1, (int)((RGame.FRAMETIME_RATIO*2.0f) * upgrade_push)), direction, speed*0.5f, color, color2, Random.Range(0.3f, 0.5f), Random.Range(0.7f, 1.0f), 5, 6.5f, 10, (15f * upgrade_push));
					}else{
						// After each stun phase_refire is set to 1, and this decrement brings it
						// back to 0 on the next frame, so a stun and its shield burst happen on
						// every phased frame.
						phase_refire = Mathf.Max(0, phase_refire - 1);
			
						game.particle_manager[(int)ParticleType.DOT].CreateDotExplosionOffset(position, upgrade_push * 2, push_strength[upgrade_push] * 2f, push_strength[upgrade_push] * 3f, game.C_ui_bg2, game.C_ui_fg1, 0.2f, 0.25f, 0.01f, 0.5f, 0.7f, 0.3f, 35f);
						
						if(phase_refire <= 0)
						{
							game.particle_manager[(int)ParticleType.SHIELD].CreateSimpleExplosion(position, 1, game.C_ui_bg2, game.C_ui_fg1, 0.55f, push_strength[upgrade_push] * 0.02f, push_strength[upgrade_push] * 0.025f, 0.15f, 0.2f, 0.1f);
					
							game.StunNearbyEnemies(position, push_dist[upgrade_push], push_strength[upgrade_push]);
							phase_refire = 1;
						}
					}
				}
				
				// Running dry ends the phase even if the button is still held.
				if(phase_energy <= 0.0f)
				{
					StopPhase();
				}else{
					return true;
				}
			}
			
			return false;
		}
		
		public void StopPhase()
		{
			game.particle_manager[(int)ParticleType.SHIELD].CreateSimpleExplosion(position, 2, color2, color, 0.45f, 0.02f, 0.03f, 1.3f, 1.7f, 1.0f);
			game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 2, color3, color2, 0.5f, 0.012f, 0.02f, 1.3f, 1.5f, 1.0f);
			
			game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position, (!game.reduced_effects ? 20 : 10), 2.0f, 3.0f, color, color2, 0.15f, 0.2f, 0.005f, 1.2f, 1.5f, 1.0f);
			game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, (!game.reduced_effects ? 25 : 15), 2.5f, 3.0f, Color.white, Color.white, 0.15f, 0.2f, -0.004f, 0.8f, 1.0f, 1.0f);
			
			// Cleared after the effects are spawned and before friendlies drop their shields.
			phased = false;
			
			for(int f = first_friend; f <= last_friend; f++)
			{
				if(game.friendly_manager.friendly[f].active)
				{
					game.friendly_manager.friendly[f].ShieldOff();
				}
			}

			game.audio.PlayCue((int)GlobalGame.Cue.player_shield_off);
		}
		
		public int phase_refire;

		/// <summary>
		/// Counts refire down and fires a volley at zero, from this player and every active
		/// friendly.
		/// </summary>
		public void MaybeFire()
		{
			refire -= RGame.FRAMETIME_RATIO * 1.05f;
	
			if(refire <= 0.0f)
			{
				// Power picks laser over vulcan; a homing upgrade swaps in the reflex or homing
				// variant per weapon_reflect. Each shot jitters by spread_base: rapid 1 and homing
				// 1 give 0.015 + 0.01 + 0.03 = 0.055.
				ProjectileType pt = (upgrade_power > 0 ? ProjectileType.PLAYER_LASER : ProjectileType.PLAYER_VULCAN);
				
				if(upgrade_homing > 0)
				{
					if(weapon_reflect)
					{
						pt = (upgrade_power > 0 ? ProjectileType.PLAYER_REFLEX_LASER : ProjectileType.PLAYER_REFLEX);
					}else{
						pt = (upgrade_power > 0 ? ProjectileType.PLAYER_HOMING_LASER : ProjectileType.PLAYER_HOMING);
					}
				}
					
				//shotgun rapid
				float spread_base = 0.015f + (upgrade_rapid * 0.01f) + (upgrade_homing * 0.03f);
				
				// Spread 2 fires four shots at ±0.07 and ±0.21 radians, spread 1 three at 0 and
				// ±0.14, and level 0 two at ±0.07, with jitter widened by 1.4 or 1.2.
				if(upgrade_spread == 2)
				{
					spread_base *= 1.4f;
				
					game.projectile_manager.CreatePlayerProjectile(position, rotation + 0.21f + Random.Range(-spread_base, spread_base), pt, upgrade_rapid, upgrade_homing, upgrade_power, this);
					game.projectile_manager.CreatePlayerProjectile(position, rotation + 0.07f + Random.Range(-spread_base, spread_base), pt, upgrade_rapid, upgrade_homing, upgrade_power, this);
					game.projectile_manager.CreatePlayerProjectile(position, rotation - 0.07f + Random.Range(-spread_base, spread_base), pt, upgrade_rapid, upgrade_homing, upgrade_power, this);
					game.projectile_manager.CreatePlayerProjectile(position, rotation - 0.21f + Random.Range(-spread_base, spread_base), pt, upgrade_rapid, upgrade_homing, upgrade_power, this);
				}else if(upgrade_spread == 1)
				{
					spread_base *= 1.2f;
					
					game.projectile_manager.CreatePlayerProjectile(position, rotation + 0.14f + Random.Range(-spread_base, spread_base), pt, upgrade_rapid, upgrade_homing, upgrade_power, this);
					game.projectile_manager.CreatePlayerProjectile(position, rotation + 0.00f + Random.Range(-spread_base, spread_base), pt, upgrade_rapid, upgrade_homing, upgrade_power, this);
					game.projectile_manager.CreatePlayerProjectile(position, rotation - 0.14f + Random.Range(-spread_base, spread_base), pt, upgrade_rapid, upgrade_homing, upgrade_power, this);
				}else{
					game.projectile_manager.CreatePlayerProjectile(position, rotation + 0.07f + Random.Range(-spread_base, spread_base), pt, upgrade_rapid, upgrade_homing, upgrade_power, this);
					game.projectile_manager.CreatePlayerProjectile(position, rotation - 0.07f + Random.Range(-spread_base, spread_base), pt, upgrade_rapid, upgrade_homing, upgrade_power, this);
				}
				
				
				// Friendlies fire the same projectile type with the same upgrade levels.
				for(int f = first_friend; f <= last_friend; f++)
				{
					if(game.friendly_manager.friendly[f].active)
					{
						game.friendly_manager.friendly[f].Fire(pt, spread_base, upgrade_rapid, upgrade_homing, upgrade_power, upgrade_spread);
					}
				}
				
				// Next cooldown: 6 ideal frames, plus one per spread level, minus one per rapid
				// level; spread 2 and rapid 1 give 7.
				refire = 6.0f + (upgrade_spread * 1.0f) - (upgrade_rapid * 1.0f);
				if(upgrade_homing > 0)
				{
					if(upgrade_power > 0)
					{
						game.audio.PlayCue((int)GlobalGame.Cue.fire_blaster);
					}else{
						game.audio.PlayCue((int)GlobalGame.Cue.fire_laser);
					}
				}else{
					if(upgrade_power > 0)
					{
						game.audio.PlayCue((int)GlobalGame.Cue.fire_strong);
					}else{
						game.audio.PlayCue((int)GlobalGame.Cue.fire_normal);
					}
				}
			}
		}
		
		
		/// <summary>
		/// True on a pause press.
		/// </summary>
		public bool Unpause()
		{
			if(game.input.PushedPause())
			{
				return true;
			}
			
			return false;
		}
	}
}
