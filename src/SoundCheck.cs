/*
 * One button that flips the Test preference between 0 and 1, shows sound_off for 0 and sound_on
 * for 1, and then calls BgMusic on SoundManager. clickCheck reads and flips the same key.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;



public class SoundCheck : MonoBehaviour {

    public Sprite sound_on;
    public Sprite sound_off;
    public Button thisBtn;

    private SoundManager _refsoundManager;

    // Use this for initialization
    void Start() {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
        
    }
    void lala() {
        _refsoundManager.PlayBtnSound();
    }
    // Update is called once per frame
    void Update() {

    }

    public void BtnClick() {

        // A missing key reads as 1, so the first press stores 0. The value is read back afterwards
        // to choose the sprite, so the icon matches what was stored.
        if (PlayerPrefs.GetInt("Test", 1) == 0) {
            PlayerPrefs.SetInt("Test", 1);

        } else {
            PlayerPrefs.SetInt("Test", 0);
        }
		if (PlayerPrefs.GetInt("Test", 1) == 0)
		{
			thisBtn.GetComponent<Image>().sprite = (sound_off);
			
		}
		else
		{
			thisBtn.GetComponent<Image>().sprite = (sound_on);
		
		}


		if (_refsoundManager != null)
		{
			_refsoundManager.BgMusic();
		}


	}

}
