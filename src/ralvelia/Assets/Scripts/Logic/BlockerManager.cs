using UnityEngine;

namespace Ralvelia {

	public class BlockerManager {
	}
}
