/*
 * Runs the title screen for sixty frames and checks both render layers: the top one holds the text
 * quads, the base one the quads for live things. Each layer hands its own vertex buffer to its
 * mesh, with the unused tail zeroed.
 */
using UnityEngine;
using Xunit;

public class DrawingTests {

	[Fact]
	public void EachFrameFillsTheLayersWithQuadsForWhatIsAliveAndForTheText() {
		Host host = TestGame.Start();
		host.Run("keys 60");
		UnityRenderLayer top = host.game.url_top;
		UnityRenderLayer bas = host.game.url_base;
		int text_quads = top.quadIndex;
		int live_quads = bas.quadIndex;
		Assert.True(text_quads > 0);
		Assert.True(live_quads > 0);
		// the quads reach the mesh, the rest of it is zeroed
		Assert.Same(bas.b_vertices, bas.mesh.vertices);
		Assert.NotEqual(0, bas.mesh.vertices[0].x);
		// The first vertex past the last quad in use sits at live_quads * 4.
		Assert.Equal(0, bas.mesh.vertices[live_quads * 4].x);

		host.game.ui_manager[1].DestroyAll();
		host.game.enemy_manager.DestroyAll();
		host.game.projectile_manager.DestroyAll();
		foreach (Ralvelia.ParticleManager pm in host.game.particle_manager) pm.DestroyAll();
		host.Run("keys 1");
		// One frame after the managers are emptied, the base layer already draws fewer quads.
		Assert.True(bas.quadIndex < live_quads);
		// the text fades out first
		host.Run("keys 60");
		Assert.True(top.quadIndex < text_quads);
	}
}
