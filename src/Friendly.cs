/*
 * A helper drone tied to the player with the same index. When its respawn timer has run out and
 * that player is alive, has not exited and has ammo_drones, Update spends a drone and places the
 * drone next to the player, where it fades in. MaybeMove adds steering impulses with
 * AddMotionSmooth: it turns by the nearest unshielded enemy or else matches the player's rotation,
 * backs away from enemies, players and other drones, and is pulled into a distance band around its
 * player, and then it calls UpdateMotionComplex. Fire spawns player projectiles along rotation.
 * Destroy plays effects and starts a 2-unit respawn timer.
 */
using UnityEngine;

namespace Ralvelia {
	public class Friendly : EntityBase {
		public int friendly_num;
		public const float SMOOTH_IN = 0.15f;
		public const float SMOOTH_OUT = 0.85f;
		public int texture_index;
		public int texture_index2;
		public int texture_index3;
		public float alpha;
		public Color color;
		public Color color2;
		public Color color3;
		public Color color4;
		public Vector2 scale;
		public float pulse_out;
		public float pulse_offset;
		public float respawn_timer;
		public bool active;
		public bool shield = false;

		/// <summary>
		/// Squared radii: 30 units from any player and 15 from other drones, before the speed
		/// scaling in AvoidFriendlies.
		/// </summary>
		public const float PLAYER_RANGE_SQ = 30 * 30;
		public const float FRIENDLY_RANGE_SQ = 15 * 15;
		public Player player;
		/// <summary>
		/// Angle advanced by MoveCircular.
		/// </summary>
		public float rotater;
		/// <summary>
		/// Countdown between spawn particles while fading in.
		/// </summary>
		public float spawn_effect = 0f;
		/// <summary>
		/// Toggles between 0 and 1 so that spread-1 fire alternates between a pair and a single
		/// shot.
		/// </summary>
		public int shot_counter = 0;

		public Friendly (RGame g) {
			game = g;
			alive = false;
		}

		/// <summary>
		/// An overload of the base Create, with a different signature. It does not register in a
		/// cell. Slot num is linked to player num, and the drone starts inactive until Update finds
		/// its timer expired.
		/// </summary>
		public void Create (Vector2 p, int num, float rotation) {
			friendly_num = num;
			entity_num = num;
			entity_type = EntityType.FRIENDLY;
			position = p;
			alpha = 0f;
			direction = Vector2.zero;
			movement = Vector2.zero;
			speed = 0f;
			deceleration = 0.05f;
			this.rotation = rotation;
			rotater = Random.Range(0f, Mathf.PI * 2f);
			scale.x = 0.2f;
			scale.y = 0.2f;
			size = 10f;
			pulse_offset = Random.Range(0f, Mathf.PI * 2f);
			alive = true;
			active = false;
			respawn_timer = 0f;
			shield = false;
			texture_index = 26;
			texture_index2 = 27;
			texture_index3 = 5;
			color = game.C_friendly0;
			color2 = game.C_friendly2;
			color3 = game.C_friendly3;
            player = game.player_manager.player[num];
		}

		public void SetColor() {
			color = player.color;
			color2 = player.color2;
			color3 = player.color3;
		}

		/// <summary>
		/// Does anything only for an alive, active drone. exit=false plays the loss explosion,
		/// screen flash and sound and counts the lost-drone stat; exit=true uses two flashes
		/// instead. In both cases the timer restarts, and the drone hides and is parked on its
		/// player.
		/// </summary>
		public void Destroy (bool exit) {
			if (alive && active) {
				if (!exit) {
					game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 2, color2, color, 0.1f, 0.015f, 0.025f, 1.2f, 1.5f, 1f);
					game.ScreenFlash(0.2f, 0.2f, 0f);
					game.audio.PlayCuePos(2, position);
					game.achievements.AchieveAdd((int)Achievement.STAT_DRONE_LOST);
				} else {
					game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color, color2, 0.2f, 0.25f, 0.07f, 0.01f, 0.012f, 0.5f, 0.7f, 0.7f);
					game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color, color2, -0.2f, -0.25f, 0.1f, 0.012f, 0.015f, 0.5f, 0.7f, 0.7f);
				}
				
				game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color3, color2, -0.05f, 0.05f, 0.2f, 0.1f, 0.12f, 2.1f, 2.5f, 1.0f);
				game.particle_manager[(int)ParticleType.GLOW].CreateSimpleExplosion(position, 1, color3, color2, 0.1f, 0.05f, 0.07f, 1.9f, 2.5f, 1f);
				game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position, 20, 2f, 5f, color, color2, 0.15f, 0.2f, 0.005f, 1.5f, 1.8f, 1f);
				game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, 20, 1.5f, 5f, Color.white, Color.white, 0.2f, 0.25f, -0.005f, 0.8f, 1f, 1f);

				respawn_timer = 2f;
				active = false;
				alpha = 0f;
				if (player != null) {
					position = player.position;
				}			
			}
		}

		/// <summary>
		/// Ignores hits while shielded, inactive, or still fading in (alpha below 0.99), and shows
		/// a deflection streak for projectiles. Returns true only when the drone is destroyed.
		/// </summary>
		public bool ApplyDamage (Vector2 pos, bool proj) {
			if (shield || !active || alpha < 0.99f) {
				if (proj) {
					game.particle_manager[(int)ParticleType.TRAIL].CreateStreakExplosion(pos, 25, 3f, 4.5f, color2, color, -0.015f, -0.012f, Vector2.right * 0.35f + Vector2.up * 0.5f);
				}
				return false;
			}
			Destroy(false);
			return true;
		}

		public void Update () {
			// Counted down with FRAMETIME_ACTUAL rather than the frame ratio, and kept from going
			// below zero.
			respawn_timer = Mathf.Max(0f, respawn_timer - RGame.FRAMETIME_ACTUAL);
			if (respawn_timer <= 0f && !active && player.ammo_drones > 0 && player.alive && !player.exited) {
				alpha = 0f;
				position = player.position + game.RandomUnitVector();
				player.UseDrone();
				SetColor();
                // A drone that respawns while its player is phased comes back shielded.
                if (player.phased) {
                    shield = true;
                }
				active = true;
				rotater = Random.Range(0f, Mathf.PI * 2f);
				game.audio.PlayCuePos(3, position);
			}
			if (active) {
				if (alpha < 1f) {
					// Fades in at 0.04 per ideal frame, so it takes 25 frames at a ratio of 1 to
					// reach full alpha and become damageable.
					alpha = Mathf.Min(alpha + 0.04f * RGame.FRAMETIME_RATIO, 1f);
					spawn_effect -= RGame.FRAMETIME_RATIO;
					if (spawn_effect <= 0f) {
						game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, 1, 0f, 1f, Color.white, Color.white, 0.15f, 0.2f, -0.005f, 0.8f, 1f, 1f);
						game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 1, color, color2, 0.1f, 0.15f, 0.5f + 0.5f * alpha, -0.03f, -0.025f, -0.5f, -0.4f, 0f);
						spawn_effect = RGame.FRAMETIME_IDEAL * 1.2f;
					}
				}
				MaybeMove();
				// Chance of 0.5*ratio per frame, which is about one cell flash every two ideal
				// frames, at a random point 35 units away.
				if (Random.Range(0f, 1f) < 0.5f * RGame.FRAMETIME_RATIO) {
					game.cell_manager.FlashCells(game.cell_manager.GetCellFromPosition(position + CellManager.CELL_OFFSET + game.RandomUnitVector() * 35f), 0.6f);
				}
				pulse_out = 0.5f + 0.5f * Mathf.Sin(game.pulse * 2f + pulse_offset);
			} else {
				alpha = 0f;
				position = player.position;
			}
			// A drone more than 100 units off screen is snapped back to its player and fades in
			// again. The shared counter game.sound_drone_spawn lets the cue play only while it is
			// below 1.
			if (!game.OnScreen(position, 100f)) {
				position = player.position + game.RandomUnitVector();
				alpha = 0f;
				if (player.alpha > 0.99f && game.sound_drone_spawn < 1) {
                    game.sound_drone_spawn++;
					game.audio.PlayCuePos(3, position);
				}
			}
		}

		/// <summary>
		/// Turns by a fraction accel of the angle gap, limited to cap per ideal frame. Example: gap
		/// 1 rad, accel 0.12, cap 0.4, ratio 1 gives a step of 0.12. The result can be negative,
		/// because C# % keeps the sign of the dividend.
		/// </summary>
		public float SmoothTurnTowardsRotation(float cap, float accel, float old_rot, float rot) {
			float diff = game.AngleDiff(rot, old_rot);
			diff = accel * diff * RGame.FRAMETIME_RATIO;
			if (diff < -cap * RGame.FRAMETIME_RATIO) {
				diff = -cap * RGame.FRAMETIME_RATIO;
			} else if (diff > cap * RGame.FRAMETIME_RATIO) {
				diff = cap * RGame.FRAMETIME_RATIO;
			}

			return (old_rot - diff) % (2f * Mathf.PI);
		}

		/// <summary>
		/// Enemy aim takes priority over matching the player's rotation. Separation forces come
		/// before the range pull. A shielded drone keeps a tighter, stronger band. max_speed
		/// follows the player plus 3.
		/// </summary>
		public void MaybeMove () {
			if (!AimAtEnemyAndAvoid()) {
				rotation = SmoothTurnTowardsRotation(0.4f, 0.12f, rotation, player.rotation);
			}
			AvoidPlayers();
			AvoidFriendlies();
            if (!shield) {
                MoveTowardsPlayerRange(1.2f, 50f, 350f);
            } else {
                MoveTowardsPlayerRange(1.5f, 30f, 250f);
            }
            	
			max_speed = 3f + player.max_speed;
			UpdateMotionComplex();
		}

		/// <summary>
		/// Scans every enemy through sorter, tracking the nearest one overall and the nearest
		/// unshielded one. An unshielded enemy within 175 replaces the overall nearest as the
		/// target. Retreat applies when the chosen target is within 125, even if that target is
		/// shielded. With no enemies the 1e8 sentinel prevents both, and the method returns false.
		/// </summary>
		public bool AimAtEnemyAndAvoid() {
			bool found_ava = false;
			Vector2 diff = Vector2.zero, close_ava = Vector2.zero;
			float dist_sq = 100000000f, dist_sq_ava = 100000000f;
			float dist_sq_temp, rot;
			Vector2 diff_temp = Vector2.zero;
			for (int i = 0; i < game.enemy_manager.num_enemies; i++) {
				diff_temp = game.enemy_manager.enemy[game.enemy_manager.sorter[i]].position - position;
				dist_sq_temp = diff_temp.SqrMagnitude();
				if (!game.enemy_manager.enemy[game.enemy_manager.sorter[i]].shield && dist_sq_temp < dist_sq_ava) {
					close_ava = diff_temp;
					dist_sq_ava = dist_sq_temp;
				}
				if (dist_sq_temp < dist_sq) {
					dist_sq = dist_sq_temp;
					diff = diff_temp;
				}
			}
			if (dist_sq_ava <= 175f * 175f) {
				diff = close_ava;
				dist_sq = dist_sq_ava;
				found_ava = true;
			}
			if (found_ava) {
				rot = game.VectorToAngle(diff) + Mathf.PI;
				rotation = SmoothTurnTowardsRotation(0.4f, 0.12f, rotation, rot);
			}
			if (dist_sq < 125f * 125f) {
				diff.Normalize();
				AddMotionSmooth(diff * -0.35f);
			}
			return found_ava;
		}

		/// <summary>
		/// Pushes away from every alive player within 30 units, its own player included.
		/// </summary>
		public void AvoidPlayers() {
			Vector2 diff;
			for (int i = 0; i < PlayerManager.MAX_PLAYERS; i++) {
				if (game.player_manager.player[i].alive) {
					diff = game.player_manager.player[i].position - position;
					if (diff.SqrMagnitude() < PLAYER_RANGE_SQ) {
						diff.Normalize();
						AddMotionSmooth(diff * -0.4f);
					}
				}
			}
		}

		/// <summary>
		/// Advances rotater by rot, wrapped to one turn, and pushes along that angle.
		/// </summary>
		public void MoveCircular (float speed, float rot) {
			rotater = (rotater + rot) % (Mathf.PI * 2f);
			Vector2 diff = game.AngleToVector(rotater);
			AddMotionSmooth(diff * speed);
		}

		/// <summary>
		/// Each pair is handled once, because only higher-numbered drones are checked and both
		/// drones are pushed apart equally. The radius grows with the owner's speed: at speed 1 the
		/// threshold is 225*4 = 900, which is 30 units.
		/// </summary>
		public void AvoidFriendlies() {
			Vector2 diff;
			for (int i = friendly_num + 1; i < FriendlyManager.MAX_FRIENDLIES; i++) {
				if (game.friendly_manager.friendly[i].active) {
					diff = game.friendly_manager.friendly[i].position - position;
					if (diff.SqrMagnitude() < FRIENDLY_RANGE_SQ * (1f + player.speed * 3f)) {
						diff.Normalize();
						AddMotionSmooth(diff * -0.15f);
						game.friendly_manager.friendly[i].AddMotionSmooth(diff * 0.15f);
					}
				}
			}
		}

		/// <summary>
		/// Gives no pull inside range1, a pull that ramps linearly between the two ranges, and full
		/// strength beyond range2. Example: strength 1.2, range 50..350, distance 200 gives
		/// 1.2*150/300 = 0.6.
		/// </summary>
		public void MoveTowardsPlayerRange (float strength, float range1, float range2) {
			Vector2 diff = player.position - position;
			float sqr_dist = diff.SqrMagnitude();
			float dist;
			if (sqr_dist > range2 * range2) {
				diff.Normalize();
				AddMotionSmooth(diff * strength);
			} else if (sqr_dist > range1 * range1) {
				dist = Mathf.Sqrt(sqr_dist);
				diff = diff / dist;
				strength = strength * ((dist - range1) / (range2 - range1));
				AddMotionSmooth(diff * strength);
			}
		}

		/// <summary>
		/// Only active drones fire. spread above 1 always fires a pair 0.06 rad either side of
		/// rotation. spread 1 alternates pair and single, with odd and even drones out of phase.
		/// spread 0 fires one shot. Every shot gets a random offset within plus or minus range.
		/// </summary>
		public void Fire (ProjectileType pt, float range, int rapid, int homing, int power, int spread) {
			if (active) {
				bool wide = spread > 1;
				if (spread == 1) {
					if ((((friendly_num % 2) + shot_counter) % 2) == 0) {
						wide = true;
					}
					shot_counter = 1 - shot_counter;
				}
				if (wide) {
					game.projectile_manager.CreatePlayerProjectile(position, rotation + 0.06f + Random.Range(-range, range), pt, rapid, homing, power, player);
					game.projectile_manager.CreatePlayerProjectile(position, rotation - 0.06f + Random.Range(-range, range), pt, rapid, homing, power, player);
				} else {
					game.projectile_manager.CreatePlayerProjectile(position, rotation + Random.Range(-range, range), pt, rapid, homing, power, player);
				}
			}
		}

		/// <summary>
		/// Only sets the flag and plays the effect. ApplyDamage reads the flag, and MaybeMove uses
		/// it to choose the range band.
		/// </summary>
		public void Shield() {
			shield = true;
			game.particle_manager[(int)ParticleType.SHIELD].CreateSimpleExplosion(position, 1, color2, color, 0.4f, -0.015f, -0.012f, -2.5f, -2f, 0f);
		}

		public void ShieldOff() {
			shield = false;
			game.particle_manager[(int)ParticleType.SHIELD].CreateSimpleExplosion(position, 1, color2, color, 0.3f, 0.01f, 0.015f, 1.6f, 2f, 1f);
			game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color3, color2, 0.25f, 0.01f, 0.012f, 1.5f, 2f, 1f);
		}
	}
}
