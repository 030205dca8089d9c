using UnityEngine;

namespace Ralvelia {

	// The game's own view: follows the players inside the arena, shakes, zooms.
	// world -> screen is pos * scale + center (RGame.PositionTransform)
	public class Camera {
		private const float FOLLOW = 0.08f;			// share of the way to the target per 60fps frame
		private const float SHAKE_FADE = 0.12f;	// share of the shake lost per 60fps frame
		private const float ZOOM_OUT = 0.12f;		// scale_out lost per unit of strength when a shake zooms
		private const float ZOOM_RETURN = 0.04f;	// scale_out regained per 60fps frame

		// shake amplitude in world units per CameraShakeType, at strength 1
		private static float[] shake_size = { 10.0f, 28.0f, 8.0f, 40.0f, 20.0f, 14.0f };

		RGame game;

		public Vector2 center;		// screen translation: SCREEN_CENTER - position * scale
		public Vector2 focus;		// world point the camera looks at (smoothed follow)
		public float scale;			// world -> screen scale (zoom)
		public float scale_out;		// zoom-out factor of the zooming shakes, 1 = none

		private Vector2 position;	// focus plus the shake
		private Vector2 offset;			// half view kept inside the bounds: focus stays in [bounds_min + offset, bounds_max - offset]
		private Vector2 bounds_min;
		private Vector2 bounds_max;
		private Vector2 screen_center;
		private float base_scale;
		private float shake;

		public Camera(RGame g) {
			game = g;
			scale = base_scale = 1.0f;
			scale_out = 1.0f;
		}

		// start: world point to look at; b1/b2: arena top-left and bottom-right
		public void InitializeCamera(Vector2 start, Vector2 o, Vector2 b1, Vector2 b2, Vector2 sc, float s) {
			focus = position = start;
			offset = o;
			bounds_min = b1;
			bounds_max = b2;
			screen_center = sc;
			base_scale = s;
			ResetScale();
			// Same formula as Update, so the first frame is drawn at the start point.
			center = screen_center - position * scale;
		}

		public void ResetScale() {
			scale_out = 1.0f;
			scale = base_scale;
			shake = 0.0f;
		}

		public void PlayShake(CameraShakeType type, float strength, bool zoom) {
			// Max, so a weaker shake during a stronger one does not cut it short.
			shake = Mathf.Max(shake, shake_size[(int)type] * strength);
			if (zoom) {
				// Min, so a weaker zoom does not undo a stronger one: strength 1 gives 0.88,
				// strength 2 gives 0.76.
				scale_out = Mathf.Min(scale_out, 1.0f - ZOOM_OUT * strength);
			}
		}

		public void Update() {
			Vector2 target = game.player_manager.GetCenter();
			target.x = ClampAxis(target.x, bounds_min.x + offset.x, bounds_max.x - offset.x);
			target.y = ClampAxis(target.y, bounds_min.y + offset.y, bounds_max.y - offset.y);
			// Capped at 1 so a long frame cannot carry the focus past the target: the step is 0.08
			// at 60fps and 0.16 at 30fps.
			focus += (target - focus) * Mathf.Min(1.0f, FOLLOW * RGame.FRAMETIME_RATIO);

			// Regains 0.04 per 60fps frame: 0.88 is back to 1 in 3 frames.
			scale_out = Mathf.Min(1.0f, scale_out + ZOOM_RETURN * RGame.FRAMETIME_RATIO);
			scale = base_scale * scale_out;

			position = focus;
			// Under 0.1 units the shake is dropped to 0 rather than decaying forever.
			if (shake > 0.1f) {
				position += Vector2.right * Random.Range(-shake, shake) + Vector2.up * Random.Range(-shake, shake);
				// Held at 0 so that a frame more than 8 times the 60fps length cannot flip the
				// sign.
				shake *= Mathf.Max(0.0f, 1.0f - SHAKE_FADE * RGame.FRAMETIME_RATIO);
			} else {
				shake = 0.0f;
			}

			// Built from the shaken position, so the shake moves the view while focus stays
			// smooth.
			center = screen_center - position * scale;
		}

		// an arena narrower than the view keeps the camera on its middle
		private float ClampAxis(float v, float min, float max) {
			// For example, min 500 and max 300 give 400.
			if (min > max) return (min + max) * 0.5f;
			return Mathf.Min(Mathf.Max(v, min), max);
		}
	}
}
