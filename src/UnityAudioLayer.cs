/*
 * Plays the game's sound effects and one looping music track through Unity audio. Each effect has
 * a base gain in a table that InitVolumeLevels fills and scales by a global modifier. Each play
 * call multiplies that gain by any caller volume and by volume_fx. Effect positions given in game
 * coordinates are mapped into world space by flipping y and offsetting, the same mapping
 * UpdateCamera uses for camera_pos. InitAudio must run before any music method, because it creates
 * the music AudioSource and low-pass filter that those methods use.
 */
using UnityEngine;

public class UnityAudioLayer : MonoBehaviour {

    /// <summary>
    /// Both are added to this object by InitMusic. Every music method except PauseMusic and
    /// UnPauseMusic uses them without a null check, so InitAudio has to run first.
    /// </summary>
    private AudioSource music_source;
    private AudioLowPassFilter music_filter;

    public AudioClip[] sound_effects = new AudioClip[45];
    /// <summary>
    /// Base gain per effect, indexed the same way as sound_effects.
    /// </summary>
    private float[] sound_effects_volume = new float[45];
    /// <summary>
    /// These map game coordinates to world coordinates: x - 640 and 360 - y, so game point
    /// (640,360) becomes world (0,0).
    /// </summary>
    private float x_offset = -640;
    private float y_offset = 360;
    /// <summary>
    /// UpdateCamera subtracts these, which gives the same mapping as x_offset and y_offset:
    /// (640,360) maps to (0,0).
    /// </summary>
    private float CAM_CENTER_X = 640;
    private float CAM_CENTER_Y = -360;
    

    /// <summary>
    /// InitMusic sets this to -1, and it stays there until PlayMusic picks a track.
    /// PlayCurrentTrack and AdjustMusicVolume use it as an index into the 8-entry music arrays.
    /// </summary>
    public int current_track = 0;
    /// <summary>
    /// Current low-pass level. AdjustMusicFilter moves it toward a target in small steps instead of
    /// jumping.
    /// </summary>
    public float current_filter = 0;
    public float current_filter2 = 0;
    /// <summary>
    /// Multiplies every effect volume. UnityManager flips it between 1 and 0 on the minus key,
    /// which mutes effects.
    /// </summary>
    public float volume_fx = 1;
    public bool music_enabled = true;
    public Vector3 camera_pos = new Vector3(0,0,0);

    public AudioClip[] music_clips = new AudioClip[8];
    private float[] music_clips_volume = new float[8];

    private float SOUND_VOLUME_MODIFIER = 0.9f;
    private float MUSIC_VOLUME_MODIFIER = 0.8f;

    /// <summary>
    /// Volume factor for the music after a seek. Seeking sets it to 0.45, and each CustomPitch call
    /// raises it by 0.05 up to 1.
    /// </summary>
    public float ff_soften = 1;

    /// <summary>
    /// The music source must exist before anything tries to play, so music is set up first and the
    /// effect gain table second.
    /// </summary>
    public void InitAudio ()
    {
	// Fake constructor;
	InitMusic();
	InitVolumeLevels();

    }

    public void UpdateCamera(Vector2 v)
    {
		// Example: v = (640,360) gives camera_pos (0, -360 + 360) = (0,0).
		camera_pos.x = v.x - CAM_CENTER_X;
		camera_pos.y = -v.y - CAM_CENTER_Y;
    }

    /// <summary>
    /// Every entry is assigned and then scaled by 0.9. For example, beep becomes 0.55 × 0.9 =
    /// 0.495, and entries 25 and 28 become 0.8 × 0.9 = 0.72.
    /// </summary>
    public void InitVolumeLevels()
    {
		sound_effects_volume[0] = 0.55f; //beep
		sound_effects_volume[1] = 0.60f; //blip
		sound_effects_volume[2] = 0.65f; //shields
		sound_effects_volume[3] = 0.55f; //select squad
		sound_effects_volume[4] = 0.50f; //deselect squad
		sound_effects_volume[5] = 0.70f; //snd_shot
		
		sound_effects_volume[6] = 0.70f; //ouch
		sound_effects_volume[7] = 0.60f; //die
		sound_effects_volume[8] = 0.65f; //mouth
		sound_effects_volume[9] = 0.65f; //laser
		sound_effects_volume[10] = 0.50f; //track
		
		sound_effects_volume[11] = 0.50f; //cash
		sound_effects_volume[12] = 0.25f; //notposs
		sound_effects_volume[13] = 0.50f; //totem
		sound_effects_volume[14] = 0.55f; //fire
		sound_effects_volume[15] = 0.22f; //shotgun
		
		sound_effects_volume[16] = 0.55f; //bang
		sound_effects_volume[17] = 0.45f; //incoming missile
		sound_effects_volume[18] = 0.45f; //outtahere
		sound_effects_volume[19] = 0.45f; //squadslost
		sound_effects_volume[20] = 0.45f; //missionfailed
		
		sound_effects_volume[21] = 0.45f; //missioncomplete
		sound_effects_volume[22] = 0.60f; //minigun
		sound_effects_volume[23] = 0.50f; //plasma cannon
		
		sound_effects_volume[24] = 0.50f; //c4
		sound_effects_volume[25] = MUSIC_VOLUME_MODIFIER; //inworld
		
		sound_effects_volume[26] = 0.75f; //sudden stop
		sound_effects_volume[27] = 0.65f; //respawn
		sound_effects_volume[28] = MUSIC_VOLUME_MODIFIER; //menu
		
		sound_effects_volume[29] = 0.50f; //nosquadhit
		sound_effects_volume[30] = 0.65f; //pwrdown

		sound_effects_volume[31] = 0.65f; //outtahere //yoho
		sound_effects_volume[32] = 0.65f; //vulture

		sound_effects_volume[33] = 0.18f; //turn on
		sound_effects_volume[34] = 0.18f; //turn off

		sound_effects_volume[35] = 0.19f; //arc gun
		
		sound_effects_volume[36] = 0.19f; //overload activate
		sound_effects_volume[37] = 0.55f; //retreat

		sound_effects_volume[38] = 0.50f; //incoming transmission
		sound_effects_volume[39] = 0.55f; //missed shot
		sound_effects_volume[40] = 0.60f; //successfully intercepted
		sound_effects_volume[41] = 0.65f; //mission start
		sound_effects_volume[42] = 0.50f; //low health warning
		sound_effects_volume[43] = 0.50f; //jump gate
		sound_effects_volume[44] = 0.20f; //flak

		int i;
		// Every entry is reassigned above before it is scaled, so calling this again does not
		// compound the 0.9 factor.
		for (i = 0; i < 45; i++) {
				sound_effects_volume[i] *= SOUND_VOLUME_MODIFIER;
		}

    }


    /// <summary>
    /// The table is rebuilt first so that repeated calls do not shrink it further. Entries 17 to 21
    /// keep full gain and all others get a tenth. For example, entry 16 becomes 0.495 × 0.1 =
    /// 0.0495.
    /// </summary>
    public void InitVolumeLevelsDemo()
    {
		 InitVolumeLevels(); // reset the volume levels
		 int i;
		 for (i = 0; i < 45; i++) {
				 // mute all but alarms
				 if (i < 17 || i > 21) {
					 sound_effects_volume[i] *= 0.1f;
				 }
		 }
   }


    /// <summary>
    /// Effect indices of 45 and above are ignored. The final gain is table × volume_fx, so
    /// volume_fx 0 makes the cue silent.
    /// </summary>
    public void PlayCuePos(int effect, Vector2 pos)
    {
		Vector3 position = new Vector3(pos.x + x_offset, -pos.y + y_offset, 0);
		if (effect < 45)
		    AudioSource.PlayClipAtPoint(sound_effects[effect], position, sound_effects_volume[effect] * volume_fx);
    }

    /// <summary>
    /// Plays the cue at camera_pos, as last set by UpdateCamera, rather than at a game position.
    /// </summary>
    public void PlayCue(int effect)
    {
		if (effect < 45)
		    AudioSource.PlayClipAtPoint(sound_effects[effect], camera_pos, sound_effects_volume[effect] * volume_fx);
    }


    /// <summary>
    /// Adds a caller factor to the gain. Passing 0.5 halves the cue relative to PlayCuePos.
    /// </summary>
    public void PlayCueVolume(int effect, Vector2 pos, float volume)
    {
		Vector3 position = new Vector3(pos.x + x_offset, -pos.y + y_offset, 0);
		if (effect < 45)
		    AudioSource.PlayClipAtPoint(sound_effects[effect], position, sound_effects_volume[effect] * volume * volume_fx);
    }

    /// <summary>
    /// PlayClipAtPoint offers no pitch control, so this builds a temporary object with its own
    /// AudioSource. The pitch argument is an offset from 1, so 0.2 plays at 1.2. The object is
    /// destroyed after the clip's length in seconds.
    /// </summary>
    public void PlayCuePitchedVolume(int effect, float pitch, float volume)
    {
		GameObject soundEffects = new GameObject("Pitched Sound effect");
		soundEffects.transform.position = camera_pos;
		AudioSource src = (AudioSource)soundEffects.AddComponent("AudioSource");
		src.clip = sound_effects[effect];
		src.volume = sound_effects_volume[effect] * volume * volume_fx;
		src.loop = false;
		src.pitch = 1.0f + pitch;
		src.Play();
		Destroy(soundEffects, sound_effects[effect].length);
    }



    /// <summary>
    /// Creates the music source and filter and scales the track gains. Example: track 0 gets 0.30 ×
    /// 0.8 = 0.24.
    /// </summary>
    public void InitMusic() {


	music_source = (AudioSource)gameObject.AddComponent("AudioSource");
	music_filter = (AudioLowPassFilter)gameObject.AddComponent("AudioLowPassFilter");
	current_track = -1;
	


	music_clips_volume[0] = 0.30f;
	music_clips_volume[1] = 0.27f;
	music_clips_volume[2] = 0.30f;
	
	music_clips_volume[3] = 0.34f;
	music_clips_volume[4] = 0.34f;
	music_clips_volume[5] = 0.34f;
	music_clips_volume[6] = 0.38f;
	music_clips_volume[7] = 0.37f;

	for (int i = 0; i < 8; i++) {
	    music_clips_volume[i] *= MUSIC_VOLUME_MODIFIER;
	}
    }

    /// <summary>
    /// Restarts the current track from the beginning, looping at top priority. When music is
    /// disabled, it only loads the clip so that a later UnPauseMusic call starts that track.
    /// </summary>
    public void PlayCurrentTrack() {

	if (music_enabled) {


	   if (music_source.isPlaying) { 
		music_source.Stop();
	    }
	    music_source.clip = music_clips[current_track];
	    music_source.volume = music_clips_volume[current_track];
	    music_source.loop = true;
	    music_source.priority = 1;
	    music_source.Play();
		// Passing current_filter leaves the level unchanged, because Min(x + 0.05, x) = x. The
		// call only reapplies pitch, cutoff and resonance to the restarted source.
		AdjustMusicFilter(current_filter);
	}
	else {
		if (music_source.isPlaying) {
	    	music_source.Stop();
		}
		music_source.clip = music_clips[current_track];
	}


    }

    public void StopMusic() {
		if (music_source.isPlaying) {
		  music_source.Stop();
		}
    }


    /// <summary>
    /// The result is relative to the track's base gain. A factor of 0.45 on track 0 gives 0.24 ×
    /// 0.45 = 0.108.
    /// </summary>
    public void AdjustMusicVolume(float volume) {
	music_source.volume = music_clips_volume[current_track]* volume;
    }

    /// <summary>
    /// Moves current_filter toward the target by at most 0.025 per call when falling, with a floor
    /// of 0, and by at most 0.05 per call when rising. Repeated calls therefore ramp the effect.
    /// </summary>
    public void AdjustMusicFilter(float filter) {
	
		if (filter < current_filter) {
		    current_filter = Mathf.Max(current_filter - 0.025f, filter);
		    current_filter = Mathf.Max(0, current_filter);
		}
		else {
		    current_filter = Mathf.Min(current_filter + 0.05f, filter);
		}

		// Example: a level of 0.5 gives pitch 0.75, a cutoff of 22000 - 12000 = 10000, and
		// resonance Q 2.
		music_source.pitch = 1 - current_filter * 0.5f;
		
		music_filter.cutoffFrequency = 22000 - current_filter * 24000;
		music_filter.lowpassResonaceQ = 1 + current_filter * 2;

    }

    public void PauseMusic() {
	if (music_source != null) {
	    music_source.Pause();
	}
    }

    public void UnPauseMusic() {
		if (music_source != null) {
	
	    if (!music_source.isPlaying)  {
		music_source.Play();
	    }
		}
    }

    /// <summary>
    /// Seeks forward and drops the music to 45% of the track gain. CustomPitch then brings it back
    /// in 0.05 steps, taking 11 calls to return to full.
    /// </summary>
    public void FastForwardMusic(float amount) {
	float ff = music_source.time;

	music_source.time = ff + amount;

	ff_soften = 0.45f;
	AdjustMusicVolume(ff_soften);

    }

     public void RewindMusic(float amount) {
	float ff = music_source.time;

	music_source.time = ff - amount;

	ff_soften = 0.45f;
	AdjustMusicVolume(ff_soften);


    }

    /// <summary>
    /// The input is remapped so that 2 gives cutoff 22000 with Q 1, 1 gives 0.5 → 0.75 for cutoff
    /// 6250 with Q 2.5, and 0 gives cutoff 1000 with Q 3.
    /// </summary>
    public void CustomFilter(float filter) {
		filter = (2-filter) * 0.5f;
		filter = 1 - (1-filter) * (1-filter);
		music_filter.cutoffFrequency = 22000 - filter * 21000;
		music_filter.lowpassResonaceQ = 1 + filter * 2;
    }

    /// <summary>
    /// Maps an input of 0..1 to a pitch of 0.5..1.0 and recovers part of any post-seek volume drop.
    /// </summary>
    public void CustomPitch(float pitch) {
	pitch = 0.5f + pitch * 0.5f;

	music_source.pitch = pitch;

	// this is a bit hacky - should preferably rely on the above.
	ff_soften = Mathf.Min(ff_soften + 0.05f, 1);
	    AdjustMusicVolume(ff_soften);
    }

    /// <summary>
    /// Asking for the track that is already current does nothing, so it keeps playing without
    /// restarting.
    /// </summary>
    public void PlayMusic(int track) {

	if (track != current_track) {
	    current_track = track;

	    PlayCurrentTrack();
	}
    }
}
