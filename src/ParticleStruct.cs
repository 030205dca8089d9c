using UnityEngine;

namespace Ralvelia {

	// One particle of a ParticleManager pool. RGame.Drawing draws position, scale, rotation and color
	// with the manager's texture_index; ParticleManager.Update advances the rest.
	public struct ParticleStruct {
		/// <summary>
		/// The default is alive false, so a new array is an empty pool; Add sets every field before
		/// it turns a slot on.
		/// </summary>
		public bool alive;
		public Vector2 position;
		public Vector2 motion;			// pixels per frame
		public float rotation;
		public float rotation_speed;	// radians per frame
		public Vector2 scale;
		public Vector2 scale_speed;		// per frame; the particle dies when either side reaches 0
		public Color color;				// 0..255, as DrawSpriteRotated takes it; color.a follows alpha
		public float alpha;				// may start above 1 (stays opaque longer), or at 0 with a negative fade (fades in)
		public float fade;				// alpha lost per second; the particle dies at alpha 0
	}
}
