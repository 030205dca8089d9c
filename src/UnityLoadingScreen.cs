/*
 * Runs a small launcher window. In it the player picks either a listed screen resolution or one of
 * eight fixed 16:9 custom sizes, windowed or fullscreen, and one of three bloom levels. Awake
 * restores earlier choices from PreviewLabs.PlayerPrefs, picks a default resolution when the saved
 * one is invalid, and caps the custom sizes to what the largest listed resolution allows. START
 * GAME applies the resolution, and Update then loads level 1 about 0.25 seconds later. The choices
 * live in static fields so that later scenes can read them, as UnityCamera does with bloom.
 */
using UnityEngine;

// This class functions as a mini GUI that will determine the quality and resolution settings

public class UnityLoadingScreen : MonoBehaviour {
	// So that we are not displaying ridiculous resolutions on some external displays
	const int LAUNCHER_W = 384;
	const int LAUNCHER_H = 384;

	// GUI Properties
	const int GUI_GAP = 8;
	const int GUI_BUTTON_HEIGHT = 25;
	const int GUI_BUTTON_WIDTH = 50;
	/// <summary>
	/// Computed positions: middle 167, left 71, right 263.
	/// </summary>
	const int GUI_MIDDLE_BUTTON = LAUNCHER_W/2 - GUI_BUTTON_WIDTH/2;
	const int GUI_LEFT_BUTTON = LAUNCHER_W/4 - GUI_BUTTON_WIDTH/2;
	const int GUI_RIGHT_BUTTON = LAUNCHER_W - (LAUNCHER_W/4 + GUI_BUTTON_WIDTH/2);
	
	public GUISkin gui_skin;
	public Texture2D bg_texture;
	private float timer;
	private bool start = false;

	public static int res_w = 800;
	public static int res_h = 480;

	public static bool fullscreen =  false;
	public static int res_index = -1;
	public static int bloom = 2;
    
	public static bool custom = false;
	public static int custom_index = 4;
	public static int CUSTOM_MAX = 0;

	/// <summary>
	/// custom_w and custom_h are parallel arrays, and entry i is the size custom_w[i] x
	/// custom_h[i].
	/// </summary>
	public static int[] custom_w = {600, 750, 900, 1050, 1200, 1350, 1500, 1800};
	public static int[] custom_h = {360, 450, 540, 630, 720, 810, 900, 1080};

	void Awake () {
		QualitySettings.vSyncCount = 1;
		Screen.SetResolution(LAUNCHER_W, LAUNCHER_H, false);


		res_index = PreviewLabs.PlayerPrefs.GetInt("LAUNCHER_RESOLUTION", res_index);
		fullscreen = PreviewLabs.PlayerPrefs.GetBool("LAUNCHER_FULLSCREEN", fullscreen);
		custom = PreviewLabs.PlayerPrefs.GetBool("LAUNCHER_CUSTOM", custom);
		custom_index = PreviewLabs.PlayerPrefs.GetInt("LAUNCHER_CUSTOM_INDEX", custom_index);
		bloom = PreviewLabs.PlayerPrefs.GetInt("LAUNCHER_BLOOM", bloom);
		
		// This runs only when the saved index is missing or out of range for this display's list.
		if (res_index < 0 || res_index >= Screen.resolutions.Length) {
	    
		int best16_9_index = -1;	
		int best_index = 0;	    
		float bestaspect = 1.0f;
		for (int i = 0; i < Screen.resolutions.Length; i++) {
				// 1280x720 is preferred when listed. If it appears more than once, the last match
				// wins.
				if ( Screen.resolutions[i].width == 1280 &&
					 Screen.resolutions[i].height == 720) {
					best16_9_index = i;
				}
				else {			
					float new_aspect = (float)Screen.resolutions[i].width / Screen.resolutions[i].height;
					
					// Otherwise the widest aspect ratio between 1.0 and 1.8 wins. For example,
					// 1920x1080 (1.78) beats 1680x1050 (1.6), and 2560x1080 (2.37) is excluded. If
					// nothing qualifies, the choice stays at index 0.
					if (new_aspect < 1.8f && new_aspect > bestaspect) {
						bestaspect = new_aspect;
						best_index = i;
					}
				}


		 }	

		if (best16_9_index > -1) {
			res_index = best16_9_index;	
		}
		else {
			res_index = best_index;
		}
	    }

			
		// so that we just need to change these values to reflect the global cap of resolution

		int max_width = Screen.resolutions[Screen.resolutions.Length - 1].width;
		int max_height = Screen.resolutions[Screen.resolutions.Length - 1].height;

		// The loop starts at 1, so index 0 (600x360) is always allowed. Example: if the last
		// resolution is 1600x900, 1500x900 fits and 1800x1080 does not, so CUSTOM_MAX becomes 6.
		for (int i = 1; i < custom_w.Length; i++) {
			if (custom_w[i] <= max_width && custom_h[i] <= max_height) {
					CUSTOM_MAX = i; // will always update it to be the most extreme
				}
			}


		if (custom_index > CUSTOM_MAX) {
					custom_index = CUSTOM_MAX; // just in case
			}
		    

	}

	void Update () {
		if (start) {
			timer -= Time.deltaTime;
			
			// The delay lets the STARTING GAME box show for a moment after SetResolution before
			// the next scene loads.
			if (timer <= 0) {
				Application.LoadLevel(1);
			}
		}
	}
	
	void OnGUI () {
		
		GUI.skin = gui_skin;
		
		if (start) {
			// The message is centered using res_w and res_h, which START GAME set to the new
			// resolution.
			GUI.Box( new Rect(res_w/2 - 100, res_h/2 - GUI_BUTTON_HEIGHT/2, 200, GUI_BUTTON_HEIGHT), "STARTING GAME...");
		} else {
			
			GUI.DrawTexture(new Rect(0, 0, LAUNCHER_W, LAUNCHER_H), bg_texture);
			
			int y = 72;


			// Draw the GUI
			GUI.Box( new Rect(24, y, 336, 146), string.Empty); // the gray-green box container

			y += GUI_GAP;


			// GUI.Toggle returns its new state, so each pair behaves like radio buttons. Choosing
			// CUSTOM also forces windowed mode, since fullscreen is not offered for custom sizes.
			if (GUI.Toggle( new Rect(74, y, 116, GUI_BUTTON_HEIGHT), custom, "CUSTOM " )) {
				 custom = true;
				 fullscreen = false;
			}

			if (GUI.Toggle( new Rect(194, y, 116, GUI_BUTTON_HEIGHT), !custom, "STANDARD " )) {
				 custom = false;
			}




			y += GUI_BUTTON_HEIGHT + GUI_GAP;


			if (custom) {

				GUI.Box( new Rect(142, y, 100, GUI_BUTTON_HEIGHT), custom_w[custom_index].ToString() + "x" + custom_h[custom_index].ToString() + " ");
				
				if (GUI.Button(new Rect(252, y, 100, GUI_BUTTON_HEIGHT), ">>" )) {
					// Both arrows wrap over 0..CUSTOM_MAX. Adding CUSTOM_MAX steps back by one:
					// with a maximum of 6, index 0 becomes 6.
					custom_index = (custom_index + 1) % (CUSTOM_MAX + 1);
				}
				
				if (GUI.Button( new Rect(32, y, 100, GUI_BUTTON_HEIGHT), "<<" )) {
					custom_index = (custom_index + CUSTOM_MAX) % (CUSTOM_MAX + 1);
				}


			}
			else {
				GUI.Box( new Rect(142, y, 100, GUI_BUTTON_HEIGHT), Screen.resolutions[res_index].width.ToString() + "x" + Screen.resolutions[res_index].height.ToString() );
				
				if (GUI.Button(new Rect(252, y, 100, GUI_BUTTON_HEIGHT), ">>" )) {
					// Steps forward and keeps going while the size matches the previous entry, so
					// a size listed more than once is passed in one press. The index > 0 test
					// stops the loop at a wrap to 0.
					res_index = (res_index + 1) % Screen.resolutions.Length;

					while (res_index > 0 && 
				   		Screen.resolutions[res_index].height == Screen.resolutions[res_index-1].height
				   		&& Screen.resolutions[res_index].width == Screen.resolutions[res_index-1].width) {
					
						res_index = (res_index + 1) % Screen.resolutions.Length;
					
					}
				
				}
				
				if (GUI.Button( new Rect(32, y, 100, GUI_BUTTON_HEIGHT), "<<" )) {
					// Steps back, wrapping from 0 to the last entry, and keeps going while the
					// size matches the next entry. The upper bound stops the loop at the last
					// index.
					res_index = (res_index + (Screen.resolutions.Length - 1)) % Screen.resolutions.Length;
					
					// Continue decrementing until you reach the first resolution in the group (we can assume that is is ascending)
				
					while (res_index < Screen.resolutions.Length - 1 && 
				   		Screen.resolutions[res_index].height == Screen.resolutions[res_index+1].height
				   		&& Screen.resolutions[res_index].width == Screen.resolutions[res_index+1].width) {
					
						res_index = (res_index + (Screen.resolutions.Length - 1)) % Screen.resolutions.Length;						
					
					}
					
				}
			}

			y += GUI_BUTTON_HEIGHT + GUI_GAP;
	
			
            if ( GUI.Toggle( new Rect(74, y, 116, GUI_BUTTON_HEIGHT), !fullscreen, "WINDOWED " ) ) {
            	fullscreen = false;   
            }			
			
			if (custom) {
				GUI.Box( new Rect(194, y, 116, GUI_BUTTON_HEIGHT), "NOT IN CUSTOM ");
			}
			else {
				if ( GUI.Toggle( new Rect(194, y, 116, GUI_BUTTON_HEIGHT), fullscreen, "FULL SCREEN " ) ) {
            		fullscreen = true;
				}
			}
			
			y += GUI_BUTTON_HEIGHT + GUI_GAP + GUI_GAP;	

			// The three bloom toggles behave as radio buttons over the values 0, 1 and 2 that
			// UnityCamera.Init reads.
			if ( GUI.Toggle( new Rect(32, y, 50, GUI_BUTTON_HEIGHT), bloom == 0, "OFF " ) ) {
            	bloom = 0;       
            }
            if ( GUI.Toggle( new Rect(92, y, 125, GUI_BUTTON_HEIGHT), bloom == 1, "BLOOM ONLY  " ) ) {
            	bloom = 1;       
            }

            if ( GUI.Toggle( new Rect(227, y, 125, GUI_BUTTON_HEIGHT), bloom == 2, "BLOOM+FLARES " ) ) {
            	bloom = 2;       
            }
			
			y += GUI_BUTTON_HEIGHT + GUI_GAP + GUI_GAP / 2;

			// The resolution is taken from the custom table or from the display list, depending on
			// the mode. Starting the timer then hands control to Update.
			if ( GUI.Button( new Rect(32, y, 320, GUI_BUTTON_HEIGHT), "START GAME   " ) ) {
            	if (custom) {
					res_w = custom_w[custom_index];
					res_h = custom_h[custom_index];
				}
				else {
					res_w = Screen.resolutions[res_index].width;
					res_h = Screen.resolutions[res_index].height;
					
				}	

				      	Screen.SetResolution(res_w, res_h, fullscreen);
			
		                timer = 0.25f;
		                start = true;			
					
			}
		    
		}
		
	}
	
}
