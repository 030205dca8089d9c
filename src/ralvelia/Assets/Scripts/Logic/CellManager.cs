using UnityEngine;

namespace Ralvelia {

	public class CellManager {
	}
}
