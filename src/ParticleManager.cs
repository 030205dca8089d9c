using UnityEngine;

namespace Ralvelia {

	// A pool of particles of one ParticleType. RGame makes one per type with max_pt[type] slots, calls
	// Update every frame, and RGame.Drawing draws the live ones with texture_index.
	// The Create* calls in the scripts give speeds and scale speeds per frame (times FRAMETIME_RATIO),
	// fades per second (times FRAMETIME_ACTUAL), angles in radians with AngleToVector's convention.
	public class ParticleManager {
		// pool size per ParticleType: the most one type holds at once (a boss death starts 320 streaks,
		// FireLine keeps about 2000 dots, every projectile leaves a trail every frame)
		public static int[] max_pt = { 2000, 2000, 1000, 300, 500, 300, 200, 300, 300, 100, 1000 };

		// atlas sprite per ParticleType: 108 the filled circle, 49 (36x148) and 48 (16x128) thin streaks,
		// 9 the shield ring, 115..117 three 32x128 bolts (DrawParticlesTop cycles texture_index+0..2),
		// 109 the wide player glow, 8 the round glow, 110 and 111 (128x128) the rotating flashes.
		// NORMAL_DOT is drawn with the normal-map atlas (DrawNormalMaps): its 0 is the round bump of the phased player.
		static int[] texture_pt = { 108, 49, 48, 9, 9, 115, 109, 8, 110, 111, 0 };

		public RGame game;
		public int MAX_PARTICLES;
		public ParticleStruct[] particle;
		public int texture_index;
		public int next_particle;

		/// <summary>
		/// max must be at least 1, because Add takes next_particle modulo MAX_PARTICLES. RGame
		/// passes max_pt[(int)t].
		/// </summary>
		public ParticleManager (ParticleType t, RGame g, int max) {
			game = g;
			MAX_PARTICLES = max;
			particle = new ParticleStruct[MAX_PARTICLES];
			// texture_pt and max_pt keep one entry per ParticleType in enum order, so a new type
			// needs an entry in both before num.
			texture_index = texture_pt[(int)t];
		}

		/// <summary>
		/// Only the alive flags are cleared. next_particle keeps its place, and the old fields stay
		/// until Add overwrites them.
		/// </summary>
		public void DestroyAll () {
			for (int i = 0; i < MAX_PARTICLES; i++) {
				particle[i].alive = false;
			}
		}

		public void Update () {
			for (int i = 0; i < MAX_PARTICLES; i++) {
				if (particle[i].alive) {
					// Motion, spin and growth are per frame and scaled by FRAMETIME_RATIO. Fade is
					// per second and scaled by FRAMETIME_ACTUAL, so alpha 1 with fade 2 lasts half
					// a second.
					particle[i].position += particle[i].motion * RGame.FRAMETIME_RATIO;
					particle[i].rotation += particle[i].rotation_speed * RGame.FRAMETIME_RATIO;
					particle[i].scale += particle[i].scale_speed * RGame.FRAMETIME_RATIO;
					particle[i].alpha -= particle[i].fade * RGame.FRAMETIME_ACTUAL;

					// Either side of scale reaching 0 ends the particle as well as alpha. A
					// particle fading in (alpha 0, negative fade) only gains alpha, so it ends
					// only when its scale shrinks to 0.
					if (particle[i].alpha <= 0f || particle[i].scale.x <= 0f || particle[i].scale.y <= 0f) {
						particle[i].alive = false;
					} else {
						// Alpha above 1 is clamped to 255, so the particle stays fully opaque
						// until alpha drops below 1. Alpha 1.5 with fade 1.5 is opaque for a third
						// of a second, then fades over two thirds.
						particle[i].color.a = Mathf.Min(255f, particle[i].alpha * 255f);
					}
				}
			}
		}

		// Starts one particle in the next slot; when the pool is full the oldest one gives way.
		// Its colour is picked between c1 and c2.
		void Add (Vector2 position, Vector2 motion, float rotation, float rotation_speed, Vector2 scale, Vector2 scale_speed, Color c1, Color c2, float alpha, float fade) {
			// Slots are taken in turn without checking alive, so with 300 slots the 301st Add
			// replaces the first even if it is still showing.
			int i = next_particle;
			next_particle = (next_particle + 1) % MAX_PARTICLES;

			particle[i].alive = true;
			particle[i].position = position;
			particle[i].motion = motion;
			particle[i].rotation = rotation;
			particle[i].rotation_speed = rotation_speed;
			particle[i].scale = scale;
			particle[i].scale_speed = scale_speed;
			// One random weight serves all channels, so the colour lies on the straight line
			// between c1 and c2.
			particle[i].color = Color.Lerp(c1, c2, Random.Range(0f, 1f));
			// Set here too so the particle has its alpha before its first Update.
			particle[i].color.a = Mathf.Min(255f, alpha * 255f);
			particle[i].alpha = alpha;
			particle[i].fade = fade;
		}

		// num still sprites at position, turned at random, growing (or shrinking) from scale while they fade
		public void CreateSimpleExplosion (Vector2 position, int num, Color c1, Color c2, float scale, float scale_speed_min, float scale_speed_max, float fade_min, float fade_max, float alpha) {
			CreateSimpleExplosionRot(position, num, c1, c2, 0f, 0f, scale, scale_speed_min, scale_speed_max, fade_min, fade_max, alpha);
		}

		// the same, spinning
		public void CreateSimpleExplosionRot (Vector2 position, int num, Color c1, Color c2, float rotation_speed_min, float rotation_speed_max, float scale, float scale_speed_min, float scale_speed_max, float fade_min, float fade_max, float alpha) {
			for (int i = 0; i < num; i++) {
				Add(position, Vector2.zero, Random.Range(0f, RGame.DEGREES_360), Random.Range(rotation_speed_min, rotation_speed_max), Vector2.one * scale, Vector2.one * Random.Range(scale_speed_min, scale_speed_max), c1, c2, alpha, Random.Range(fade_min, fade_max));
			}
		}

		// num dots flying out from position in every direction
		public void CreateDotExplosion2 (Vector2 position, int num, float speed_min, float speed_max, Color c1, Color c2, float scale_min, float scale_max, float scale_speed, float fade_min, float fade_max, float alpha) {
			CreateDotExplosionOffset(position, num, speed_min, speed_max, c1, c2, scale_min, scale_max, scale_speed, fade_min, fade_max, alpha, 0f);
		}

		// the same, starting on the circle of radius offset around position (the bomb's ring, a boss's hull)
		public void CreateDotExplosionOffset (Vector2 position, int num, float speed_min, float speed_max, Color c1, Color c2, float scale_min, float scale_max, float scale_speed, float fade_min, float fade_max, float alpha, float offset) {
			for (int i = 0; i < num; i++) {
				float a = Random.Range(0f, RGame.DEGREES_360);
				Vector2 dir = game.AngleToVector(a);
				// The start point and the motion share dir, and the sprite is turned to a, so the
				// dots point outward along their path.
				Add(position + dir * offset, dir * Random.Range(speed_min, speed_max), a, 0f, Vector2.one * Random.Range(scale_min, scale_max), Vector2.one * scale_speed, c1, c2, alpha, Random.Range(fade_min, fade_max));
			}
		}

		// one level flare at position that stretches sideways while it fades
		public void CreateFlareExplosion (Vector2 position, Color c1, Color c2, float stretch_min, float stretch_max, Vector2 scale, float fade) {
			// Only x grows, so the flare widens at a fixed height and dies by its fade.
			Add(position, Vector2.zero, 0f, 0f, scale, Vector2.right * Random.Range(stretch_min, stretch_max), c1, c2, 1f, fade);
		}

		// num streaks flying out from position, each along its motion, until they shrink away
		public void CreateStreakExplosion (Vector2 position, int num, float speed_min, float speed_max, Color c1, Color c2, float scale_speed_min, float scale_speed_max, Vector2 scale) {
			for (int i = 0; i < num; i++) {
				float a = Random.Range(0f, RGame.DEGREES_360);
				// Fade 0 keeps alpha at 1, so these streaks end only when their scale reaches 0,
				// and scale_speed_max has to be negative. A (0.35, 0.8) streak shrinking by 0.015
				// per frame loses its width in about 23 frames.
				Add(position, game.AngleToVector(a) * Random.Range(speed_min, speed_max), a, 0f, scale, Vector2.one * Random.Range(scale_speed_min, scale_speed_max), c1, c2, 1f, 0f);
			}
		}

		// num streaks starting on the circle of radius around position and drawn in toward it (a pulling
		// jammer, a gathering warper), turned off the straight line by swirl radians
		public void CreateStreakWell (Vector2 position, int num, float radius, float speed_min, float speed_max, Color c1, Color c2, float scale_speed_min, float scale_speed_max, Vector2 scale, float swirl) {
			for (int i = 0; i < num; i++) {
				float a = Random.Range(0f, RGame.DEGREES_360);
				// Adding 180 degrees turns the outward angle a back toward position. With swirl 0
				// each streak heads straight at the centre and takes radius / speed frames to get
				// there.
				float heading = a + RGame.DEGREES_180 + swirl;
				Add(position + game.AngleToVector(a) * radius, game.AngleToVector(heading) * Random.Range(speed_min, speed_max), heading, 0f, scale, Vector2.one * Random.Range(scale_speed_min, scale_speed_max), c1, c2, 1f, 0f);
			}
		}

		// num streaks leaving position toward angle, within spread degrees of it, from offset pixels out
		public void CreateDirectionalStreaks (Vector2 position, int num, float spread, float offset, float angle, float speed_min, float speed_max, Color c1, Color c2, float scale_speed_min, float scale_speed_max, float scale_x, float scale_y, float alpha, float fade) {
			for (int i = 0; i < num; i++) {
				// spread is in degrees and angle in radians. Every streak starts at the same point
				// along angle; only its heading varies.
				float a = angle + Random.Range(-spread, spread) * Mathf.Deg2Rad;
				Add(position + game.AngleToVector(angle) * offset, game.AngleToVector(a) * Random.Range(speed_min, speed_max), a, 0f, new Vector2(scale_x, scale_y), Vector2.one * Random.Range(scale_speed_min, scale_speed_max), c1, c2, alpha, fade);
			}
		}

		// num particles all set by the caller (projectile trails, the key's flare): motion direction * speed,
		// rotation give or take rotation_random
		public void CreateParticles (Vector2 position, int num, Vector2 direction, float speed, float fade, float rotation_speed, float rotation, float rotation_random, Vector2 scale, Vector2 scale_speed, Color c1, Color c2, float alpha) {
			for (int i = 0; i < num; i++) {
				Add(position, direction * speed, rotation + Random.Range(-rotation_random, rotation_random), rotation_speed, scale, scale_speed, c1, c2, alpha, fade);
			}
		}

		public void CreateParticles (Vector2 position, int num, Vector2 direction, float speed, float fade, float rotation_speed, float rotation, float rotation_random, Vector2 scale, Vector2 scale_speed, Color c, float alpha) {
			CreateParticles(position, num, direction, speed, fade, rotation_speed, rotation, rotation_random, scale, scale_speed, c, c, alpha);
		}

		// num particles anywhere in the box from p1 to p2, rising straight up (FireLine, along the foot of the ending)
		public void CreateParticlesVerticalLine (Vector2 p1, Vector2 p2, int num, float speed_min, float speed_max, float scale_min, float scale_max, float fade, float scale_speed, Color c1, Color c2, float alpha) {
			for (int i = 0; i < num; i++) {
				Vector2 p = new Vector2(Random.Range(p1.x, p2.x), Random.Range(p1.y, p2.y));
				Add(p, Vector2.up * -Random.Range(speed_min, speed_max), 0f, 0f, Vector2.one * Random.Range(scale_min, scale_max), Vector2.one * scale_speed, c1, c2, alpha, fade);
			}
		}

		// num bolts within offset pixels of position, lying along direction (within spread degrees) and
		// moving with direction * speed: the crackle a dashing player trails
		public void CreateStreakLightning (Vector2 position, int num, Vector2 direction, float speed, Color c1, Color c2, float scale_x, float scale_y, float fade_min, float fade_max, float spread, float offset) {
			// All bolts share one base angle, taken once from direction.
			float a = game.VectorToAngle(direction);
			for (int i = 0; i < num; i++) {
				// A uniform random radius times a random unit vector bunches the bolts toward
				// position rather than spreading them evenly over the disc.
				Add(position + game.RandomUnitVector() * Random.Range(0f, offset), direction * speed, a + Random.Range(-spread, spread) * Mathf.Deg2Rad, 0f, new Vector2(scale_x, scale_y), Vector2.zero, c1, c2, 1f, Random.Range(fade_min, fade_max));
			}
		}

		// one bolt from position to position + offset (an electro arc to a player), width width_min..width_max
		public void CreateLinkLightning (Vector2 position, Vector2 offset, float width_min, float width_max, Color c1, Color c2, float fade_min, float fade_max) {
			// the sprite's half height is atlas_sprite_size_b[].y pixels at scale 1 (the bolts are in the base atlas)
			Vector2 scale = new Vector2(Random.Range(width_min, width_max), offset.magnitude * 0.5f / game.atlas_sprite_size_b[texture_index].y);
			// Stretches the sprite over the whole link. With a half height of 64 and an offset 200
			// long, scale.y is 100 / 64 ≈ 1.56, centred at the midpoint. A zero offset gives
			// scale.y 0, which Update ends on the first frame.
			Add(position + offset * 0.5f, Vector2.zero, game.VectorToAngle(offset), 0f, scale, Vector2.zero, c1, c2, 1f, Random.Range(fade_min, fade_max));
		}
	}

	// one ParticleManager each; the index is what the scripts write in particle_manager[k], named after
	// what its calls make and how RGame.Drawing draws it
	public enum ParticleType {
		DOT,		// 0: dot explosions, glow puffs, FireLine (DrawParticlesBack)
		TRAIL,		// 1: projectile trails, some streaks (DrawParticlesBack, below the rest)
		STREAK,		// 2: streak explosions, wells, directional streaks (DrawParticlesBack)
		RING,		// 3: shock rings of hits, deaths and pickups (DrawParticlesBack)
		SHIELD,		// 4: shield on/off and dash rings (DrawParticlesBack, first)
		LIGHTNING,	// 5: dash and arc lightning (DrawParticlesTop, three sprites in turn)
		FLARE,		// 6: level flares (DrawAdditiveLayer)
		GLOW,		// 7: additive glows (DrawAdditiveLayer)
		FLASH,		// 8: spinning additive flashes (DrawAdditiveLayer)
		SPARKLE,	// 9: spinning gold sparkles (DrawAdditiveLayer)
		NORMAL_DOT,	// 10: dots in the normal map (DrawNormalMaps)
		num
	}
}
