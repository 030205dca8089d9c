// Stand-ins for the renderer's camera image effects that UnityCamera switches and tunes; nothing is drawn.
using UnityEngine;

public class BloomFlares : MonoBehaviour {
	public bool lensflares = true;
	public float bloomIntensity;
	public float bloomThreshhold;
	public float hollyStretchWidth;
	public float lensflareIntensity;
}

public class GlowEffect : MonoBehaviour {
}
