/*
 * Checks in one game that holding D for ninety frames pulls the camera focus well to the right
 * while the player's drawn x stays within 300 of the screen's centre, and that an enemy killed
 * outright leaves more than ten live particles around where it stood.
 */
using UnityEngine;
using Xunit;

public class CameraTests {

	[Fact]
	public void TheCameraFollowsThePlayerAndAKillLeavesParticles() {
		Host host = TestGame.NewGame();
		Ralvelia.RGame game = host.game;
		Ralvelia.Player p = game.player_manager.player[0];
		Assert.Equal(Ralvelia.GameState.GS_GAMEPLAY, game.game_state);
		Vector2 before = game.camera.focus;
		host.Run("keys 90 D");
		Assert.True(game.camera.focus.x > before.x + 50);
		// the player stays near the middle of the screen
		Assert.True(Mathf.Abs(game.PositionTransform(p.position).x - RGame_SCREEN_CENTER_X) < 300);

		Ralvelia.Enemy e = game.enemy_manager.enemy[0];
		// Particles are cleared before the kill, so every live particle counted afterwards comes
		// from this enemy.
		foreach (Ralvelia.ParticleManager pm in game.particle_manager) pm.DestroyAll();
		// Takes the first live enemy; enemy[0] stays the pick if none is alive.
		for (int i = 0; i < Ralvelia.EnemyManager.MAX_ENEMIES; i++)
			if (game.enemy_manager.enemy[i].alive) { e = game.enemy_manager.enemy[i]; break; }
		e.ApplyDamageBypass(100000, e.position, Vector2.right);
		host.Run("keys 2");
		Assert.False(e.alive && !e.dying);
		int near = 0;
		foreach (Ralvelia.ParticleManager pm in game.particle_manager)
			foreach (Ralvelia.ParticleStruct pt in pm.particle)
				if (pt.alive && (pt.position - e.position).magnitude < 100) near++;
		Assert.True(near > 10);
	}

	/// <summary>
	/// Half of the default Screen.width of 1280: the x at which a centred player is drawn.
	/// </summary>
	const float RGame_SCREEN_CENTER_X = 640;
}
