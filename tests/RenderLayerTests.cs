/*
 * Builds a bare layer and calls EndDrawing directly to check how its buffer is sized: the quad
 * count is rounded up from a floor of 256 in steps of 64, up to 39 steps. Vertices past the drawn
 * quads are zeroed.
 */
using UnityEngine;
using Xunit;

public class RenderLayerTests {

	static UnityRenderLayer NewLayer() {
		GameObject go = new GameObject("layer");
		UnityRenderLayer layer = go.AddComponent<UnityRenderLayer>();
		layer.material = new Material();
		layer.InitRenderLayer(2);
		return layer;
	}

	[Fact]
	public void EndDrawingPicksTheSmallestStepThatHoldsTheQuadsAndZeroesTheRest() {
		UnityRenderLayer layer = NewLayer();
		Assert.Equal(2, layer.renderer.material.renderQueue);

		for (int i = 0; i < 400 * 4; i++) layer.MXvertices[i] = new Vector3(5, 5, 0);
		layer.EndDrawing(300);
		// 300 quads: 256 + one step of 64
		Assert.Equal(320, layer.numTotalQuads);
		Assert.Equal(320 * 4, layer.b_vertices.Length);
		Assert.True(layer.meshReset);
		Assert.Equal(5, layer.b_vertices[299 * 4].x);
		Assert.Equal(0, layer.b_vertices[300 * 4].x);
		Assert.Equal(0, layer.b_vertices[319 * 4 + 3].y);

		layer.EndDrawing(100);
		Assert.Equal(256, layer.numTotalQuads);
		layer.EndDrawing(90);
		// The previous call already shrank the buffer to 256 quads; this one keeps that size, so
		// no reset follows.
		Assert.False(layer.meshReset);

		layer.EndDrawing(1000000);
		Assert.Equal(256 + 39 * 64, layer.numTotalQuads);
	}
}
