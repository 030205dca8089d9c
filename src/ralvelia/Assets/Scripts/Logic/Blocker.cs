using UnityEngine;

namespace Ralvelia {

	public class Blocker {
	}
}
