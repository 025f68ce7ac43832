/*
 * Plays one looping track at a time and crossfades between tracks. doMusic turns a request name
 * into an index and only queues it. Update runs a state machine through nothing, starting, playing
 * and ending that fades the current track out before starting the queued one. init must run first:
 * it creates the sources on a new object, loads the clips and publishes this instance in
 * musicObject.
 */
using UnityEngine;

public class music : MonoBehaviour {
	public static music musicObject;
	
	/// <summary>
	/// Fade level 0..1; audible volume is vol squared, e.g. 0.5 gives 0.25.
	/// </summary>
	private float vol = 0.0f;
	private string state = "nothing"; //starting, playing, ending
	
	/// <summary>
	/// Queued track index, -1 for none.
	/// </summary>
	private int nextTrack = -1;
	/// <summary>
	/// Track whose volume Update drives, -1 when silent.
	/// </summary>
	private int actualTrack = -1;
	
	private GameObject musicKeeper;
	
	/// <summary>
	/// Slots are null until init fills them, so loadTracks and Update depend on init.
	/// </summary>
	private AudioSource[] tracks = new AudioSource[14];
	
	private void loadTracks() {
		// Array order here is the index order doMusic maps to.
		tracks[0].clip = (AudioClip)Resources.Load("music/beginning", typeof(AudioClip));
		tracks[0].loop = true;
		
		tracks[1].clip = (AudioClip)Resources.Load("music/concentration", typeof(AudioClip));
		tracks[1].loop = true;

		tracks[2].clip = (AudioClip)Resources.Load("music/credits", typeof(AudioClip));
		tracks[2].loop = true;

		tracks[3].clip = (AudioClip)Resources.Load("music/dangerous", typeof(AudioClip));
		tracks[3].loop = true;

		tracks[4].clip = (AudioClip)Resources.Load("music/fast", typeof(AudioClip));
		tracks[4].loop = true;

		tracks[5].clip = (AudioClip)Resources.Load("music/hard_decision", typeof(AudioClip));
		tracks[5].loop = true;

		tracks[6].clip = (AudioClip)Resources.Load("music/heaviness", typeof(AudioClip));
		tracks[6].loop = true;

		tracks[7].clip = (AudioClip)Resources.Load("music/high", typeof(AudioClip));
		tracks[7].loop = true;

		tracks[8].clip = (AudioClip)Resources.Load("music/key_theme", typeof(AudioClip));
		tracks[8].loop = true;

		tracks[9].clip = (AudioClip)Resources.Load("music/lightness", typeof(AudioClip));
		tracks[9].loop = true;

		tracks[10].clip = (AudioClip)Resources.Load("music/main_theme", typeof(AudioClip));
		tracks[10].loop = true;

		tracks[11].clip = (AudioClip)Resources.Load("music/sad", typeof(AudioClip));
		tracks[11].loop = true;

		tracks[12].clip = (AudioClip)Resources.Load("music/tensious", typeof(AudioClip));
		tracks[12].loop = true;

		tracks[13].clip = (AudioClip)Resources.Load("music/uncertainity", typeof(AudioClip));
		tracks[13].loop = true;
	}
	
	public void init() {
		musicKeeper = new GameObject();
		for (int i = 0; i < tracks.Length; i++) {
			// Every source sits on one object at the camera position and starts muted.
			tracks[i] = (AudioSource)musicKeeper.AddComponent("AudioSource");
			tracks[i].volume = 0.0f;
		}
		
		musicKeeper.transform.position = Camera.main.transform.position;
		
		loadTracks();
		
		musicObject = this;
	}
	
	/*
		beginning, concentration, credits, dangerous,
		fast, hard_decision, heaviness, high,
		key_theme, lightness, main_theme, sad,
		tensious, uncertainity
	*/
	public void doMusic(string whichOne) {
		// Requests made while music is off are dropped, not queued.
		if (sound.musicOn == false) {
			return;
		}
		
		// Names with no case, such as "9" or "12", leave n at -1 and fade the music out.
		int n = -1;
		
		if (whichOne == "credits") {
			n = 2;
		}
		
		if (whichOne == "main") {
			n = 8;
		}
		
		if (whichOne == "0") {
			n = 0;
		}
		
		if (whichOne == "1") {
			n = 9;
		}
		
		if (whichOne == "2") {
			n = 7;
		}
		
		if (whichOne == "3") {
			n = 1;
		}
		
		if (whichOne == "4") {
			n = 12;
		}
		
		if (whichOne == "5") {
			n = 6;
		}
		
		if (whichOne == "6") {
			n = 4;
		}
		
		if (whichOne == "7") {
			n = 11;
		}
		
		if (whichOne == "8") {
			n = 3;
		}
		
		if (whichOne == "10") {
			n = 13;
		}
		
		if (whichOne == "11") {
			n = 5;
		}
		
		if (whichOne == "13") {
			n = 10;
		}
		
		if (n == -1) {
			stopMusic();
			return;
		}
		
		// Update performs the switch; requesting the track already playing fades it out and back
		// in.
		nextTrack = n;
	}
	
	public void stopMusic() {
		state = "ending";
		nextTrack = -1;
	}
	
	void Update() {
		// vol crosses its full 0..1 range in about a third of a second.
		float dv = 3.0f*Time.deltaTime;
		
		// An audible track fades out; once silent, Update does nothing.
		if (sound.musicOn == false) {
			if (vol > 0.0f) {
				state = "ending";
			}
			else {
				return;
			}
		}
		
		// States fall through in one frame, so a track started here gets its first fade step
		// below.
		if (state == "nothing") {
			if (nextTrack == -1) {
				return;
			}
			
			state = "starting";
			actualTrack = nextTrack;
			tracks[actualTrack].Play();
			nextTrack = -1;
		}
		
		if (state == "playing") {
			if (nextTrack == -1) {
				return;
			}
			
			state = "ending";
		}
		
		if (state == "starting") {
			// A request arriving during fade-in turns it into a fade-out from the current level.
			if (nextTrack != -1) {
				state = "ending";
			}
			
			if (vol < 1.0f) {
				vol = Mathf.Clamp(vol + dv, 0.0f, 1.0f);
			}
			else {
				state = "playing";
			}
		}
		
		if (state == "ending") {
			if (vol > 0.0f) {
				vol = Mathf.Clamp(vol - dv, 0.0f, 1.0f);
			}
			else {
				// The next Update starts any queued track from the nothing state.
				if (actualTrack > -1) {
					tracks[actualTrack].Stop();
				}
				actualTrack = -1;
				state = "nothing";
			}
		}
		
		if (actualTrack != -1) {
			tracks[actualTrack].volume = vol*vol;
		}
	}
}
