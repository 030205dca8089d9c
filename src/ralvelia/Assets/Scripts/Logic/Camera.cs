using UnityEngine;

namespace Ralvelia {

	public class Camera {
	}
}
