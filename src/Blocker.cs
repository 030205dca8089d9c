using UnityEngine;

namespace Ralvelia {

	// a piece of the arena: a wall, a pillar, a rounded corner, a breakable rock, a laser door or a trigger.
	// EntityBase.CollideWithBlockers decides what the fields mean; RGame.Drawing draws them.
	public class Blocker {
		public BlockerType type;
		public Vector2 position;	// centre; for a corner, the centre of its arc
		public Vector2 box;			// half extents of a box, a laser box or a trigger; of a corner's square
		public float size;			// radius of a circle, breakable or laser circle; side of a corner's square
		public bool horizontal;		// a wide box: pushed out along y, drawn with its dark inset along y
		public int corner;			// 0 LR, 1 LL, 2 UL, 3 UR (GetCornerOffset)

		public Vector2 scale;
		public Vector2 sprite_offset;
		public float sprite_rotation;
		public int texture_index;	// the ring sprite of a laser circle
		public float alpha;			// a breakable's strength left, for its normal map

		public float hp;
		public float base_hp;
		public float death_timer;	// a laser door's brightness, 1 down to 0 once it is opened
		public bool dying;
		public bool alive;
		public bool trap;			// laid with AddBlocker*'s trailing true: taken away when a trigger fires (TriggerTrap)

		public RGame game;

		public Blocker (RGame g) {
			game = g;
			// A new slot stays dead until one of the Create* calls fills it.
			alive = false;
		}

		/// <summary>
		/// Resets the shape fields so a reused slot keeps nothing from the last level; scale is
		/// left to the Create* caller, and hp and base_hp are set only for a BREAKABLE.
		/// </summary>
		void Create (BlockerType t, Vector2 p, bool tr) {
			type = t;
			position = p;
			trap = tr;
			box = Vector2.zero;
			size = 0f;
			horizontal = false;
			corner = 0;
			sprite_offset = Vector2.zero;
			sprite_rotation = 0f;
			texture_index = 0;
			alpha = 1f;
			death_timer = 1f;
			dying = false;
			alive = true;
		}

		// BOX, FAKE_BOX, INVIS_BOX, LASER_BOX, TRIGGER: w, h are half extents
		public void CreateBox (BlockerType t, Vector2 p, float w, float h, bool horiz, bool tr) {
			Create(t, p, tr);
			// w is the half width along x, h the half height along y.
			box = Vector2.right * w + Vector2.up * h;
			horizontal = horiz;
			// sprites 50 and 108 are 128 px: a scale of 1 covers 64 either side
			scale = box / 64f;
		}

		// CIRCLE, BREAKABLE, LASER_CIRCLE: r is the radius
		public void CreateCircle (BlockerType t, Vector2 p, float r, bool tr) {
			Create(t, p, tr);
			size = r;
			// A circle also gets a square box of its radius, for the code that reads box.
			box = Vector2.one * r;
			switch (t) {
				case BlockerType.LASER_CIRCLE:
					// GetRing gives 128, 192 and 256 px rings for radii 100, 150 and 200: each at the same scale
					texture_index = game.GetRing(r);
					// A fixed 1.5625 whatever the radius; the ring that GetRing picks supplies the
					// size.
					scale = Vector2.one * (100f / 64f);
					break;
				case BlockerType.BREAKABLE:
					// drawn at scale * 4 with the 128 px sprite 108: the radius again
					scale = Vector2.one * (r / 256f);
					// a radius-50 rock takes about as many player bolts (8 to 13 each) as a fighter's 100 hp
					base_hp = hp = r * 2f;
					break;
				default:
					// sprite 56 is 512 px
					scale = Vector2.one * (r / 256f);
					break;
			}
		}

		// CORNER: p is the centre of the arc of radius s, the solid square of side s lies towards corner c,
		// as the arena's own rounded corners (EntityBase.CollideWithBorders, RGame.DrawBorders)
		public void CreateCorner (Vector2 p, float s, int c, bool tr) {
			Create(BlockerType.CORNER, p, tr);
			size = s;
			// Half the side, so the box spans the full square of side s.
			box = Vector2.one * (s * 0.5f);
			corner = c;
			// Moves the drawn square from the arc centre towards its solid corner: s = 100 and c =
			// 0 give (50, 50).
			sprite_offset = GetCornerOffset(c) * (s * 0.5f);
			// sprite 1 is 512 px and DrawBorders turns it by 0, 90, 180, 270 degrees for the LR, LL, UL, UR corners
			scale = Vector2.one * (s / 512f);
			sprite_rotation = c * RGame.DEGREES_90;
		}

		// towards the solid corner of the square, y growing downwards
		public Vector2 GetCornerOffset (int c) {
			switch (c) {
				case 0:
					return Vector2.right + Vector2.up;
				case 1:
					return -Vector2.right + Vector2.up;
				case 2:
					return -Vector2.right - Vector2.up;
				// Any c outside 0..2, not only 3, gives the UR offset.
				default:
					return Vector2.right - Vector2.up;
			}
		}

		// breakables: struck by a projectile
		public void ApplyDamage (float dmg) {
			// A broken rock ignores further hits, so its explosion plays once.
			if (!alive) {
				return;
			}
			hp -= dmg;
			// Share of hp left, held at 0 when a hit overshoots: base 100 and hp -20 give 0.
			alpha = Mathf.Max(0f, hp / base_hp);
			if (hp <= 0f) {
				alive = false;
				game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 2, game.C_ui_bg2, game.C_ui_fg1, size * 0.01f, 0.02f, 0.03f, 1.2f, 1.4f, 1f);
			}
		}

		// laser doors: opened by a player's key (key set) or by the game (OpenClosestDoor, OpenAllDoors); the door
		// still stands while it fades, which is why the key code checks dying
		public void Deactivate (bool key) {
			// A second opening while the door fades neither restarts the fade nor replays the cue.
			if (dying) {
				return;
			}
			dying = true;
			death_timer = 1f;
			if (key) {
				// the cue Item plays when a key is picked up
				game.audio.PlayCuePos(28, position);
			}
		}

		// laser doors, every frame (RGame.BlockerUpdate): half a second of fading once opened
		public void MaybeDie () {
			if (dying) {
				death_timer -= RGame.FRAMETIME_ACTUAL * 2f;
				// alive stays true until the timer reaches 0, so the door keeps blocking while it
				// fades.
				if (death_timer <= 0f) {
					death_timer = 0f;
					alive = false;
				}
			}
		}

		// triggers: a player stands inside. The first one reached in a wave springs the trap and takes away the
		// blockers laid with trap set (Level30's wall down the middle, Level48's gates, Level06's wall before a spawner)
		public void TriggerTrap () {
			// first_trigger is not cleared here, so later triggers in the same wave do nothing.
			if (game.first_trigger) {
				return;
			}
			game.first_trigger = true;
			// Only the laid slots are looked at; the trapped blockers vanish at once, with no
			// fade.
			for (int i = 0; i < game.blocker_manager.num_blockers; i++) {
				if (game.blocker_manager.blocker[i].trap) {
					game.blocker_manager.blocker[i].alive = false;
				}
			}
			game.ScreenFlash(0f, 0.2f, 1f);
		}
	}
}
