/*
 * Defines a single shot fired by a player or an enemy, including its look, speed, damage, steering
 * and how it ends. Create sets every per-shot field from the projectile type, the shooter's
 * upgrades and the difficulty tables. It also registers the shot and marks it alive, so it must
 * run before Update. Update then moves the shot each frame, steers homing types through the cached
 * target_dir, handles border hits and spawns trail particles. CollideWithThings tests enemy shots
 * against players and friendlies. Destroy and ImmediateDestroy both clear alive, remove the shot
 * from its cell and decrement game.projectile_manager.num_projectiles.
 */
using UnityEngine;

namespace Ralvelia
{
public class Projectile : EntityBase
{
	/// <summary>
	/// Also copied into entity_num. Its parity, compared with game.frame_counter_2, decides which
	/// alternate frames this shot retargets and, for enemy shots, emits trail particles.
	/// </summary>
	public int proj_num;

	public int texture_index;
	public int texture_index2;

	public float alpha;

	public Color color;
	public Color color2;

	public Vector2 scale;
	public Vector2 scale2;

	public float rot_spd;

	public Vector2 draw_vec1;
	public Vector2 draw_vec2;
	
	public float damage;
	public float timer;
	public float homing_power;
	public int bounces;
	public int stun;
	public ProjectileType type;
	public TeamType team;

	/// <summary>
	/// Steering direction cached between frames. It is refreshed only on frames whose parity
	/// matches proj_num and reused on the others. A zero vector means no target, so no steering is
	/// applied.
	/// </summary>
	private Vector2 target_dir;
		
	public Projectile(RGame g)
	{
		game = g;
	}

	/// <summary>
	/// Removes the shot with no particles at all. The alive guard stops a second call from
	/// decrementing the projectile count twice.
	/// </summary>
	public void ImmediateDestroy()
	{
		if(alive)
		{
			RemoveFromCell();
			alive = false;
			game.projectile_manager.num_projectiles--;
		}
	}

	/// <summary>
	/// When damage is true, a hit burst is added, plus a flash when stun is above zero, before the
	/// per-type burst. The damage flag never decides whether the shot dies; alive is always
	/// cleared.
	/// </summary>
	public void Destroy(bool damage)
	{
		if(alive)
		{
			RemoveFromCell();
			
			if(damage)
			{
				game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position,4,1.5f,3f,
				color,color2,0.07f,0.1f,-0.001f,1f,1.5f,1f);

				// stun comes from p.upgrade_stun in Create and stays zero for enemy types, so only
				// upgraded player shots get this flash.
				if(stun > 0)
				{
					game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position,stun,
					color,color2,-0.06f,0.06f,0.15f,0.02f,0.03f,1.5f,2f,0.8f);
				}
			}
			
			// Groups differ only in dot counts and spread: bullets use 4 dots, lasers use 5 and
			// enemy shots use 7, followed by 1, 1 and 2 core dots.
			switch(type)
			{
				case ProjectileType.PLAYER_VULCAN:
				case ProjectileType.PLAYER_HOMING:
				case ProjectileType.PLAYER_REFLEX:
				
					game.particle_manager[(int)ParticleType.GLOW].CreateSimpleExplosion(position,1,
					color,color2,0.1f,0.01f,0.015f,2.5f,3f,1f);

					game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position,4,0.25f,1.75f,
					color,color2,0.07f,0.1f,-0.001f,1f,1.5f,1f);

					game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position,1,0f,1f,
					color,color2,0.1f,0.15f,0.015f,2f,3f,1f);
					break;
				case ProjectileType.PLAYER_LASER:
				case ProjectileType.PLAYER_HOMING_LASER:
				case ProjectileType.PLAYER_REFLEX_LASER:
				
					game.particle_manager[(int)ParticleType.GLOW].CreateSimpleExplosion(position,1,
					color,color2,0.1f,0.01f,0.015f,2.5f,3f,1f);
					
					game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position,5,0.5f,1.75f,
					color,color2,0.07f,0.1f,-0.001f,1f,1.5f,1f);
					
					game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position,1,0f,1f,
					color,color2,0.1f,0.15f,0.015f,2f,3f,1f);
					break;
				case ProjectileType.ENEMY_MINE:
				case ProjectileType.ENEMY_TANK:
				case ProjectileType.ENEMY_SPINNER:
				case ProjectileType.ENEMY_WARPER:
				case ProjectileType.ENEMY_HOMING:
				case ProjectileType.ENEMY_REFLECT:
				
					game.particle_manager[(int)ParticleType.GLOW].CreateSimpleExplosion(position,1,
					color,color2,0.1f,0.01f,0.015f,2.5f,3f,1f);
					
					game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position,7,0.5f,2f,
					color,color2,0.07f,0.1f,-0.001f,1f,1.5f,1f);
					
					game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position,2,0f,1f,
					color,color2,0.1f,0.15f,0.015f,2f,3f,1f);
					break;
			}
			
			alive = false;
			game.projectile_manager.num_projectiles--;
		}
	}

	/// <summary>
	/// rapid adds to speed, homing picks homing_power, power picks the laser colors and damage, and
	/// p supplies colors and upgrades. For enemy types p is not read, and speed comes from the
	/// difficulty tables instead.
	/// </summary>
	public void Create(Vector2 pos, float rot, int p_num,
		ProjectileType pt, int rapid, int homing, int power, Player p)
	{	
		position = pos;
		target_dir = Vector2.zero;
		
		proj_num = p_num;
		entity_num = proj_num;
		entity_type = EntityType.PROJECTILE;
		
		AddToCell();
		
		direction = game.AngleToVector(rot);
		type = pt;
		
		alive = true;
		rot_spd = 0f;
		
		// These defaults matter because MaybeExplode and CollideWithBordersBounce read timer and
		// bounces. Only the reflex-style types override them.
		timer = 0f;
		deceleration = 0f;
		
		bounces = 0;
		homing_power = 0f;
		stun = 0;

		switch(type)
		{
			case ProjectileType.PLAYER_VULCAN:
			case ProjectileType.PLAYER_REFLEX:
				
				texture_index = 57;
				texture_index2 = 57;
				
				// Example: rapid 3 gives 25 + 3*2 = 31.
				speed = 25f + rapid*2f;
				rotation = rot;
				size = 5f;
				scale = new Vector2(0.12f,0.45f);
				scale2 = new Vector2(0.07f,0.4f);
				color = Color.Lerp(p.color0,p.color,Random.Range(0.4f,1f));
				color2 = Color.Lerp(p.color2,p.color3,Random.Range(0f,0.6f));
				
				draw_vec1 = new Vector2(0.5f,0.6f);
				draw_vec2 = new Vector2(game.reduced_effects ? -0.0275f : -0.0225f,0f);
				
				damage = 8.1f;
				// CollideWithBordersBounce destroys the shot once bounces exceeds 2, so starting
				// at 2 - upgrade_homing gives upgrade_homing surviving bounces. At 0 the first
				// wall hit makes bounces 3 and kills the shot. At 1 the shot bounces once (1 to
				// 2), then dies on the next hit. Only the reflex types use bounces.
				bounces = 2 - p.upgrade_homing;
				// Lifetime for MaybeExplode: with upgrade_homing 2 the timer starts at 0.9.
				timer = 0.7f + p.upgrade_homing*0.1f;
				team = TeamType.PLAYER;
				stun = p.upgrade_stun;
				
				break;
				
			case ProjectileType.PLAYER_LASER:
			case ProjectileType.PLAYER_REFLEX_LASER:
				
				texture_index = 57;
				texture_index2 = 57;
				
				speed = 26f + rapid*2.5f;
				rotation = rot;
				size = 5f;
				scale = new Vector2(0.12f,0.45f);
				scale2 = new Vector2(0.08f,0.4f);
				
				if(power == 2)
				{
					color = Color.Lerp(p.color,p.color2,Random.Range(0.2f,0.5f));
					color2 = Color.Lerp(p.color2,p.color3,Random.Range(0.6f,1f));
				}
				else
				{
					color = Color.Lerp(p.color,p.color2,Random.Range(0f,0.3f));
					color2 = Color.Lerp(p.color2,p.color3,Random.Range(0.3f,0.8f));
				}

				draw_vec1 = new Vector2(0.55f,0.6f);
				draw_vec2 = new Vector2(game.reduced_effects ? -0.0250f : -0.0200f,0f);
				// Power level 2 raises damage from 11.1 to 13.1.
				damage = (power==2) ? 13.1f : 11.1f;
				bounces = 2 - p.upgrade_homing;
				timer = 0.7f + p.upgrade_homing*0.1f;
				team = TeamType.PLAYER;
				stun = p.upgrade_stun;
				break;

			case ProjectileType.PLAYER_HOMING:
				
				texture_index = 57;
				texture_index2 = 57;
				
				speed = 24f + rapid*2f;
				rotation = rot;
				size = 5f;
				scale = new Vector2(0.12f,0.5f);
				scale2 = new Vector2(0.08f,0.45f);
				color = Color.Lerp(p.color0,p.color,Random.Range(0.4f,1f));
				color2 = Color.Lerp(p.color2,p.color3,Random.Range(0f,0.6f));

				damage = 8.1f;
				// Speed limits are set only for homing types, which move with UpdateMotionComplex.
				// With rapid 1, speed is 26, so min_speed is 26*0.6 = 15.6.
				max_speed = speed;
				min_speed = speed*0.6f;
				
				draw_vec1 = new Vector2(0.55f,0.6f);
				draw_vec2 = new Vector2(game.reduced_effects ? -0.0250f : -0.0200f,0f);
				// Update scales this by max_speed. Homing level 2 with max_speed 26 steers by
				// 0.07*26 = 1.82 per call, against 0.91 otherwise.
				homing_power = (homing==2) ? 0.07f : 0.035f;
				team = TeamType.PLAYER;
				stun = p.upgrade_stun;
				break;

			case ProjectileType.PLAYER_HOMING_LASER:
				
				texture_index = 57;
				texture_index2 = 57;
				
				speed = 25f + rapid*2f;
				rotation = rot;
				size = 5f;
				scale = new Vector2(0.12f,0.5f);
				scale2 = new Vector2(0.09f,0.45f);
				
				if(power == 2)
				{
					color = Color.Lerp(p.color,p.color2,Random.Range(0.2f,0.5f));
					color2 = Color.Lerp(p.color2,p.color3,Random.Range(0.6f,1f));
				}
				else
				{
					color = Color.Lerp(p.color,p.color2,Random.Range(0f,0.3f));
					color2 = Color.Lerp(p.color2,p.color3,Random.Range(0.3f,0.8f));
				}
				
				color2 = p.color3;
				
				damage = (power==2) ? 13.1f : 11.1f;
				max_speed = speed;
				min_speed = speed*0.6f;
				
				draw_vec1 = new Vector2(0.55f,0.6f);
				draw_vec2 = new Vector2(game.reduced_effects ? -0.0250f : -0.0200f,0f);
				homing_power = (homing==2) ? 0.07f : 0.035f;
				team = TeamType.PLAYER;
				stun = p.upgrade_stun;
				break;
			case ProjectileType.ENEMY_MINE:
				
				texture_index = 57;
				texture_index2 = 57;
				
				// The base speed 7 is multiplied by the difficulty's shot-speed factor. New game
				// plus reads a separate table indexed by the same difficulty.
				speed = 7f*(!game.new_game_plus 
					? game.d_enemy_shots[game.difficulty] 
					: game.d_enemy_ngp_shots[game.difficulty]);
				
				rotation = rot;
				size = 5f;
				scale = new Vector2(0.15f,0.5f);
				scale2 = new Vector2(0.10f,0.45f);
				color = game.EnemyColor2(0f);
				color2 = game.EnemyColor4(0f);

				draw_vec1 = new Vector2(0.5f,0.5f);
				draw_vec2 = new Vector2(game.reduced_effects ? -0.0450f : -0.0320f,0f);
				damage = 5f;
				team = TeamType.ENEMY;
				break;

			case ProjectileType.ENEMY_HOMING:
			
				texture_index = 57;
				texture_index2 = 57;
				
				speed = 14f*(!game.new_game_plus 
					? game.d_enemy_shots[game.difficulty] 
					: game.d_enemy_ngp_shots[game.difficulty]);
				
				rotation = rot;
				size = 5f;
				scale = new Vector2(0.14f,0.5f);
				scale2 = new Vector2(0.10f,0.4f);
				color = game.EnemyColor2Aqua(0.5f);
				color2 = game.EnemyColor4Aqua(0.5f);
				
				draw_vec1 = new Vector2(0.55f,0.5f);
				draw_vec2 = new Vector2(game.reduced_effects ? -0.0400f : -0.0250f,0f);
				max_speed = speed;
				min_speed = speed*0.6f;
				damage = 5f;
				team = TeamType.ENEMY;
				break;

			case ProjectileType.ENEMY_TANK:
				
				texture_index = 57;
				texture_index2 = 57;
				
				speed = 10f*(!game.new_game_plus 
					? game.d_enemy_shots[game.difficulty] 
					: game.d_enemy_ngp_shots[game.difficulty]);
				
				rotation = rot;
				size = 5f;
				scale = new Vector2(0.12f,0.55f);
				scale2 = new Vector2(0.08f,0.45f);
				color = game.EnemyColor2Aqua(0f);
				color2 = game.EnemyColor4Aqua(0f);

				draw_vec1 = new Vector2(0.5f,0.5f);
				draw_vec2 = new Vector2(game.reduced_effects ? -0.0450f : -0.0320f,0f);
				
				damage = 5f;
				team = TeamType.ENEMY;
				break;

			case ProjectileType.ENEMY_REFLECT:
				
				texture_index = 57;
				texture_index2 = 57;
				
				speed = 16f*(!game.new_game_plus 
					? game.d_enemy_shots[game.difficulty] 
					: game.d_enemy_ngp_shots[game.difficulty]);
				
				rotation = rot;
				size = 5f;
				scale = new Vector2(0.12f,0.55f);
				scale2 = new Vector2(0.08f,0.45f);
				
				// Starting at 1 allows one surviving bounce (1 to 2), and the second hit pushes
				// bounces past 2 and kills the shot.
				bounces = 1;
				timer = 1.5f;

				color = game.EnemyColor2Red(0.5f);
				color2 = game.EnemyColor4Red(0.75f);
				
				draw_vec1 = new Vector2(0.5f,0.5f);
				draw_vec2 = new Vector2(game.reduced_effects ? -0.0450f : -0.0320f,0f);
				
				damage = 5f;
				team = TeamType.ENEMY;
				break;

			case ProjectileType.ENEMY_WARPER:
				
				texture_index = 57;
				texture_index2 = 57;
				
				speed = 8f*(!game.new_game_plus 
					? game.d_enemy_shots[game.difficulty] 
					: game.d_enemy_ngp_shots[game.difficulty]);
				
				rotation = rot;
				size = 5f;
				scale = new Vector2(0.13f,0.52f);
				scale2 = new Vector2(0.09f,0.42f);
				color = game.EnemyColor2Aqua(0.5f);
				color2 = game.EnemyColor4Aqua(0.75f);
				
				draw_vec1 = new Vector2(0.5f,0.5f);
				draw_vec2 = new Vector2(game.reduced_effects ? -0.0450f : -0.0320f,0f);
				
				damage = 5f;
				team = TeamType.ENEMY;
				break;

			case ProjectileType.ENEMY_SPINNER:
				
				texture_index = 57;
				texture_index2 = 57;
				
				speed = 12f*(!game.new_game_plus 
					? game.d_enemy_shots[game.difficulty] 
					: game.d_enemy_ngp_shots[game.difficulty]);
				
				rotation = rot;
				size = 5f;
				scale = new Vector2(0.14f,0.50f);
				scale2 = new Vector2(0.10f,0.40f);
				color = game.EnemyColor2(0.5f);
				color2 = game.EnemyColor4(0.5f);
				
				draw_vec1 = new Vector2(0.55f,0.5f);
				draw_vec2 = new Vector2(game.reduced_effects ? -0.0400f : -0.0275f,0f);
				
				damage = 10f;
				team = TeamType.ENEMY;
				break;
		}
		
		// Computed after the switch because each case sets its own speed.
		movement = speed*direction;
		
		color.a = 255f;
		color2.a = 255f;
		
		// Enemy shots take one step and a border check immediately. A shot spawned outside the
		// borders or inside a blocker is therefore destroyed before Create returns, and alive is
		// already false.
		if(team == TeamType.ENEMY)
		{
			UpdateMotionSimple();
			CollideWithBordersDie();
		}
	}

	/// <summary>
	/// Each type picks one motion routine, a border routine and a trail. The homing types also
	/// steer before they move.
	/// </summary>
	public void Update()
	{
		switch(type)
		{
			case ProjectileType.PLAYER_HOMING:
			case ProjectileType.PLAYER_HOMING_LASER:
				
				SeekEnemyTarget(homing_power*max_speed,speed*4f);
				
				UpdateMotionComplex();
				CollideWithBordersDie();
				
				// The trail is spawned one movement step behind the current position.
				game.particle_manager[(int)ParticleType.TRAIL].CreateParticles(position-movement,1,direction,0f,6f,
				0f,rotation,0f,draw_vec1,draw_vec2,color,1f);
				
				break;
				
			case ProjectileType.PLAYER_VULCAN:
			case ProjectileType.PLAYER_LASER:
				
				UpdateMotionSimple();
				CollideWithBordersDie();
				
				game.particle_manager[(int)ParticleType.TRAIL].CreateParticles(position-movement,1,direction,0f,7f,
				0f,rotation,0f,draw_vec1,draw_vec2,color,1f);
				
				break;
			
			case ProjectileType.PLAYER_REFLEX:
			case ProjectileType.PLAYER_REFLEX_LASER:
					
				UpdateMotionSimple();
				// The lifetime is checked before the bounce, so an expiring shot gets its type
				// burst rather than a wall bounce effect.
				MaybeExplode();
				CollideWithBordersBounce();
				
				game.particle_manager[(int)ParticleType.TRAIL].CreateParticles(position-movement,1,direction,0f,7f,
				0f,rotation,0f,draw_vec1,draw_vec2,color,1f);
				
				break;

			case ProjectileType.ENEMY_MINE:
			case ProjectileType.ENEMY_TANK:
			case ProjectileType.ENEMY_SPINNER:
			case ProjectileType.ENEMY_WARPER:
			
				UpdateMotionSimple();
				
				CollideWithBordersDie();
				
				// Enemy trails are emitted only on every other frame per shot, which roughly
				// halves their particle count. Player shots emit one every frame.
				if((proj_num % 2) == game.frame_counter_2)
				{
					game.particle_manager[(int)ParticleType.TRAIL].CreateParticles(position-movement,1,direction,0f,6f,
					0f,rotation,0f,draw_vec1,draw_vec2,color,1f);
				}
				
				break;
			
			case ProjectileType.ENEMY_REFLECT:
			
				UpdateMotionSimple();
				
				MaybeExplode();
				CollideWithBordersBounce();
				
				if((proj_num % 2) == game.frame_counter_2)
				{
					game.particle_manager[(int)ParticleType.TRAIL].CreateParticles(position-movement,1,direction,0f,6f,
					0f,rotation,0f,draw_vec1,draw_vec2,color,1f);
				}
				break;
			
			case ProjectileType.ENEMY_HOMING:
				
				// Enemy homing strength is 0.03 of max_speed, scaled by the difficulty's homing
				// factor.
				SeekPlayerTarget(0.03f*max_speed*game.d_enemy_homing[game.difficulty],speed*4f);
				
				UpdateMotionComplex();
				CollideWithBordersDie();
			
				if((proj_num % 2) == game.frame_counter_2)
				{
					game.particle_manager[(int)ParticleType.TRAIL].CreateParticles(position-movement,1,direction,0f,6f,
					0f,rotation,0f,draw_vec1,draw_vec2,color,1f);
				}
				
				break;
				
		}
	}
	
	/// <summary>
	/// The closest player is searched from a look-ahead point, offset along the current direction
	/// (speed*4 from Update). The player's actual position relative to the shot is then normalized
	/// into target_dir. If that offset is zero, Unity's Normalize leaves a zero vector and the
	/// method returns false.
	/// </summary>
	public bool SeekPlayerTarget(float strength, float offset)
	{
		if((proj_num % 2) == game.frame_counter_2)
		{
			Vector2 check_vec = position + direction*offset;
			
			target_dir = game.ClosestPlayerPosition(check_vec);

			target_dir -= position;
			target_dir.Normalize();
			// Rotation is refreshed only on retarget frames here. SeekEnemyTarget instead
			// refreshes it on every frame that has a target. The +π offset matches every other
			// vector-to-rotation conversion in this class.
			rotation = game.VectorToAngle(movement)+Mathf.PI;
		}
		
		if(target_dir != Vector2.zero)
		{
			AddMotionSmooth(target_dir*strength);
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// Searches within 800 of a look-ahead point. The result is used as the steering vector without
	/// normalizing it here, and a zero vector is treated as no target.
	/// </summary>
	public bool SeekEnemyTarget(float strength, float offset)
	{
		if((proj_num % 2) == game.frame_counter_2)
		{
			Vector2 check_vec = position + direction*offset;
			target_dir = game.enemy_manager.FindClosestEnemyVecRange(check_vec,800f);
		}
		
		if(target_dir != Vector2.zero)
		{
			AddMotionSmooth(target_dir*strength);
			rotation = game.VectorToAngle(movement)+Mathf.PI;
			return true;
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// The timer is decremented by the real frame time. A timer of 0.9 expires once the summed
	/// frame times exceed 0.9. Destroy(false) gives only the type burst.
	/// </summary>
	public void MaybeExplode()
	{	
		timer-=RGame.FRAMETIME_ACTUAL;
		if(timer < 0f)
		{
			Destroy(false);
		}
	}
	
	public void AddRotation(float r)
	{
		// C# % keeps the sign of the dividend, so negative rotations stay negative, within (-2π,
		// 2π).
		rotation = (rotation + r) % (2f*Mathf.PI);
	}
	
	/// <summary>
	/// Only enemy shots test overlaps here. Both loops stop as soon as alive turns false, so one
	/// call hits at most one target.
	/// </summary>
	public void CollideWithThings()
	{	
		Vector2 diff = Vector2.zero;
		float other_size;
		bool hit;
		
		switch(team)
		{
			case TeamType.ENEMY:
				
				for(int i=0;alive && i<game.player_manager.num_players;i++)
				{
					// Phased players use their full size, while others use 35%. A size of 20 gives
					// a radius of 7.
					other_size = game.player_manager.player[i].size * 
						(game.player_manager.player[i].phased ? 1f : 0.35f);
					
					if(game.player_manager.player[i].alive)
					{
						diff = game.player_manager.player[i].position - position;
						// Squared distances avoid a square root. With size 5 and other_size 7, a
						// hit needs a squared distance below 144.
						if( diff.SqrMagnitude() < (size+other_size)*(size+other_size) )
						{
							hit = game.player_manager.player[i].ApplyDamage(
								position,direction,true);
							// The shot always dies on overlap. hit only decides whether the damage
							// burst is shown.
							Destroy(hit);
						}
					}
				}
				
				// Every friendly slot is scanned, and only slots that are both alive and active
				// are tested.
				for(int i=0;alive && i<FriendlyManager.MAX_FRIENDLIES;i++)
				{
					other_size = game.friendly_manager.friendly[i].size;
					
					if(game.friendly_manager.friendly[i].alive 
						&& game.friendly_manager.friendly[i].active)
					{
						diff = game.friendly_manager.friendly[i].position - position;
						if( diff.SqrMagnitude() < (size+other_size)*(size+other_size) )
						{
							hit = game.friendly_manager.friendly[i].ApplyDamage(position,true);
							Destroy(hit);
						}
					}
				}
				
				break;
			
			case TeamType.PLAYER:
				break;
		}
	}
	
	public void CollideWithBordersDie()
	{
		// Blockers are tested only when the borders report no hit. Either hit removes the shot
		// without the damage burst.
		if(CollideWithBordersSimple())
		{
			Destroy(false);
		}
		else if(CollideWithBlockers())
		{
			Destroy(false);
		}
	}
	
	/// <summary>
	/// Each border or blocker hit counts as one bounce. Past 2 the shot dies, and otherwise it
	/// reflects with a dot and ring effect.
	/// </summary>
	public void CollideWithBordersBounce()
	{
		bool collided = false;

		if(CollideWithBordersSimple())
		{	
			bounces++;
			collided = true;
		}
		else if(CollideWithBlockers())
		{
			bounces++;
			collided = true;
		}
		
		if(collided)
		{
			if(bounces > 2)
			{
				Destroy(false);
			}
			else
			{
				game.particle_manager[(int)ParticleType.DOT].CreateSimpleExplosion(position,1,color,color2,
				0.05f,0.01f,0.015f,2.5f,3f,1f);
				
				game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position,1,color,color2,
				0.12f,0.013f,0.02f,2f,3f,1f);

				// Both angles carry the same +π offset, so they stay comparable. The new rotation
				// turns the reversed heading by twice its angular difference from the surface
				// normal, which mirrors it across that normal.
				float oldAngle = game.VectorToAngle(-direction)+Mathf.PI;
				float normalAngle = game.VectorToAngle(collide_normal)+Mathf.PI;
				float angleDiff = game.AngleDiff(oldAngle,normalAngle);
				rotation = oldAngle + 2f*angleDiff;
				direction = game.AngleToVector(rotation);
				// This frame's step is undone with the old movement and redone with the new one.
				// The shot therefore leaves the surface along its reflected heading instead of
				// staying embedded.
				position.x -= movement.x*RGame.FRAMETIME_RATIO;
				position.y -= movement.y*RGame.FRAMETIME_RATIO;
				movement.x = speed*direction.x;
				movement.y = speed*direction.y;
				position.x += movement.x*RGame.FRAMETIME_RATIO;
				position.y += movement.y*RGame.FRAMETIME_RATIO;
			}
		}
	}
}

}
