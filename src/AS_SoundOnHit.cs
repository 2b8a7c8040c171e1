/*
 * Plays one random clip from Sounds when the object starts, then keeps the AudioSource pitch equal
 * to the time scale, never below 0.5, so slowed time lowers the sound.
 */
using UnityEngine;

[RequireComponent (typeof(AudioSource))]
public class AS_SoundOnHit : MonoBehaviour {

	AudioSource audiosource;
	public AudioClip[] Sounds;
	void Start () {
		if (gameObject.GetComponent<AudioSource> () != null && Sounds != null && Sounds.Length > 0) {
			audiosource = gameObject.GetComponent<AudioSource> ();
            audiosource.pitch = Time.timeScale;
            if (audiosource.pitch < 0.5f)
            {
                audiosource.pitch = 0.5f;
            }
            audiosource.PlayOneShot(Sounds[Random.Range(0, Sounds.Length)]);
        }
	}
    /// <summary>
    /// Acts only if Start found clips and cached the source; otherwise audiosource stays null.
    /// </summary>
    void Update() {
        if (audiosource != null && Sounds != null && Sounds.Length > 0)
        {
            audiosource.pitch = Time.timeScale;
            if (audiosource.pitch < 0.5f)
            {
                audiosource.pitch = 0.5f;
            }
        }
    }
}
