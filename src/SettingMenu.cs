/*
 * Settings screen that toggles stored sound and music preferences and swaps button sprites to
 * match. The static music and sound flags are shared by every instance and outlive this menu when
 * it is destroyed. VolumeMusiczero flips music and asks SoundManager to apply it, while SoundBtn
 * and MusicBtn flip the Sound and Music PlayerPrefs keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingMenu : MonoBehaviour {
    public static bool music = true;
    public static bool sound = true;
    public Sprite sound_on;
    public Sprite sound_off;
    public Button thisBtn;
    public Sprite Music_on;
    public Sprite Music_off;
    public Sprite click_on;
    public Sprite click_off;
    public Button clickbtn;
    public Button soundBtn;
    public Button musicBtn;
    private SoundManager _refsoundManager;

    void Start() {
        // This finds SoundManager by type rather than by tag; SoundBtn and MusicBtn check it for
        // null before using it.
        _refsoundManager = FindObjectOfType<SoundManager>();
    }

    /// <summary>
    /// Redraws thisBtn from the static music flag every frame, so any other sprite given to thisBtn
    /// is replaced on the next frame by Music_on or Music_off.
    /// </summary>
    public void Update() {
        if (music) {
            thisBtn.GetComponent<Image>().sprite = (Music_on);
        } else if (!music) {
            thisBtn.GetComponent<Image>().sprite = (Music_off);
        }

    }

    /// <summary>
    /// A missing Sound key counts as 1 (on), so the first press stores 0 and clears sound. The
    /// click sound is played after the toggle.
    /// </summary>
    public void SoundBtn() {
        if (PlayerPrefs.GetInt("Sound", 1) == 0) {
            PlayerPrefs.SetInt("Sound", 1);
            clickbtn.GetComponent<Image>().sprite = (click_on);
            sound = true;
        } else {
            PlayerPrefs.SetInt("Sound", 0);
            clickbtn.GetComponent<Image>().sprite = (click_off);
            sound = false;
        }
        if (_refsoundManager != null) {
            _refsoundManager.PlayBtnSound();
        }
    }


    /// <summary>
    /// Same toggle on the Music key, after which BgMusic is called on SoundManager.
    /// </summary>
    public void MusicBtn() {
        if (PlayerPrefs.GetInt("Music", 1) == 0) {
            PlayerPrefs.SetInt("Music", 1);
            thisBtn.GetComponent<Image>().sprite = (sound_on);
        } else {
            PlayerPrefs.SetInt("Music", 0);
            thisBtn.GetComponent<Image>().sprite = (sound_off);
        }

        if (_refsoundManager != null) {
            _refsoundManager.BgMusic();
        }
    }

    /// <summary>
    /// Decides the new state from which sprite is currently shown, not from music; if the sprite is
    /// neither Music_on nor Music_off, nothing changes. Because Update keeps the sprite in step
    /// with music, this normally acts as a toggle of music.
    /// </summary>
    public void VolumeMusiczero() {
        if (thisBtn.GetComponent<Image>().sprite == Music_on) {
            thisBtn.GetComponent<Image>().sprite = Music_off;
            music = false;
            _refsoundManager.ApplyMusicSetting();
        } else if (thisBtn.GetComponent<Image>().sprite == Music_off) {
            thisBtn.GetComponent<Image>().sprite = Music_on;
            music = true;
            _refsoundManager.ApplyMusicSetting();
        }
    }
    public void BackButton() {
        _refsoundManager.PlayBtnSound();
        GameObject tempObj = Instantiate(Resources.Load("MainMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }
    public void StoreButton() {
        _refsoundManager.PlayBtnSound();
        GameObject tempObj = Instantiate(Resources.Load("StoreMenu"), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
        tempObj.transform.parent = GameObject.Find("Canvas").transform;
        tempObj.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        tempObj.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }

}
