using UnityEngine;

namespace Ralvelia {

	public class EnemyManager {
	}
}
