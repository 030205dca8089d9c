using UnityEngine;

namespace Ralvelia {

	public class ProjectileManager {
	}
}
