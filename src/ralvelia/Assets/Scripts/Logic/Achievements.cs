using UnityEngine;

namespace Ralvelia {

	public class Achievements {
	}
}
