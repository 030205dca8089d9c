/*
 * Sets up the scene and drives it every frame. StartGame finds the audio layer and the cameras and
 * initializes them, then builds the RGame, sets up each render layer between InitAtlasUVs and
 * InitDrawing, and calls InitDrawing. Update handles two audio hotkeys and then advances the game.
 * LateUpdate lets the game draw, then pushes every render layer's buffers to its mesh.
 */
using UnityEngine;
using Ralvelia;
using Camera = UnityEngine.Camera;

public class UnityManager : MonoBehaviour {
 
    public RGame game;
    private int num_render_layers;

    public GameObject[] render_layer;
    public UnityRenderLayer[] render_layer_script;
    public GameObject audio_layer;
    public UnityAudioLayer audio_layer_script;

    public GameObject main_camera;
    public UnityCamera camera_script;

    public Camera overlay_camera;

    public BoxCollider box;

    public bool mac  = false;

    public string resolution;
    public float ratio;
	
	void Awake() {
        StartGame();
    }
 
    void StartGame() {
    
    // The current screen aspect ratio, which UnityCamera uses to widen or narrow its default field
    // of view.
    ratio = ((float)Screen.width/Screen.height);
	    if (Application.platform == RuntimePlatform.OSXEditor ||
	    	Application.platform == RuntimePlatform.OSXDashboardPlayer || 
	    	Application.platform == RuntimePlatform.OSXPlayer ||
	    	Application.platform == RuntimePlatform.OSXWebPlayer)
	    	{
	    		
		mac = true;
	    }
	    else {
		mac = false;
	    }


	    box = GetComponent<BoxCollider>();

	    // The scene must contain objects named AudioLayer, Overlay Camera, Floor Camera and Main
	    // Camera, each with the component read here.
	    audio_layer = GameObject.Find("AudioLayer");
	    audio_layer_script = audio_layer.GetComponent<UnityAudioLayer>();
        audio_layer_script.InitAudio ();

	    overlay_camera = GameObject.Find("Overlay Camera").GetComponent<Camera>();
	    Camera floor_camera = GameObject.Find("Floor Camera").GetComponent<Camera>();
	    main_camera = GameObject.Find("Main Camera");
	    camera_script = main_camera.GetComponent<UnityCamera>();
	    camera_script.Init(ratio, overlay_camera, floor_camera);


	    game = new RGame(this);
	    game.Initialize();
        game.InitAtlasUVs();

        // render_layer_script must already have at least as many slots as render_layer, because
        // only its elements are assigned here. Each layer's index becomes its render queue, which
        // sets draw order.
        num_render_layers = render_layer.Length;
        for (int i = 0; i < num_render_layers; i++)
        {
            render_layer_script[i] = render_layer[i].GetComponent<UnityRenderLayer>();
            render_layer_script[i].InitRenderLayer(i);
        }

        game.InitDrawing();

	Debug.Log("Finished Loading Unity Manager");
    }
 
    void Update() {

	if (Input.GetKeyDown(KeyCode.Minus)) {
		// Flips effect volume between 1 and 0, so the minus key mutes and unmutes sound effects.
		audio_layer_script.volume_fx = 1 - audio_layer_script.volume_fx;
	}

	if (Input.GetKeyDown(KeyCode.Equals)) {
		// The equals key pauses the music or resumes it, which keeps the playback position.
		audio_layer_script.music_enabled = !audio_layer_script.music_enabled;
		if (!audio_layer_script.music_enabled) {
			audio_layer_script.PauseMusic();
		}
		else {
			audio_layer_script.UnPauseMusic();
		}

	}

        game.Update();

    }


    void LateUpdate() {

        game.Draw();

        for (int i = 0; i < num_render_layers - 1; i++) {
            // Each frame, every layer except the last gets bounds of a 10000-unit cube around the
            // camera. This keeps Unity from culling these meshes, whose vertices are rewritten
            // every frame.
            render_layer_script[i].mesh.bounds = new Bounds(camera_script.cam_position, Vector3.one * 10000);
        }

        for (int i = 0; i < num_render_layers; i++) {
            render_layer_script[i].DrawFinal();
        }
               
    }

    public void OnApplicationQuit() {
    }
}
