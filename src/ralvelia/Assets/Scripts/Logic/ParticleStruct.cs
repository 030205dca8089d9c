using UnityEngine;

namespace Ralvelia {

	public struct ParticleStruct {
	}
}
