/*
 * The game's sounds: the button click, the menu music, the city ambience and the one-shot effects
 * (reload, the radio's "roger that", the crowd's scream, the game-over and mission-completed
 * jingles). Its AudioSources and clips are set by the scene. It sits on a root object tagged
 * "SoundManager" and is kept across scene loads, because the menus switch the sounds just before
 * they load a level and the level's buttons just before they load the menu; a SoundManager in a
 * later scene that finds one already kept removes itself, so the tag always finds the kept one.
 * The menu music follows the "Music" setting when it first starts and whenever a scene loads
 * while the city ambience is off.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioSource sound;		// click sounds and the one-shot effects (clickCheck mutes it)
	public AudioSource music;		// menu music, looped
	public AudioSource citymusic;	// city ambience of a level, looped

	public AudioClip buttonClip;
	public AudioClip reloadClip;
	public AudioClip rogerthatClip;
	public AudioClip screamingClip;
	public AudioClip gameOverClip;
	public AudioClip gameCompletedClip;

	bool cityMusicOn = false;
	bool duplicate = false;

	void Awake () {
		GameObject[] others = GameObject.FindGameObjectsWithTag ("SoundManager");
		for (int i = 0; i < others.Length; i++) {
			if (others[i] != gameObject && others[i].activeInHierarchy && others[i].GetComponent<SoundManager> () != null) {
				duplicate = true;
				gameObject.SetActive (false);
				Destroy (gameObject);
				return;
			}
		}
		DontDestroyOnLoad (gameObject);
	}

	void Start () {
		if (duplicate) {
			return;
		}
		if (music != null) {
			music.loop = true;
		}
		if (citymusic != null) {
			citymusic.loop = true;
		}
		if (SettingMenu.music) {
			BgMusic ();
		}
	}

	void OnLevelWasLoaded (int level) {
		if (duplicate) {
			return;
		}
		if (!cityMusicOn && SettingMenu.music) {
			BgMusic ();
		}
	}

	// Click sound, only while the "Sound" setting is on.
	public void PlayBtnSound () {
		if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
			PlayClip (sound, buttonClip);
		}
	}

	// Menu music on or off by the "Music" setting.
	public void BgMusic () {
		if (PlayerPrefs.GetInt ("Music", 1) == 1) {
			MusicOn ();
		} else {
			Musicbtnoff ();
		}
	}

	// Menu music on or off by the settings menu's music switch.
	public void ApplyMusicSetting () {
		if (SettingMenu.music) {
			MusicOn ();
		} else {
			Musicbtnoff ();
		}
	}

	// Stops the menu music.
	public void Musicbtnoff () {
		if (music != null) {
			music.Stop ();
		}
	}

	// Switches the city ambience: on as a level starts, off as one is quit.
	public void citymusicoffandon () {
		cityMusicOn = !cityMusicOn;
		if (citymusic == null) {
			return;
		}
		if (cityMusicOn) {
			citymusic.Play ();
		} else {
			citymusic.Stop ();
		}
	}

	public void reloadstart () {
		PlayClip (sound, reloadClip);
	}

	public void Rogerthat () {
		PlayClip (sound, rogerthatClip);
	}

	public void PeopleScreaming () {
		PlayClip (sound, screamingClip);
	}

	public void GameOver () {
		PlayClip (sound, gameOverClip);
	}

	public void GameCompleted () {
		PlayClip (sound, gameCompletedClip);
	}

	void MusicOn () {
		if (music != null && !music.isPlaying) {
			music.Play ();
		}
	}

	void PlayClip (AudioSource source, AudioClip clip) {
		if (source == null) {
			return;
		}
		if (clip != null) {
			source.PlayOneShot (clip);
		} else {
			source.Play ();
		}
	}
}
