/*
 * Positions the main camera over the game's 2D play area and adjusts its field of view and bloom.
 * Init must run first: it caches the cameras, sets a base field of view from the aspect ratio, and
 * applies the bloom level chosen in UnityLoadingScreen. UpdateCamera then places the camera back
 * along -z, looking straight at the mapped point, and divides the base field of view by the zoom.
 */
using UnityEngine;

public class UnityCamera : MonoBehaviour {

    public Camera overlay_camera;
    public Camera floor_camera;
    public Camera camera;
    public Vector3 cam_position;
    public Vector3 cam_focus;
    public Quaternion cam_rotation;

    public const float DEFAULT_RATIO = 16/9f;

    public BloomFlares bloom_script;

    public float default_fov;

    public float camera_dist_mod = 1;
    public float camera_menu_game = 0;



    public void Init (float ratio, Camera overlay, Camera floor) {

	camera = GetComponent<Camera>();
	// The fourth root of the ratio difference widens the view on narrower screens. Example: a 4:3
	// screen gives 60 × (1.333^0.25) ≈ 64.5 degrees.
	default_fov = 60 * Mathf.Sqrt(Mathf.Sqrt(DEFAULT_RATIO / ratio));
	camera.fov = default_fov;

	cam_position = camera.transform.position;
	cam_rotation = camera.transform.rotation;

	overlay_camera = overlay;
	floor_camera = floor;

	bloom_script = overlay_camera.GetComponent<BloomFlares>();

	// Level 0 turns off bloom and the floor camera's glow, level 1 keeps bloom but drops lens
	// flares, and level 2 leaves both on.
	switch (UnityLoadingScreen.bloom) {
	case 0:
		    bloom_script.enabled = false;
		    GlowEffect gl = floor_camera.GetComponent<GlowEffect>();
		    gl.enabled = false;
		    break;
	case 1:
		    bloom_script.lensflares = false;
		    break;
	case 2:
		    break;
	}

    }

    /// <summary>
    /// Uses the same mapping as UnityAudioLayer, so game point (640,360) gives a camera at
    /// (0,0,-600 × camera_dist_mod) looking along +z. A zoom of 2 halves the field of view on both
    /// the main and floor cameras.
    /// </summary>
    public void UpdateCamera(Vector2 position, float zoom) {


	float CAM_CENTER_X = 640;
	float CAM_CENTER_Y = -360;
	float CAM_CENTER_Z = -600;
	
    cam_position.x = position.x - CAM_CENTER_X;
      cam_position.y = -position.y - CAM_CENTER_Y;

	cam_focus.x = cam_position.x;
	cam_focus.y = cam_position.y;
	cam_focus.z = 0;

	cam_position.z = CAM_CENTER_Z * camera_dist_mod;

	Vector3 diff = cam_focus - cam_position;
	cam_rotation = Quaternion.LookRotation(diff);

	camera.transform.position = cam_position;
	camera.transform.rotation = cam_rotation;

	float fov = default_fov / zoom;
	
	camera.fov = fov;
	floor_camera.fov = fov;
    }

    private const float CAM_SMOOTHING_IN = 0.1f;
    private const float CAM_SMOOTHING_OUT = 1-CAM_SMOOTHING_IN;

    /// <summary>
    /// Example: overload1 going from 0 to 1 moves bloom intensity from 2.5 to 3.2 and the threshold
    /// from 0.225 to 0.025, and overload2 raises the flare intensity from 0.5 to 2.0.
    /// </summary>
    public void UpdateBloom(float overload1, float overload2) {


	bloom_script.bloomIntensity = 2.5f + 0.70f * overload1;
	bloom_script.bloomThreshhold = 0.225f - 0.20f * overload1 ;

	bloom_script.hollyStretchWidth = 0.1f + 0.6f * overload2;
	bloom_script.lensflareIntensity = 0.5f+ 1.5f * overload2;
    }
}
