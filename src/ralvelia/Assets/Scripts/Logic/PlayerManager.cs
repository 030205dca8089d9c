using UnityEngine;

namespace Ralvelia {

	public class PlayerManager {
	}
}
